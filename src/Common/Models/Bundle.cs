/*
 * Bundle display name and its packages, as read from Burn's data file.
 */
namespace Ixdalin.Ace.Bootstrapper.Common.Models
{
    public class Bundle
    {
        public string Name { get; set; }

        public Package[] Packages { get; set; }
    }
}
