/*
 * Runs the installer interface: builds the model and window, shows the window when detection
 * completes, closes it when apply completes, stops the dispatcher loop once it closes, then quits
 * with the model's status.
 */
using System.Windows.Threading;
using Ixdalin.Ace.Bootstrapper.Common.ViewModels;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Ixdalin.Ace.Bootstrapper.Common
{
    /// <summary>
    /// Burn bootstrapper application with the installer shell.
    /// </summary>
    public abstract class AceBootstrapper : BootstrapperApplication
    {
        protected abstract InstallSpecification InstallSpecification { get; }

        protected override void Run()
        {
            var model = new BootstrapperModel(this, new DefaultInstallStrategy(InstallSpecification), new BurnBundleProvider());
            var shell = new InstallerShell(new InstallerViewModel(model));
            DetectComplete += (sender, e) => shell.Dispatcher.Invoke(shell.Show);
            ApplyComplete += (sender, e) => shell.Dispatcher.Invoke(shell.Close);
            shell.Closed += (sender, e) => shell.Dispatcher.InvokeShutdown();

            model.Detect();
            // Blocks until the Closed handler calls InvokeShutdown; Detect is started first
            // because nothing after this line runs until the loop ends.
            Dispatcher.Run();
            Engine.Quit(model.Status);
        }
    }
}
