// Stand-in for the Composite Application Library (CAL), which no registry serves (README):
// event data that carries one value.
using System;

namespace Microsoft.Practices.Composite.Events
{
    public class DataEventArgs<TData> : EventArgs
    {
        private readonly TData _value;

        public DataEventArgs(TData value)
        {
            _value = value;
        }

        public TData Value
        {
            get { return _value; }
        }
    }
}
