/*
 * One bundle package: descriptive attributes from the data file, the state Burn detects, and the
 * selection flags the strategy sets to drive planning.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Ixdalin.Ace.Bootstrapper.Common.Models
{
    public class Package
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string Version { get; set; }

        public PackageState PackageState { get; set; }

        public bool IsSelected { get; set; }

        public bool CanSkip { get; set; }
    }
}
