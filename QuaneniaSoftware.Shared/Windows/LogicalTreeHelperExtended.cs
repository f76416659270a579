using System.Collections;

namespace QuaneniaSoftware.Windows
{
    /// <summary>
    /// Helpers for the logical tree.
    /// </summary>
    public static class LogicalTreeHelperExtended
    {
        /// <summary>
        /// Joins logical children into one enumerator: each argument may be an enumerator (such as
        /// the base class's <c>LogicalChildren</c>), a collection or a single child; null arguments
        /// are skipped.
        /// </summary>
        public static IEnumerator Merge(params object[] children)
        {
            return MergeChildren(children).GetEnumerator();
        }

        private static IEnumerable MergeChildren(object[] children)
        {
            foreach (object child in children)
            {
                if (child == null)
                    continue;
                IEnumerator enumerator = child as IEnumerator;
                IEnumerable enumerable = child as IEnumerable;
                if (enumerator == null && enumerable != null)
                    enumerator = enumerable.GetEnumerator();
                if (enumerator == null)
                {
                    yield return child;
                    continue;
                }
                while (enumerator.MoveNext())
                    yield return enumerator.Current;
            }
        }
    }
}
