// Stand-in for the Composite Application Library (CAL), which no registry serves (README):
// the shell's regions, by name.
using System.Collections.Generic;

namespace Microsoft.Practices.Composite
{
    public interface IRegionManager
    {
        IDictionary<string, IRegion> Regions { get; }
    }
}
