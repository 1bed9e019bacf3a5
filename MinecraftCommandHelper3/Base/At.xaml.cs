/*
 * Code-behind for a window where the user builds a Minecraft target selector (the @ symbol plus
 * filters such as coordinates, distance, scores, tag, team, level, name, entity type and
 * rotation). Each control's event handler writes its value into a single shared `_at` model and
 * then calls `ResultChanged`, which re-renders the selector text into `ResultOut` through
 * `FuncAt.At`. Scores are different: they are first built up in the `_atScoreTemp` pending entry
 * and only reach `_at.Scores` when added. Range pairs keep their two boxes from crossing and
 * re-derive their no-range flag through `NoRangeCheck`. The caller takes the finished model from
 * `GetResult`.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MinecraftCommandHelper3Core;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using MinecraftCommandHelper3Core.Other.Function;
using MinecraftCommandHelper3Core.Util;

namespace MinecraftCommandHelper3.Base
{
    public partial class At
    {
        /// <summary>
        /// Single model edited by every handler and returned by `GetResult`, so the caller gets the
        /// live instance rather than a snapshot.
        /// </summary>
        private readonly MinecraftCommandHelper3Core.Other.Base.At _at = new MinecraftCommandHelper3Core.Other.Base.At();
        /// <summary>
        /// Pending score entry edited by the score min/max boxes; it joins `_at.Scores` only on
        /// `ScoreAdd_Click`.
        /// </summary>
        private AtScore _atScoreTemp = new AtScore();
        /// <summary>
        /// Personalize/UseName setting, read on load; it stays false until the window has loaded.
        /// </summary>
        private bool _init;

        public At()
        {
            InitializeComponent();
        }

        public MinecraftCommandHelper3Core.Other.Base.At GetResult()
        {
            return _at;
        }

        /// <summary>
        /// Sets `UseName` only when the model is empty and the setting is on; in every other case
        /// it is cleared. The text is rebuilt after that, so the flag is already current when the
        /// output is formatted.
        /// </summary>
        private void ResultChanged()
        {
            if (_at.IsEmpty() && _init)
            {
                _at.UseName = true;
            }
            else
            {
                _at.UseName = false;
            }
            ResultOut.Text = FuncAt.At(_at);
        }

        #region 基本

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // `bool.Parse` accepts only "True"/"False" (case-insensitive) and throws on any other
            // setting text. This is read before `Atbox` is filled, so the first refresh already
            // sees the setting.
            _init = bool.Parse(Config.GetSetting("[Personalize]", "UseName"));
            foreach (var t in EnumAtLang.GetAtName())
            {
                Atbox.Items.Add(t);
            }
            // Setting the index raises `Atbox_SelectionChanged`, which sets `AtType` and produces
            // the first output text.
            Atbox.SelectedIndex = 0;
            foreach (var t in EnumAtLang.GetSortName())
            {
                Sort.Items.Add(t);
            }
            foreach (var t in EnumAtLang.GetGamemodeName())
            {
                Gamemode.Items.Add(t);
            }
            foreach (var t in EnumEntitiesLang.GetName())
            {
                Type.Items.Add(t);
            }
        }

        /// <summary>
        /// Decides a range's no-range flag from its two bounds. When both bounds are set, it is
        /// true only if they are equal (3 and 3 gives true, 3 and 5 gives false). When exactly one
        /// bound is set, the current flag is kept. When neither is set, it returns true.
        /// </summary>
        private bool NoRangeCheck(double? minValue, double? maxValue, bool nowBool)
        {
            if (minValue != null && maxValue != null)
            {
                return Equals(minValue, maxValue);
            }
            if (minValue == null && maxValue != null)
            {
                return nowBool;
            }
            if (minValue != null)
            {
                return nowBool;
            }
            return true;
        }
        #endregion

        #region x,y,z
        private void X_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marks the right-click handled so it stops routing past this box.
            e.Handled = true;
            // `X`, `Y` and `Z` all toggle the same `NowCoord` flag, so right-clicking any one of
            // them flips the mode for all three.
            _at.NowCoord = !_at.NowCoord;
            ResultChanged();
        }

        private void X_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // A null value stays null. Otherwise the value is turned into text, any ".00" is
            // removed and the text is parsed back into a double.
            _at.X = X.Value == null ? X.Value : double.Parse(X.Value.Value.ToString().Replace(".00", ""));
            ResultChanged();
        }

        private void Y_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            _at.NowCoord = !_at.NowCoord;
            ResultChanged();
        }

        private void Y_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.Y = Y.Value == null ? Y.Value : double.Parse(Y.Value.Value.ToString().Replace(".00", ""));
            ResultChanged();
        }

        private void Z_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            _at.NowCoord = !_at.NowCoord;
            ResultChanged();
        }

        private void Z_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.Z = Z.Value == null ? Z.Value : double.Parse(Z.Value.Value.ToString().Replace(".00", ""));
            ResultChanged();
        }
        #endregion

        #region dx,dy,dz
        private void Dx_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // The cast truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2. A null value
            // stays null.
            _at.Dx = (int?) Dx.Value;
            ResultChanged();
        }

        private void Dy_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.Dy = (int?) Dy.Value;
            ResultChanged();
        }

        private void Dz_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.Dz = (int?) Dz.Value;
            ResultChanged();
        }
        #endregion

        #region 距离
        private void DistanceMin_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.DistanceMin = DistanceMin.Value;
            // Re-derives the flag from both boxes and writes it back to the checkbox. Setting
            // `IsChecked` in code does not raise `Click`, so `DistanceNoRange_Click` does not run
            // again here.
            _at.DistanceNoRange = NoRangeCheck(DistanceMin.Value, DistanceMax.Value, DistanceNoRange.IsChecked.Value);
            DistanceNoRange.IsChecked = _at.DistanceNoRange;
            // Keeps the maximum box from going below the minimum. When the minimum is cleared, the
            // limit falls back to -1000000.
            DistanceMax.Minimum = DistanceMin.Value ?? -1000000;
            ResultChanged();
        }

        private void DistanceMax_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.DistanceMax = DistanceMax.Value;
            _at.DistanceNoRange = NoRangeCheck(DistanceMin.Value, DistanceMax.Value, DistanceNoRange.IsChecked.Value);
            DistanceNoRange.IsChecked = _at.DistanceNoRange;
            // Mirrors the minimum handler: it caps the minimum box at the current maximum, or at
            // 1000000 when the maximum is cleared.
            DistanceMin.Maximum = DistanceMax.Value ?? 1000000;
            ResultChanged();
        }

        private void DistanceNoRange_Click(object sender, RoutedEventArgs e)
        {
            // A manual click overrides the derived flag until the next bound change recomputes it.
            _at.DistanceNoRange = DistanceNoRange.IsChecked.Value;
            ResultChanged();
        }
        #endregion

        #region 积分
        /// <summary>
        /// Edits only the pending entry and does not refresh the output; the selector text changes
        /// only when the entry is added.
        /// </summary>
        private void ScoreMin_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _atScoreTemp.ScoreMin = (int?)ScoreMin.Value;
            // With no checkbox for scores, the pending entry's own flag is passed as the current
            // value for the one-bound case.
            _atScoreTemp.ScoreNoRange = NoRangeCheck(ScoreMin.Value, ScoreMax.Value, _atScoreTemp.ScoreNoRange);
            ScoreMax.Minimum = ScoreMin.Value ?? -1000000;
        }

        private void ScoreMax_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _atScoreTemp.ScoreMax = (int?) ScoreMax.Value;
            _atScoreTemp.ScoreNoRange = NoRangeCheck(ScoreMin.Value, ScoreMax.Value, _atScoreTemp.ScoreNoRange);
            ScoreMin.Maximum = ScoreMax.Value ?? 1000000;
        }

        private void ScoreAdd_Click(object sender, RoutedEventArgs e)
        {
            _atScoreTemp.Name = ScoreName.Text;
            // The pending instance itself is stored in the list.
            _at.Scores.Add(_atScoreTemp);

            // A fresh instance is created before the boxes are cleared. Clearing them raises the
            // min/max handlers, and those handlers now write into the new entry rather than the
            // one just stored.
            _atScoreTemp = new AtScore();
            ScoreMin.Value = null;
            ScoreMax.Value = null;
            ScoreName.Text = null;
            ScoresFlushListbox();
            ResultChanged();
        }

        private void ScoreMinus_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when no row is selected or the selection lies past the end of the list.
            if (ScoresListbox.SelectedIndex == -1 || ScoresListbox.SelectedIndex > _at.Scores.Count - 1)
            {
                return;
            }
            _at.Scores.RemoveAt(ScoresListbox.SelectedIndex);
            // Moves the selection up one row while the list box still holds the old items. For
            // example, removing row 2 of 4 selects row 1, and the refresh keeps that selection.
            // Removing row 0 leaves nothing selected.
            ScoresListbox.SelectedIndex--;
            ScoresFlushListbox();
            ResultChanged();
        }

        private void ScoresFlushListbox()
        {
            // Captured before `Clear`, which resets the selection; it is restored only if it still
            // falls within the rebuilt list.
            int nowSelect = ScoresListbox.SelectedIndex;
            ScoresListbox.Items.Clear();
            foreach (var atScore in _at.Scores)
            {
                // Each row shows the entry as formatted by `FuncAt.AtRange`, with the integer
                // bounds widened to `double?`.
                ScoresListbox.Items.Add(FuncAt.AtRange(
                    atScore.Name,
                    atScore.ScoreNoRange,
                    atScore.ScoreMin != null ? (double?)atScore.ScoreMin : null,
                    atScore.ScoreMax != null ? (double?)atScore.ScoreMax : null
                    ));
            }
            if (nowSelect > -1 && nowSelect < ScoresListbox.Items.Count)
            {
                ScoresListbox.SelectedIndex = nowSelect;
            }
        }

        //双击列表框恢复选中
        private void ScoresListbox_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Loads the selected entry back into the editor for changing. The stored entry stays
            // in the list, and a later Add appends a new one.
            if (ScoresListbox.SelectedIndex > -1 && ScoresListbox.SelectedIndex < _at.Scores.Count)
            {
                // Field-by-field copy, so edits to the pending entry do not change the stored one.
                _atScoreTemp = new AtScore
                {
                    Name =
                        _at.Scores[ScoresListbox.SelectedIndex].Name,
                    ScoreMin =
                        _at.Scores[ScoresListbox.SelectedIndex].ScoreMin,
                    ScoreMax =
                        _at.Scores[ScoresListbox.SelectedIndex].ScoreMax,
                    ScoreNoRange =
                        _at.Scores[ScoresListbox.SelectedIndex].ScoreNoRange
                };
                ScoreName.Text = _atScoreTemp.Name;
                // Setting the boxes raises their value handlers. These write the same bounds into
                // the pending entry and recompute `ScoreNoRange`, with the copied flag as the
                // current value.
                ScoreMin.Value = _atScoreTemp.ScoreMin != null ? (double?) _atScoreTemp.ScoreMin : null;
                ScoreMax.Value = _atScoreTemp.ScoreMax != null ? (double?) _atScoreTemp.ScoreMax : null;
            }
        }
        #endregion

        #region tag
        private void Tags_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Right-click flips negation for the tag; unlike the coordinate boxes, the event is
            // not marked handled.
            _at.TagIfnot = !_at.TagIfnot;
            ResultChanged();
        }

        private void Tags_TextChanged(object sender, TextChangedEventArgs e)
        {
            _at.Tag = Tags.Text;
            ResultChanged();
        }
        #endregion

        #region team
        private void Team_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _at.TeamIfnot = !_at.TeamIfnot;
            ResultChanged();
        }

        private void Team_TextChanged(object sender, TextChangedEventArgs e)
        {
            _at.Team = Team.Text;
            ResultChanged();
        }
        #endregion

        #region 返回数
        private void Limit_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // Truncates toward zero like the `Dx`/`Dy`/`Dz` boxes; a cleared box gives null.
            _at.Limit = (int?)Limit.Value;
            ResultChanged();
        }
        #endregion

        #region 排序方式
        private void Sort_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An index of -1 (nothing selected) maps to null, meaning no sort; otherwise the
            // selected item's `EnumValue` is used.
            _at.Sort = Sort.SelectedIndex == -1 ? null : (EnumAtSort?) (Sort.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }

        private void Sort_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clearing the selection raises `Sort_SelectionChanged`, which sets `Sort` to null and
            // refreshes the output.
            Sort.SelectedIndex = -1;
        }
        #endregion

        #region 游戏模式
        private void Gamemode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _at.Gamemode = Gamemode.SelectedIndex == -1 ? null : (EnumAtGamemode?) (Gamemode.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }

        private void Gamemode_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Toggles negation and clears the selection. The output refresh relies on the
            // `SelectionChanged` that clearing the selection raises.
            _at.GamemodeIfnot = !_at.GamemodeIfnot;
            Gamemode.SelectedIndex = -1;
        }
        #endregion

        #region @符号
        private void Atbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Has no -1 branch: this box is filled on load and set to index 0 before any user
            // input.
            _at.AtType = (EnumAt)(Atbox.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }
        #endregion

        #region 等级
        private void LevelMin_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (LevelMin.Value != null)
            {
                _at.LevelMin = (int?)LevelMin.Value;
            }
            else
            {
                _at.LevelMin = null;
            }
            // The same bound-and-flag sequence as distance, applied to level.
            _at.LevelNoRange = NoRangeCheck(LevelMin.Value, LevelMax.Value, LevelNoRange.IsChecked.Value);
            LevelNoRange.IsChecked = _at.LevelNoRange;
            LevelMax.Minimum = LevelMin.Value ?? -1000000;
            ResultChanged();
        }

        private void LevelMax_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (LevelMax.Value != null)
            {
                _at.LevelMax = (int?)LevelMax.Value;
            }
            else
            {
                _at.LevelMax = null;
            }
            _at.LevelNoRange = NoRangeCheck(LevelMin.Value, LevelMax.Value, LevelNoRange.IsChecked.Value);
            LevelNoRange.IsChecked = _at.LevelNoRange;
            LevelMin.Maximum = LevelMax.Value ?? 1000000;
            ResultChanged();
        }

        private void LevelNoRange_Click(object sender, RoutedEventArgs e)
        {
            _at.LevelNoRange = LevelNoRange.IsChecked.Value;
            ResultChanged();
        }
        #endregion

        #region 玩家名

        private void PlayerName_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _at.NameIfnot = !_at.NameIfnot;
            ResultChanged();
        }

        private void PlayerName_TextChanged(object sender, TextChangedEventArgs e)
        {
            _at.Name = PlayerName.Text;
            ResultChanged();
        }
        #endregion

        #region 实体类型
        private void Type_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Toggles negation and then clears the type through `Type_SelectionChanged`, the same
            // way as the game mode box.
            _at.TypeIfnot = !_at.TypeIfnot;
            Type.SelectedIndex = -1;
        }

        private void Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _at.Type = Type.SelectedIndex == -1 ? null : (EnumEntities?) (Type.SelectedItem as ObjList).EnumValue;
            ResultChanged();
        }
        #endregion

        #region 旋转
        private void XRotMin_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.XRotationMin = XRotMin.Value;
            // The same bound-and-flag sequence as distance, applied to the X rotation bounds.
            _at.XRotationNoRange = NoRangeCheck(XRotMin.Value, XRotMax.Value, XRotNoRange.IsChecked.Value);
            XRotNoRange.IsChecked = _at.XRotationNoRange;
            XRotMax.Minimum = XRotMin.Value  ?? -1000000;
            ResultChanged();
        }

        private void XRotMax_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.XRotationMax = XRotMax.Value;
            _at.XRotationNoRange = NoRangeCheck(XRotMin.Value, XRotMax.Value, XRotNoRange.IsChecked.Value);
            XRotNoRange.IsChecked = _at.XRotationNoRange;
            XRotMin.Maximum = XRotMax.Value  ?? 1000000;
            ResultChanged();
        }

        private void XRotNoRange_Click(object sender, RoutedEventArgs e)
        {
            _at.XRotationNoRange = XRotNoRange.IsChecked.Value;
            ResultChanged();
        }

        private void YRotMin_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.YRotationMin = YRotMin.Value;
            // The same sequence again for the Y rotation bounds; each rotation axis has its own
            // flag and checkbox.
            _at.YRotationNoRange = NoRangeCheck(YRotMin.Value, YRotMax.Value, YRotNoRange.IsChecked.Value);
            YRotNoRange.IsChecked = _at.YRotationNoRange;
            YRotMax.Minimum = YRotMin.Value ?? -1000000;
            ResultChanged();
        }

        private void YRotMax_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            _at.YRotationMax = YRotMax.Value;
            _at.YRotationNoRange = NoRangeCheck(YRotMin.Value, YRotMax.Value, YRotNoRange.IsChecked.Value);
            YRotNoRange.IsChecked = _at.YRotationNoRange;
            YRotMin.Maximum = YRotMax.Value ?? 1000000;
            ResultChanged();
        }

        private void YRotNoRange_Click(object sender, RoutedEventArgs e)
        {
            _at.YRotationNoRange = YRotNoRange.IsChecked.Value;
            ResultChanged();
        }
        #endregion
    }
}
