using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// A top docking guide.
	/// </summary>
	[TemplatePart(Name="PART_HitMask", Type=typeof(FrameworkElement))]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockGuideTop : DockGuideBase, IDirectionResolver {

		/// <summary>
		/// The name of the PART_HitMask.
		/// </summary>
		private const string PART_HitMask = "PART_HitMask";

		/// <summary>
		/// Initializes the <see cref="DockGuideTop"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockGuideTop() {
			Control.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockGuideTop), new FrameworkPropertyMetadata(typeof(DockGuideTop)));
		}

		/// <summary>
		/// Returns the current <see cref="Direction"/> based on hit testing.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/>.</param>
		/// <returns>The current <see cref="Direction"/>.</returns>
		Direction IDirectionResolver.ResolveDirection(MouseEventArgs e) {
			HitTestResult result = VisualTreeHelper.HitTest(this, e.GetPosition(this));
			this.SelectedDirection = (DockGuideBase.FindHitMaskName(result) == "PART_HitMask" ? Direction.Top : Direction.None);
			return this.SelectedDirection;
		}

		/// <summary>
		/// Gets whether the guide is tracking.
		/// </summary>
		/// <value>Always <b>true</b>.</value>
		bool IDirectionResolver.IsTracking {
			get { return true; }
		}

	}

}
