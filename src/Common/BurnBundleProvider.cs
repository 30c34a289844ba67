/*
 * Builds the bundle description by parsing the data file in the application's base directory: the
 * name from the bundle properties element and one package per package properties element.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ixdalin.Ace.Bootstrapper.Common.Models;

namespace Ixdalin.Ace.Bootstrapper.Common
{
    /// <summary>
    /// Reads the bundle from the data Burn writes beside the application.
    /// </summary>
    public class BurnBundleProvider : IBundleProvider
    {
        /// <summary>
        /// Element names in the file are qualified with this namespace; lookups without it find
        /// nothing.
        /// </summary>
        private static readonly XNamespace Data = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData";

        public Bundle GetBundle()
        {
            var root = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BootstrapperApplicationData.xml")).Root;
            // A missing attribute or bundle element gives null through the string casts and the
            // null-conditional.
            return new Bundle
            {
                Name = (string)root.Element(Data + "WixBundleProperties")?.Attribute("DisplayName"),
                Packages = root.Elements(Data + "WixPackageProperties").Select(p => new Package
                {
                    Id = (string)p.Attribute("Package"),
                    DisplayName = (string)p.Attribute("DisplayName"),
                    Description = (string)p.Attribute("Description"),
                    Version = (string)p.Attribute("Version"),
                }).ToArray(),
            };
        }
    }
}
