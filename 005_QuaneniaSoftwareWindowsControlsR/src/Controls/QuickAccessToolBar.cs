namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Represents the Quick Access Toolbar of a <see cref="Ribbon"/>, above or below it: it shows the
	/// Ribbon's Quick Access Toolbar items and keeps the width they need (<see cref="IdealWidth"/>),
	/// with which the <see cref="RibbonWindow"/> fits it into the title bar.
	/// </summary>
	public class QuickAccessToolBar : ItemsControl {

		static QuickAccessToolBar() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(QuickAccessToolBar), new FrameworkPropertyMetadata(typeof(QuickAccessToolBar)));
			FocusableProperty.OverrideMetadata(typeof(QuickAccessToolBar), new FrameworkPropertyMetadata(false));
		}

		/// <summary>Gets the width all the items need.</summary>
		public double IdealWidth { get; private set; }

		/// <summary>Measures all the items, then the toolbar within the available size.</summary>
		protected override Size MeasureOverride(Size constraint) {
			this.IdealWidth = base.MeasureOverride(new Size(double.PositiveInfinity, constraint.Height)).Width;
			return base.MeasureOverride(constraint);
		}
	}
}
