using Ixdalin.Ace.Bootstrapper.Common;
using Ixdalin.Ace.Bootstrapper.Common.Models;
using Ixdalin.Ace.Bootstrapper.Microservices.Properties;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

[assembly: BootstrapperApplication(typeof(Ixdalin.Ace.Bootstrapper.Microservices.AceMicroservicesBootstrapper))]

namespace Ixdalin.Ace.Bootstrapper.Microservices
{
    /// <summary>
    /// Burn bootstrapper for the service API bundle, with a fixed list of core packages and a
    /// condition on the main system being installed.
    /// </summary>
    public class AceMicroservicesBootstrapper : AceBootstrapper
    {
        public AceMicroservicesBootstrapper()
        {
            // The package ids here must match those in App.OnStartup and the bundle's package ids,
            // or a package falls outside the core set.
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
                .WithCondition("AceInstalled", Resources.AmsNotInstalled);


            // The specification is built once here and exposed through a get-only property, so it
            // cannot change after construction.
            InstallSpecification = builder.AsInstallSpecification();
        }

        protected override InstallSpecification InstallSpecification { get; }

        protected override void Run()
        {
            // This goes to the Burn log before the shared run logic starts.
            Engine.Log(LogLevel.Verbose, "Launching custom AceMicroservicesBootstrapper UX");
            base.Run();
        }
    }
}
