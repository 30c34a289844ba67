/*
 * Starts the WPF installer UI outside the real bundle engine. On startup it builds an install
 * specification naming seven core package ids, and gates setup on the "AceInstalled" condition
 * with a message. It then wires an InstallerShell over an InstallerViewModel, whose
 * BootstrapperModel combines a new AceMicroservicesBootstrapper, a DefaultInstallStrategy over
 * that specification, and a nested provider that returns fixed package data.
 */
using System;
using System.Windows;
using Ixdalin.Ace.Bootstrapper.Common;
using Ixdalin.Ace.Bootstrapper.Common.Models;
using Ixdalin.Ace.Bootstrapper.Common.ViewModels;

namespace Ixdalin.Ace.Bootstrapper.Microservices
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The base startup runs first, then the specification is built and the shell window is
        /// shown.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            // Calling the base first keeps the standard Application startup, including raising the
            // Startup event, ahead of creating any UI.
            base.OnStartup(e);

            // This lists the same seven ids and condition as the AceMicroservicesBootstrapper
            // constructor, but gives the condition message as a literal string instead of reading
            // it from Resources.
            var builder = new InstallSpecificationBuilder()
                .WithCorePackageIds(new[]
                            {
                                "AceApiSetup",                // Access Management System (core) API
                                "StatesApiSetup",             // Access Management System States API
                                "MapApiSetup",                // Access Management System Map API
                                "MapViewApiSetup",            // Access Management System Map View API
                                "EventsApiSetup",             // Access Management System Events API
                                "AlarmsApiSetup",             // Access Management System Alarms API
                                "AmsApiSetup",                // Access Management System AMS API
                            })
                .WithUnskippableCorePackages()
                .WithCondition("AceInstalled", "Access Management System installation was not found. Please install it first before running this setup.");

            // The AceMicroservicesBootstrapper created here builds its own specification in its
            // constructor, while the strategy gets a separate one from this builder.
            var shell = new InstallerShell(
                new InstallerViewModel(
                    new BootstrapperModel(
                        new AceMicroservicesBootstrapper(),
                        new DefaultInstallStrategy(builder.AsInstallSpecification()),
                        new DummyBundleProvider())));

            // Show does not block, so startup returns while the window stays open.
            shell.Show();
        }

        /// <summary>
        /// Provide some dummy data in case we need to run in design mode.
        /// </summary>
        private class DummyBundleProvider : IBundleProvider
        {
            /// <summary>
            /// Each call builds a new Bundle holding seven packages, all at version 1.0.0 and in
            /// the Absent state.
            /// </summary>
            public Bundle GetBundle()
            {
                var bundle = new Bundle { Name = "AMS Server" };

                // The ids match the seven core ids above, though Events and Alarms come before Map
                // and Map View here.
                bundle.Packages = new[]
                                  {
                                      new Common.Models.Package { Id = "AceApiSetup", DisplayName = "Access API", Description = "AMS Access API", Version = "1.0.0", PackageState = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PackageState.Absent },
                                      new Common.Models.Package { Id = "StatesApiSetup", DisplayName = "States API", Description = "AMS States API", Version = "1.0.0", PackageState = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PackageState.Absent },
                                      new Common.Models.Package { Id = "EventsApiSetup", DisplayName = "Events API", Description = "AMS Events API", Version = "1.0.0", PackageState = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PackageState.Absent },
                                      new Common.Models.Package { Id = "AlarmsApiSetup", DisplayName = "Alarms API", Description = "AMS Alarms API", Version = "1.0.0", PackageState = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PackageState.Absent },
                                      new Common.Models.Package { Id = "MapApiSetup", DisplayName = "Map API", Description = "AMS Map API", Version = "1.0.0", PackageState = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PackageState.Absent },
                                      new Common.Models.Package { Id = "MapViewApiSetup", DisplayName = "Map View API", Description = "AMS Map View API", Version = "1.0.0", PackageState = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PackageState.Absent },
                                      new Common.Models.Package { Id = "AmsApiSetup", DisplayName = "AMS API", Description = "AMS Integration API", Version = "1.0.0", PackageState = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PackageState.Absent }
                                  };

                return bundle;
            }
        }
    }
}
