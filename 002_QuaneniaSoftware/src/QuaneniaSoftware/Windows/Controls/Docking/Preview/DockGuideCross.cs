using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// A 4-way docking guide.
	/// </summary>
	[TemplatePart(Name="PART_HitMaskLeft", Type=typeof(FrameworkElement))]
	[TemplatePart(Name="PART_HitMaskCenter", Type=typeof(FrameworkElement))]
	[TemplatePart(Name="PART_HitMaskTop", Type=typeof(FrameworkElement))]
	[TemplatePart(Name="PART_HitMaskRight", Type=typeof(FrameworkElement))]
	[TemplatePart(Name="PART_HitMaskBottom", Type=typeof(FrameworkElement))]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockGuideCross : DockGuideBase, IDirectionResolver {

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsBottomVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsBottomVisibleProperty = DependencyProperty.Register("IsBottomVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsCenterVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCenterVisibleProperty = DependencyProperty.Register("IsCenterVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsLeftVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLeftVisibleProperty = DependencyProperty.Register("IsLeftVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsRightVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsRightVisibleProperty = DependencyProperty.Register("IsRightVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsTopVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTopVisibleProperty = DependencyProperty.Register("IsTopVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// The name of the PART_HitMaskBottom.
		/// </summary>
		private const string PART_HitMaskBottom = "PART_HitMaskBottom";

		/// <summary>
		/// The name of the PART_HitMaskCenter.
		/// </summary>
		private const string PART_HitMaskCenter = "PART_HitMaskCenter";

		/// <summary>
		/// The name of the PART_HitMaskLeft.
		/// </summary>
		private const string PART_HitMaskLeft = "PART_HitMaskLeft";

		/// <summary>
		/// The name of the PART_HitMaskRight.
		/// </summary>
		private const string PART_HitMaskRight = "PART_HitMaskRight";

		/// <summary>
		/// The name of the PART_HitMaskTop.
		/// </summary>
		private const string PART_HitMaskTop = "PART_HitMaskTop";

		/// <summary>
		/// Initializes the <see cref="DockGuideCross"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockGuideCross() {
			Control.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockGuideCross), new FrameworkPropertyMetadata(typeof(DockGuideCross)));
		}

		/// <summary>
		/// Returns the current <see cref="Direction"/> based on hit testing.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/>.</param>
		/// <returns>The current <see cref="Direction"/>.</returns>
		Direction IDirectionResolver.ResolveDirection(MouseEventArgs e) {
			string hitElementName = null;
			HitTestResult result = VisualTreeHelper.HitTest(this, e.GetPosition(this));

			if ((hitElementName = DockGuideBase.FindHitMaskName(result)) == "PART_HitMaskLeft") {
				this.SelectedDirection = Direction.Left;
			}
			else if (hitElementName == "PART_HitMaskRight") {
				this.SelectedDirection = Direction.Right;
			}
			else if (hitElementName == "PART_HitMaskTop") {
				this.SelectedDirection = Direction.Top;
			}
			else if (hitElementName == "PART_HitMaskBottom") {
				this.SelectedDirection = Direction.Bottom;
			}
			else if (hitElementName == "PART_HitMaskCenter") {
				this.SelectedDirection = Direction.Content;
			}
			else {
				this.SelectedDirection = Direction.None;
			}
			return this.SelectedDirection;
		}

		/// <summary>
		/// Gets whether the guide is tracking.
		/// </summary>
		/// <value>Always <b>false</b>.</value>
		bool IDirectionResolver.IsTracking {
			get { return false; }
		}

		/// <summary>
		/// Gets/sets whether the bottom direction button is visible.
		/// </summary>
		/// <value><b>true</b> if visible; otherwise <b>false</b>.</value>
		public bool IsBottomVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsBottomVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsBottomVisibleProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether the center direction button is visible.
		/// </summary>
		/// <value><b>true</b> if visible; otherwise <b>false</b>.</value>
		public bool IsCenterVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsCenterVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsCenterVisibleProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether the left direction button is visible.
		/// </summary>
		/// <value><b>true</b> if visible; otherwise <b>false</b>.</value>
		public bool IsLeftVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsLeftVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsLeftVisibleProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether the right direction button is visible.
		/// </summary>
		/// <value><b>true</b> if visible; otherwise <b>false</b>.</value>
		public bool IsRightVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsRightVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsRightVisibleProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether the top direction button is visible.
		/// </summary>
		/// <value><b>true</b> if visible; otherwise <b>false</b>.</value>
		public bool IsTopVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsTopVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsTopVisibleProperty, value); }
		}

	}

}
