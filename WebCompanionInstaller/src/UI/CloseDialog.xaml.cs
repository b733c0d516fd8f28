/*
 * Confirmation window in which only the yes button notifies listeners, through YesButtonClicked,
 * before closing; the no button and the close control just close the window, so subscribers can
 * treat the event as the sole sign of a confirmed choice.
 */
using System;
using System.Windows;

namespace WebCompanionInstaller.UI
{
    public partial class CloseDialog
    {
        public delegate void ButtonClickedEventHandler(object sender, EventArgs e);
        public event ButtonClickedEventHandler YesButtonClicked;

        public CloseDialog()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Close();
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            // The check skips raising when nobody has subscribed; handlers run before Close, while
            // the dialog is still open.
            if (YesButtonClicked != null)
            {
                YesButtonClicked(this, e);
            }
            Close();
        }
    }
}
