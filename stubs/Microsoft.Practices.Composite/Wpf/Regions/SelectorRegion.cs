// Stand-in for the Composite Application Library (CAL), which no registry serves (README):
// a region over a Selector host (a TabControl, a ListBox …): its views are the host's items, and
// a view is activated by selecting it.
using System.Windows.Controls.Primitives;

namespace Microsoft.Practices.Composite.Wpf.Regions
{
    public class SelectorRegion : IRegion
    {
        private readonly Selector _host;

        public SelectorRegion(Selector host)
        {
            _host = host;
        }

        public void Add(object view)
        {
            _host.Items.Add(view);
        }

        public void Activate(object view)
        {
            _host.SelectedItem = view;
        }
    }
}
