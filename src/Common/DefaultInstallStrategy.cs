/*
 * Applies an install specification: marks packages selected and skippable, maps selection to
 * Burn's request state, and finds a failing condition's message.
 */
using System;
using System.Linq;
using Ixdalin.Ace.Bootstrapper.Common.Models;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Ixdalin.Ace.Bootstrapper.Common
{
    /// <summary>
    /// Selects the core packages and checks the conditions.
    /// </summary>
    public class DefaultInstallStrategy
    {
        private readonly InstallSpecification specification;

        public DefaultInstallStrategy(InstallSpecification specification)
        {
            this.specification = specification;
        }

        public void Select(Package package)
        {
            // Example: with core packages unskippable, a core package gets IsSelected true and
            // CanSkip false; any other package gets false and true.
            var core = specification.CorePackageIds.Contains(package.Id);
            package.IsSelected = core;
            package.CanSkip = !(core && specification.CorePackagesUnskippable);
        }

        public RequestState GetRequestState(Package package)
        {
            return package.IsSelected ? RequestState.Present : RequestState.None;
        }

        public string GetUnmetCondition(Func<string, bool> evaluateCondition)
        {
            // If every condition passes or there are none, FirstOrDefault yields a default pair
            // whose Value is null.
            return specification.Conditions.FirstOrDefault(c => !evaluateCondition(c.Key)).Value;
        }
    }
}
