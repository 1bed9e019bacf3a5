// A small stand-in for MahApps.Metro, written for this project (not the real library).
using System.Threading.Tasks;
using System.Windows;

namespace MahApps.Metro.Controls.Dialogs
{
    public enum MessageDialogStyle { Affirmative, AffirmativeAndNegative }

    public enum MessageDialogResult { Negative = 0, Affirmative = 1 }

    /// <summary>Options for ShowMessageAsync; button texts and animations are not applied to the system message box.</summary>
    public class MetroDialogSettings
    {
        public string AffirmativeButtonText { get; set; } = "OK";
        public string NegativeButtonText { get; set; } = "Cancel";
        public bool AnimateShow { get; set; } = true;
        public bool AnimateHide { get; set; } = true;
        public MessageDialogResult DefaultButtonFocus { get; set; } = MessageDialogResult.Affirmative;
    }

    public static class DialogManager
    {
        /// <summary>Shows a modal system message box (OK, or OK/Cancel) owned by the window and returns the answer.</summary>
        public static Task<MessageDialogResult> ShowMessageAsync(this MetroWindow window, string title, string message,
            MessageDialogStyle style = MessageDialogStyle.Affirmative, MetroDialogSettings settings = null)
        {
            settings ??= new MetroDialogSettings();
            MessageBoxButton buttons = style == MessageDialogStyle.Affirmative ? MessageBoxButton.OK : MessageBoxButton.OKCancel;
            MessageBoxResult focus = settings.DefaultButtonFocus == MessageDialogResult.Negative && buttons == MessageBoxButton.OKCancel
                ? MessageBoxResult.Cancel : MessageBoxResult.OK;
            MessageBoxResult answer = window != null && window.IsVisible
                ? MessageBox.Show(window, message, title, buttons, MessageBoxImage.None, focus)
                : MessageBox.Show(message, title, buttons, MessageBoxImage.None, focus);
            return Task.FromResult(answer == MessageBoxResult.OK ? MessageDialogResult.Affirmative : MessageDialogResult.Negative);
        }
    }
}
