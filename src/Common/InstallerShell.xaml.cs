/*
 * Window bound to the installer view model: the install button forwards to it, and the close
 * button closes the window, whose Closed handler in the bootstrapper ends the dispatcher loop.
 */
using System.Windows;
using Ixdalin.Ace.Bootstrapper.Common.ViewModels;

namespace Ixdalin.Ace.Bootstrapper.Common
{
    /// <summary>
    /// The installer window.
    /// </summary>
    public partial class InstallerShell : Window
    {
        public InstallerShell(InstallerViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void Install_Click(object sender, RoutedEventArgs e)
        {
            ((InstallerViewModel)DataContext).Install();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
