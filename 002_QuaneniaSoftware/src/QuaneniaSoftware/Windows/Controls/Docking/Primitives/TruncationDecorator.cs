namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;
	
	///////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Encapsulates logic that calculates if an object had all its content visible (was not truncated).
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class TruncationDecorator : Decorator {

		#region Fields

		/// <summary>
		/// Identifies the IsTruncated dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTruncatedProperty = DependencyProperty.Register(nameof(IsTruncated), typeof(bool), typeof(TruncationDecorator), new FrameworkPropertyMetadata(false));

		private Size childDesiredSizeNormal;

		#endregion

		#region Event Handlers

		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system. The rendering instructions for this element are not used directly when this method is invoked, and are instead preserved for later asynchronous use by layout and drawing.
		/// </summary>
		/// <param name="finalSize">The final size that the element should use to arrange itself and its children.</param>
		/// <returns>
		/// The actual size that is used after the element is arranged in layout.
		/// </returns>
		protected override Size ArrangeOverride(System.Windows.Size finalSize) {
			Size result = base.ArrangeOverride(finalSize);

			bool isTruncated = false;

			if (Child != null) {
				// Width
				isTruncated = ((isTruncated) || (result.Width < childDesiredSizeNormal.Width));

				// Height
				isTruncated = ((isTruncated) || (result.Height < childDesiredSizeNormal.Height));
			}

			// Set
			if (IsTruncated != isTruncated) IsTruncated = isTruncated;

			return result;
		}

		/// <summary>
		/// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="FrameworkElement"/>-derived class.
		/// </summary>
		/// <param name="constraint">The available size that was given by the parent layout system. This is often (0,0), which means "return size that represents a reasonable object size".</param>
		/// <returns>
		/// The size that the <see cref="Decorator"/> determines it needs during layout, based on its calculations of its child elements.
		/// </returns>
		protected override Size MeasureOverride(System.Windows.Size constraint) {
			if (Child != null) {
				Child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				childDesiredSizeNormal = Child.DesiredSize;
			}
			else childDesiredSizeNormal = new Size(0, 0);

			return base.MeasureOverride(constraint);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets a value indicating whether the content of the decorator has been rendered in a truncated state.
		/// </summary>
		/// <value><c>true</c> if the content of the decorator has been rendered in a truncated state; otherwise, <c>false</c>.</value>
		public bool IsTruncated {
			get { return (bool)GetValue(IsTruncatedProperty); }
			set { SetValue(IsTruncatedProperty, value); }
		}

		#endregion
	}
}
