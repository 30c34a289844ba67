/*
 * Fills a single specification through chained calls, each returning the builder;
 * AsInstallSpecification hands out that same instance, so later calls still change it.
 */
using System.Collections.Generic;

namespace Ixdalin.Ace.Bootstrapper.Common
{
    /// <summary>
    /// Builds an install specification.
    /// </summary>
    public class InstallSpecificationBuilder
    {
        private readonly InstallSpecification specification = new InstallSpecification();

        public InstallSpecificationBuilder WithCorePackageIds(IEnumerable<string> packageIds)
        {
            // Appends without removing duplicates; a null sequence makes AddRange throw.
            specification.CorePackageIds.AddRange(packageIds);
            return this;
        }

        public InstallSpecificationBuilder WithUnskippableCorePackages()
        {
            specification.CorePackagesUnskippable = true;
            return this;
        }

        public InstallSpecificationBuilder WithCondition(string condition, string message)
        {
            // The condition expression is the key, so repeating it replaces the earlier message.
            specification.Conditions[condition] = message;
            return this;
        }

        public InstallSpecification AsInstallSpecification()
        {
            return specification;
        }
    }
}
