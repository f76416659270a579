/*
 * Keeps a parent's children in step with this list. Each item inserted or set becomes a logical
 * child of the parent, and also a visual child when the collection is visual, the parent is an
 * IVisualParent and the item is a Visual. Removing, replacing or clearing detaches items
 * visual-first, the reverse of attaching. Null items are stored but never attached.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows
{
    /// <summary>
    /// A collection whose items become logical children of its parent and, when it is made visual
    /// and the parent is an <see cref="IVisualParent"/>, visual children too. Items leave both
    /// trees when they are removed or replaced.
    /// </summary>
    public class LogicalChildrenCollection<T> : Collection<T> where T : class
    {
        private readonly ILogicalParent parent;
        /// <summary>
        /// When false, items join only the logical tree, even under an IVisualParent.
        /// </summary>
        private readonly bool isVisual;

        public LogicalChildrenCollection(ILogicalParent parent, bool isVisual)
        {
            this.parent = parent;
            this.isVisual = isVisual;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            this.Attach(item);
        }

        protected override void SetItem(int index, T item)
        {
            // The old item is detached first, so setting an item onto its own index detaches it
            // and then attaches it again.
            this.Detach(this[index]);
            base.SetItem(index, item);
            this.Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            this.Detach(item);
        }

        protected override void ClearItems()
        {
            // The items are copied because base.ClearItems empties the list before they are
            // detached.
            List<T> items = new List<T>(this);
            base.ClearItems();
            foreach (T item in items)
                this.Detach(item);
        }

        private void Attach(T item)
        {
            if (item == null)
                return;
            this.parent.AddLogicalChild(item);
            IVisualParent visualParent = this.parent as IVisualParent;
            Visual visual = item as Visual;
            if (this.isVisual && visualParent != null && visual != null)
                visualParent.AddVisualChild(visual);
        }

        private void Detach(T item)
        {
            if (item == null)
                return;
            IVisualParent visualParent = this.parent as IVisualParent;
            Visual visual = item as Visual;
            if (this.isVisual && visualParent != null && visual != null)
                visualParent.RemoveVisualChild(visual);
            this.parent.RemoveLogicalChild(item);
        }
    }
}
