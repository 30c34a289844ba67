using System.Collections.Generic;

namespace Ixdalin.Ace.Bootstrapper.Common
{
    /// <summary>
    /// The core packages and the conditions of an install.
    /// </summary>
    public class InstallSpecification
    {
        public List<string> CorePackageIds { get; } = new List<string>();

        public bool CorePackagesUnskippable { get; set; }

        public Dictionary<string, string> Conditions { get; } = new Dictionary<string, string>();
    }
}
