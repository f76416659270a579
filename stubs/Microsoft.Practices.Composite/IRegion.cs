// Stand-in for the Composite Application Library (CAL), which no registry serves (README):
// a named place of the shell that holds views and brings one forward.
namespace Microsoft.Practices.Composite
{
    public interface IRegion
    {
        void Add(object view);

        void Activate(object view);
    }
}
