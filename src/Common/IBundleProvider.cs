/*
 * Supplies the bundle description that the model reads once when constructed.
 */
using Ixdalin.Ace.Bootstrapper.Common.Models;

namespace Ixdalin.Ace.Bootstrapper.Common
{
    public interface IBundleProvider
    {
        Bundle GetBundle();
    }
}
