/*
 * Drives the microservices bootstrapper's model by calling Burn's callbacks directly through
 * IBootstrapperApplication, then checks bundle data, detected state, skip flag, install
 * availability, request states and condition messages; model.Detect is never called and
 * PlanComplete never raised.
 */
using Ixdalin.Ace.Bootstrapper.Common;
using Ixdalin.Ace.Bootstrapper.Common.ViewModels;
using Ixdalin.Ace.Bootstrapper.Microservices.Properties;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;

namespace Ixdalin.Ace.Bootstrapper.Microservices.Tests
{
    public class AceMicroservicesBootstrapperTests
    {
        private class TestBootstrapper : AceMicroservicesBootstrapper
        {
            /// <summary>
            /// Builds a new strategy on every access from the protected specification.
            /// </summary>
            public DefaultInstallStrategy Strategy => new DefaultInstallStrategy(InstallSpecification);
        }

        [Fact]
        public void BurnDetectAndPlanInstallTheCorePackages()
        {
            var bootstrapper = new TestBootstrapper();
            var viewModel = new InstallerViewModel(new BootstrapperModel(bootstrapper, bootstrapper.Strategy, new BurnBundleProvider()));
            IBootstrapperApplication engine = bootstrapper;
            // Each starts at the opposite of its expected result, so the asserts prove the plan
            // handler wrote through the ref.
            RequestState core = RequestState.None, other = RequestState.Present;

            engine.OnDetectPackageComplete("AceApiSetup", 0, PackageState.Present);
            engine.OnDetectComplete(0);
            engine.OnPlanPackageBegin("AceApiSetup", ref core);
            engine.OnPlanPackageBegin("DocsSetup", ref other);

            Assert.Equal("AMS", viewModel.Bundle.Name);
            Assert.Equal(PackageState.Present, viewModel.Bundle.Packages[0].PackageState);
            Assert.False(viewModel.Bundle.Packages[0].CanSkip);
            // True because model.Detect never ran, leaving UnmetCondition null when DetectComplete
            // fired.
            Assert.True(viewModel.CanInstall);
            Assert.Equal(RequestState.Present, core);
            Assert.Equal(RequestState.None, other);
            Assert.Equal(Resources.AmsNotInstalled, bootstrapper.Strategy.GetUnmetCondition(c => c != "AceInstalled"));
            // Every other condition fails under this evaluator, so null means AceInstalled is the
            // only condition with a message.
            Assert.Null(bootstrapper.Strategy.GetUnmetCondition(c => c == "AceInstalled"));
        }
    }
}
