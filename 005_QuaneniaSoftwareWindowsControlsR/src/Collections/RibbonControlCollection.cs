namespace QuaneniaSoftware.Windows.Controls.Ribbon.Collections {
	using System.Windows;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;

	/// <summary>
	/// Represents a collection of Ribbon controls that are logical children of an owner control. The
	/// controls added take the collection's <see cref="ControlContext"/> and, where one is given, its
	/// <see cref="VariantSize"/>.
	/// </summary>
	/// <typeparam name="T">The type of the controls.</typeparam>
	public class RibbonControlCollection<T> : DeferrableObservableCollection<T> {

		private readonly object owner;
		private readonly ControlContext context;
		private readonly VariantSize? variantSize;

		/// <summary>Initializes a new instance of the <see cref="RibbonControlCollection{T}"/> class with no owner.</summary>
		public RibbonControlCollection() { }

		/// <summary>Initializes a new instance of the <see cref="RibbonControlCollection{T}"/> class.</summary>
		/// <param name="owner">The owner control, which becomes the logical parent of the controls.</param>
		/// <param name="context">The context given to the controls.</param>
		public RibbonControlCollection(object owner, ControlContext context) {
			this.owner = owner;
			this.context = context;
		}

		/// <summary>Initializes a new instance of the <see cref="RibbonControlCollection{T}"/> class.</summary>
		/// <param name="owner">The owner control, which becomes the logical parent of the controls.</param>
		/// <param name="context">The context given to the controls.</param>
		/// <param name="variantSize">The variant size given to the controls.</param>
		public RibbonControlCollection(object owner, ControlContext context, VariantSize variantSize) : this(owner, context) {
			this.variantSize = variantSize;
		}

		/// <summary>Removes all controls.</summary>
		protected override void ClearItems() {
			foreach (T item in this) this.Detach(item);
			base.ClearItems();
		}

		/// <summary>Inserts a control.</summary>
		protected override void InsertItem(int index, T item) {
			base.InsertItem(index, item);
			this.Attach(item);
		}

		/// <summary>Removes a control.</summary>
		protected override void RemoveItem(int index) {
			this.Detach(this[index]);
			base.RemoveItem(index);
		}

		/// <summary>Replaces a control.</summary>
		protected override void SetItem(int index, T item) {
			this.Detach(this[index]);
			base.SetItem(index, item);
			this.Attach(item);
		}

		private void Attach(T item) {
			IVariantControl variantControl = item as IVariantControl;
			if (variantControl != null) {
				if (this.context != ControlContext.None) variantControl.Context = this.context;
				if (this.variantSize.HasValue) variantControl.VariantSize = this.variantSize.Value;
			}
			ILogicalParent parent = this.owner as ILogicalParent;
			DependencyObject child = item as DependencyObject;
			if ((parent != null) && (child != null) && (LogicalTreeHelper.GetParent(child) == null)) parent.AddLogicalChild(child);
		}

		private void Detach(T item) {
			ILogicalParent parent = this.owner as ILogicalParent;
			DependencyObject child = item as DependencyObject;
			if ((parent != null) && (child != null) && (LogicalTreeHelper.GetParent(child) == this.owner)) parent.RemoveLogicalChild(item);
		}
	}
}
