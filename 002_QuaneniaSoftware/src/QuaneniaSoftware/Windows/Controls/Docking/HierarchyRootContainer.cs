using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Products.Docking;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a root container in the <see cref="DockSite"/> hierarchy.
	/// </summary>
	public abstract class HierarchyRootContainer : ContentControl, IHierarchyNode {

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static HierarchyRootContainer() {
			// Derived classes use this base type's default style key unless they override it
			// again.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(HierarchyRootContainer), new FrameworkPropertyMetadata(typeof(HierarchyRootContainer)));
			// The container itself cannot take focus, so focus goes to its content.
			UIElement.FocusableProperty.OverrideMetadata(typeof(HierarchyRootContainer), new FrameworkPropertyMetadata(false));
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HierarchyRootContainer"/> class.
		/// </summary>
		protected HierarchyRootContainer() => this.UniqueId = Guid.NewGuid();
		
		/// <summary>
		/// When implemented in a derived class, participates in rendering operations that are directed by the layout system.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>The actual size that is used after the element is arranged in layout.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			// The arranged size is recorded on the dock site before the base layout runs, so the
			// value matches this arrange pass.
			DockSite.SetControlSize(this, finalSize);
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets the unique identifier.
		/// </summary>
		/// <value>A <see cref="Guid"/> value representing the unique identifier.</value>
		public Guid UniqueId {
			// Read through DockSite's shared attached property, so the value is the same one
			// DockSite uses.
			get => (Guid)this.GetValue(DockSite.UniqueIdProperty);
			internal set => this.SetValue(DockSite.UniqueIdPropertyKey, value);
		}
	}
}
