/*
 * Builds a tellraw-style command from a chosen type, an optional target selector and an optional
 * list of text parts, and shows it in ResultOut. Every change writes into the shared _tellraw
 * object and then calls ResultChanged to regenerate the text. The selector and the text parts are
 * edited in child windows, and their results are copied back when those windows close.
 */
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using MinecraftCommandHelper3Core.Other.Function;
using MinecraftCommandHelper3Core.Util;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace MinecraftCommandHelper3.Command {
	public partial class Title {
		private CmdTellraw _tellraw = new CmdTellraw();
		private At _at = new At();
		private List<TellrawString> _tellrawString = new List<TellrawString>();

		public Title() {
			InitializeComponent();
		}

		private void ResultChanged() {
			// Clearing a checkbox passes null but keeps _at or _tellrawString, so re-enabling
			// starts from the stored value.
			_tellraw.CmdAt = At.IsChecked.Value ? _at : null;
			_tellraw.Json = TellrawStr.IsChecked.Value ? _tellrawString : null;
			ResultOut.Text = FuncCmdTellraw.Tellraw(_tellraw);
		}

		private void MetroWindow_Loaded(object sender, RoutedEventArgs e) {
			foreach(ObjList i in EnumTellrawEventLang.GetTypeName())
				Type.Items.Add(i);
		}

		/// <summary>
		/// Right-click clears the selection, and the resulting SelectionChanged leaves CmdType at
		/// its previous value.
		/// </summary>
		private void Type_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e) => Type.SelectedIndex = -1;

		private void Type_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			if(Type.SelectedIndex != -1)
				_tellraw.CmdType = (EnumTellrawType)(Type.SelectedItem as ObjList).EnumValue;
			ResultChanged();
		}

		private void At_Click(object sender, RoutedEventArgs e) {
			if(At.IsChecked.Value) {
				var atBox = new Base.At() { Owner = this };
				// The window is modeless, so the output updates only once the child window closes.
				atBox.Closed += (object o, EventArgs args) => {
					_at = atBox.GetResult();
					ResultChanged();
				};
				atBox.Show();
			} else
				ResultChanged();
		}

		private void TellrawStr_Click(object sender, RoutedEventArgs e) {
			if(TellrawStr.IsChecked.Value) {
				var tellrawBox = new Tellraw() { Owner = this };
				// The earlier text parts are handed over after the child window has loaded, so
				// they can be edited rather than re-entered.
				tellrawBox.Loaded += (object o, RoutedEventArgs args) => {
					tellrawBox.SetResult(_tellrawString);
				};
				tellrawBox.Closed += (object o, EventArgs args) => {
					_tellrawString = tellrawBox.GetResult();
					ResultChanged();
				};
				tellrawBox.Show();
			} else
				ResultChanged();
		}
	}
}
