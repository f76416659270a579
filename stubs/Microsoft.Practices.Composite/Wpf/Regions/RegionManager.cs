// Stand-in for the Composite Application Library (CAL), which no registry serves (README):
// holds the shell's regions by name. Set on the shell window, it is inherited by every element
// below it, so a view finds it once it sits in a region, and not before.
using System.Collections.Generic;
using System.Windows;

namespace Microsoft.Practices.Composite.Wpf.Regions
{
    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionManagerProperty =
            DependencyProperty.RegisterAttached("RegionManager", typeof(IRegionManager), typeof(RegionManager),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        private readonly Dictionary<string, IRegion> _regions = new Dictionary<string, IRegion>();

        public IDictionary<string, IRegion> Regions
        {
            get { return _regions; }
        }

        public static IRegionManager GetRegionManager(DependencyObject target)
        {
            return (IRegionManager)target.GetValue(RegionManagerProperty);
        }

        public static void SetRegionManager(DependencyObject target, IRegionManager value)
        {
            target.SetValue(RegionManagerProperty, value);
        }
    }
}
