using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// The base class for a docking guide.
	/// </summary>
	public abstract class DockGuideBase : Control {

		/// <summary>
		/// Identifies the <see cref="DockGuideBase.SelectedDirection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectedDirectionProperty = DependencyProperty.Register("SelectedDirection", typeof(Direction), typeof(DockGuideBase), new FrameworkPropertyMetadata(Direction.None));

		/// <summary>
		/// Returns the name of the hit mask element that was hit.
		/// </summary>
		/// <param name="result">The <see cref="HitTestResult"/>.</param>
		/// <returns>The name of the hit mask element that was hit, or <b>null</b>.</returns>
		internal static string FindHitMaskName(HitTestResult result) {
			if (result == null)
				return null;
			FrameworkElement element = result.VisualHit as FrameworkElement;
			while ((element != null) && (!element.Name.StartsWith("PART_HitMask", StringComparison.Ordinal)))
				element = VisualTreeHelper.GetParent(element) as FrameworkElement;
			return (element != null ? element.Name : null);
		}

		/// <summary>
		/// Gets/sets the currently selected direction.
		/// </summary>
		/// <value>A <see cref="Direction"/>.</value>
		public Direction SelectedDirection {
			get { return (Direction)this.GetValue(DockGuideBase.SelectedDirectionProperty); }
			set { this.SetValue(DockGuideBase.SelectedDirectionProperty, value); }
		}

	}

}
