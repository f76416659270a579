using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents an auto-hide tab item button.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AutoHideTabItem : Button {

		/// <summary>
		/// Identifies the <see cref="AutoHideTabItem.HighlightBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HighlightBrushProperty = DependencyProperty.Register("HighlightBrush", typeof(Brush), typeof(AutoHideTabItem), new FrameworkPropertyMetadata());

		/// <summary>
		/// Identifies the TabItemMouseEnter routed event.
		/// </summary>
		internal static readonly RoutedEvent TabItemMouseEnterEvent = EventManager.RegisterRoutedEvent("TabItemMouseEnter", RoutingStrategy.Bubble, typeof(EventHandler<AutoHideTabItemRoutedEventArgs>), typeof(AutoHideTabItem));

		/// <summary>
		/// Identifies the TabItemMouseLeave routed event.
		/// </summary>
		internal static readonly RoutedEvent TabItemMouseLeaveEvent = EventManager.RegisterRoutedEvent("TabItemMouseLeave", RoutingStrategy.Bubble, typeof(EventHandler<AutoHideTabItemRoutedEventArgs>), typeof(AutoHideTabItem));

		/// <summary>
		/// Initializes the <see cref="AutoHideTabItem"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHideTabItem() {
			Control.DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHideTabItem), new FrameworkPropertyMetadata(typeof(AutoHideTabItem)));
		}

		/// <summary>
		/// Occurs after the mouse enters an AutoHideTabItem.
		/// </summary>
		[Description("Occurs after the mouse enters an AutoHideTabItem.")]
		internal event EventHandler<AutoHideTabItemRoutedEventArgs> TabItemMouseEnter {
			add { this.AddHandler(AutoHideTabItem.TabItemMouseEnterEvent, value); }
			remove { this.RemoveHandler(AutoHideTabItem.TabItemMouseEnterEvent, value); }
		}

		/// <summary>
		/// Occurs after the mouse leaves an AutoHideTabItem.
		/// </summary>
		[Description("Occurs after the mouse leaves an AutoHideTabItem.")]
		internal event EventHandler<AutoHideTabItemRoutedEventArgs> TabItemMouseLeave {
			add { this.AddHandler(AutoHideTabItem.TabItemMouseLeaveEvent, value); }
			remove { this.RemoveHandler(AutoHideTabItem.TabItemMouseLeaveEvent, value); }
		}

		/// <summary>
		/// Raises the <see cref="AutoHideTabItem.TabItemMouseEnter"/> event.
		/// </summary>
		/// <param name="e">An <see cref="AutoHideTabItemRoutedEventArgs"/> that contains the event data.</param>
		internal virtual void OnTabItemMouseEnter(AutoHideTabItemRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="AutoHideTabItem.TabItemMouseLeave"/> event.
		/// </summary>
		/// <param name="e">An <see cref="AutoHideTabItemRoutedEventArgs"/> that contains the event data.</param>
		internal virtual void OnTabItemMouseLeave(AutoHideTabItemRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Gets the current <see cref="Dock"/>.
		/// </summary>
		public Dock Dock {
			get { return (Dock)this.GetValue(AutoHideTabStrip.DockProperty); }
		}

		/// <summary>
		/// Gets/sets the brush used to highlight the tab item.
		/// </summary>
		public Brush HighlightBrush {
			get { return (Brush)this.GetValue(AutoHideTabItem.HighlightBrushProperty); }
			set { this.SetValue(AutoHideTabItem.HighlightBrushProperty, value); }
		}

		/// <summary>
		/// Called before the <see cref="UIElement.MouseEnter"/> event occurs.
		/// </summary>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);

			this.OnTabItemMouseEnter(new AutoHideTabItemRoutedEventArgs(this, AutoHideTabItem.TabItemMouseEnterEvent, this));
		}

		/// <summary>
		/// Called before the <see cref="UIElement.MouseLeave"/> event occurs.
		/// </summary>
		protected override void OnMouseLeave(MouseEventArgs e) {
			base.OnMouseLeave(e);

			this.OnTabItemMouseLeave(new AutoHideTabItemRoutedEventArgs(this, AutoHideTabItem.TabItemMouseLeaveEvent, this));
		}

	}

}
