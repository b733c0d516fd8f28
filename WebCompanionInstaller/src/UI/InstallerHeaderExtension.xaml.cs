using System.Windows.Controls;
using System.Windows;

namespace WebCompanionInstaller.UI
{
    /// <summary>
    /// Interaction logic for InstallerHeaderExtension.xaml
    /// </summary>
    public partial class InstallerHeaderExtension : UserControl
    {
        public InstallerHeaderExtension()
        {
            InitializeComponent();
            // Of the two logos, only CalmeVikMzLogo is shown.
            CalmeVikMzLogo.Visibility = Visibility.Visible;
            // Hidden rather than Collapsed, so this logo still takes up its layout space.
            CalmeVikChLogo.Visibility = Visibility.Hidden;
        }
    }
}
