/*
 * Exposes the bundle and the unmet-condition message to the window and enables installing once
 * detection completes with no unmet condition; Install disables the button before asking the model
 * to plan.
 */
using System.ComponentModel;
using Ixdalin.Ace.Bootstrapper.Common.Models;

namespace Ixdalin.Ace.Bootstrapper.Common.ViewModels
{
    /// <summary>
    /// What the installer shell shows.
    /// </summary>
    public class InstallerViewModel : INotifyPropertyChanged
    {
        private readonly BootstrapperModel model;
        private bool canInstall;

        public InstallerViewModel(BootstrapperModel model)
        {
            this.model = model;
            // Subscribed in the constructor, ahead of the bootstrapper's show handler, so
            // CanInstall is set before the window appears.
            model.Bootstrapper.DetectComplete += (sender, e) => CanInstall = Message == null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Bundle Bundle => model.Bundle;

        public string Message => model.UnmetCondition;

        public bool CanInstall
        {
            get { return canInstall; }
            private set
            {
                canInstall = value;

                // Null: every property, Message too.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
            }
        }

        public void Install()
        {
            CanInstall = false;
            model.Install();
        }
    }
}
