using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// The base class for a control displayed during a docking operation.
	/// </summary>
	public abstract class PreviewControl : Control {

		/// <summary>
		/// Identifies the <see cref="PreviewControl.CursorShift"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CursorShiftProperty = DefaultPreviewWindow.CursorShiftProperty.AddOwner(typeof(PreviewControl));

		/// <summary>
		/// Identifies the <see cref="PreviewControl.Size"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SizeProperty = DefaultPreviewWindow.SizeProperty.AddOwner(typeof(PreviewControl));

		/// <summary>
		/// Identifies the <see cref="PreviewControl.UsePreviewValues"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UsePreviewValuesProperty = DependencyProperty.Register("UsePreviewValues", typeof(bool), typeof(PreviewControl), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Initializes the <see cref="PreviewControl"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static PreviewControl() {
			Control.DefaultStyleKeyProperty.OverrideMetadata(typeof(PreviewControl), new FrameworkPropertyMetadata(typeof(PreviewControl)));
		}

		/// <summary>
		/// Gets/sets the shift from the original cursor position to the window.
		/// </summary>
		/// <value>A <see cref="Point"/> for the shift in position.</value>
		public Point CursorShift {
			get { return (Point)this.GetValue(PreviewControl.CursorShiftProperty); }
			set { this.SetValue(PreviewControl.CursorShiftProperty, value); }
		}

		/// <summary>
		/// Gets/sets the size.
		/// </summary>
		/// <value>A <see cref="Size"/> containing size information.</value>
		public Size Size {
			get { return (Size)this.GetValue(PreviewControl.SizeProperty); }
			set { this.SetValue(PreviewControl.SizeProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether the preview window options should be used when visualizing
		/// the actual docking operation.
		/// </summary>
		/// <value><b>true</b> if preview values should be used; otherwise <b>false</b>.</value>
		public bool UsePreviewValues {
			get { return (bool)this.GetValue(PreviewControl.UsePreviewValuesProperty); }
			set { this.SetValue(PreviewControl.UsePreviewValuesProperty, value); }
		}

	}

}
