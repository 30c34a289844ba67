/*
 * Holds the bundle from the provider and drives Burn through one install. The strategy selects
 * packages up front, Detect records the unmet condition and starts detection, and Install starts
 * planning. Burn's callbacks then store detected states, take each package's request state from
 * the strategy, begin Apply as soon as planning completes, and keep the apply status for the exit
 * code.
 */
using System;
using Ixdalin.Ace.Bootstrapper.Common.Models;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Ixdalin.Ace.Bootstrapper.Common
{
    /// <summary>
    /// The bundle as Burn detects, plans and applies it.
    /// </summary>
    public class BootstrapperModel
    {
        private readonly DefaultInstallStrategy strategy;

        public BootstrapperModel(BootstrapperApplication bootstrapper, DefaultInstallStrategy strategy, IBundleProvider bundleProvider)
        {
            Bootstrapper = bootstrapper;
            this.strategy = strategy;
            Bundle = bundleProvider.GetBundle();
            foreach (var package in Bundle.Packages)
            {
                strategy.Select(package);
            }

            bootstrapper.DetectPackageComplete += (sender, e) => Find(e.PackageId).PackageState = e.State;
            bootstrapper.PlanPackageBegin += (sender, e) => e.State = strategy.GetRequestState(Find(e.PackageId));
            bootstrapper.PlanComplete += (sender, e) => bootstrapper.Engine.Apply(IntPtr.Zero);
            bootstrapper.ApplyComplete += (sender, e) => Status = e.Status;
        }

        public BootstrapperApplication Bootstrapper { get; }

        public Bundle Bundle { get; }

        public string UnmetCondition { get; private set; }

        public int Status { get; private set; }

        public void Detect()
        {
            UnmetCondition = strategy.GetUnmetCondition(Bootstrapper.Engine.EvaluateCondition);
            Bootstrapper.Engine.Detect();
        }

        public void Install()
        {
            Bootstrapper.Engine.Plan(LaunchAction.Install);
        }

        /// <summary>
        /// Array.Find gives null when no package has the id, so every package Burn reports must
        /// appear in the bundle data.
        /// </summary>
        private Package Find(string packageId)
        {
            return Array.Find(Bundle.Packages, p => p.Id == packageId);
        }
    }
}
