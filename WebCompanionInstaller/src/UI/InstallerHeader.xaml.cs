using System;
using System.Windows;
using System.Windows.Controls;

namespace WebCompanionInstaller.UI
{
    /// <summary>
    /// Interaction logic for InstallerHeader.xaml
    /// </summary>
    public partial class InstallerHeader : UserControl
    {
        /// <summary>
        /// The header only raises these events; the page or window that hosts it decides what
        /// close and minimize do.
        /// </summary>
        public delegate void ButtonClickedEventHandler(object sender, EventArgs e);
        public event ButtonClickedEventHandler CloseButtonClicked;
        public event ButtonClickedEventHandler MinimizeButtonClicked;

        public InstallerHeader()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            if (CloseButtonClicked != null)
            {
                CloseButtonClicked(this, e);
            }
        }

        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            if (MinimizeButtonClicked != null)
            {
                MinimizeButtonClicked(this, e);
            }
        }
    }
}
