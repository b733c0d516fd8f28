/*
 * Only loads the footer's XAML and adds no behavior of its own.
 */
using System.Windows.Controls;
using WebCompanionInstaller.Properties;

namespace WebCompanionInstaller.UI
{
    public partial class InstallerFooter : UserControl
    {
        public InstallerFooter()
        {
            InitializeComponent();
        }
    }
}
