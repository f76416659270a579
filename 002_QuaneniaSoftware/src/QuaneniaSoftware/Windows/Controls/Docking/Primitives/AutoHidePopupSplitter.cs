/*
 * Lets the user resize an auto-hide popup by dragging a splitter that is a visual child of it.
 * When a drag starts, the splitter's travel is limited so the popup cannot shrink below its
 * MinimumSlot. When a drag ends without being canceled, the splitter's position plus the drag
 * delta becomes the popup's new Slot, measured from its docked edge.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Docking;
namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AutoHidePopupSplitter : Splitter
	{
		private static readonly DependencyPropertyKey _dockPropertyKey;
		public static readonly DependencyProperty DockProperty;
		/// <summary>
		/// Null whenever the visual parent is not an AutoHidePopup; both drag handlers then leave
		/// the popup untouched.
		/// </summary>
		private AutoHidePopup AutoHidePopup
		{
			get
			{
				return base.VisualParent as AutoHidePopup;
			}
		}
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHidePopupSplitter()
		{
			// Registered read-only, so outside code can read Dock but only the internal setter can
			// change it through the key; changes trigger a re-render.
			AutoHidePopupSplitter._dockPropertyKey = DependencyProperty.RegisterReadOnly("Dock", typeof(Dock), typeof(AutoHidePopupSplitter), new FrameworkPropertyMetadata(Dock.Left, FrameworkPropertyMetadataOptions.AffectsRender));
			AutoHidePopupSplitter.DockProperty = AutoHidePopupSplitter._dockPropertyKey.DependencyProperty;
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHidePopupSplitter), new FrameworkPropertyMetadata(typeof(AutoHidePopupSplitter)));
		}
		public AutoHidePopupSplitter(Orientation movement) : base(movement)
		{
		}
		public Dock Dock
		{
			get
			{
				return (Dock)base.GetValue(AutoHidePopupSplitter.DockProperty);
			}
			internal set
			{
				base.SetValue(AutoHidePopupSplitter._dockPropertyKey, value);
			}
		}
		protected override void OnDragCompleted(DragCompletedEventArgs e)
		{
			if (base.Context != null)
			{
				if (!e.Canceled)
				{
					if (this.AutoHidePopup != null)
					{
						Rect layoutSlot = LayoutInformation.GetLayoutSlot(this.AutoHidePopup);
						Point point = base.TranslatePoint(new Point(), this.AutoHidePopup);
						double slot = base.Delta;
						if (slot != 0.0)
						{
							double offset;
							if (base.IsHorizontal)
							{
								offset = point.X;
							}
							else
							{
								offset = point.Y;
							}
							// Turns the drag distance into the splitter's new offset from the
							// popup's left or top edge, which already is the slot size for Left
							// and Top docking.
							slot += offset;
							Dock dock = this.AutoHidePopup.Dock;
							switch (dock)
							{
							case Dock.Right:
								// For Right docking the slot is measured from the far edge: width
								// 400, splitter size 4, splitter at X 196 dragged by -50 gives
								// offset 146 and slot 400 - 4 - 146 = 250.
								slot = layoutSlot.Width - base.SplitterSize - slot;
								break;
							case Dock.Bottom:
								slot = layoutSlot.Height - base.SplitterSize - slot;
								break;
							}
							slot = Math.Max(slot, this.AutoHidePopup.MinimumSlot);
							this.AutoHidePopup.Slot = slot;
						}
					}
				}
			}
			base.OnDragCompleted(e);
		}
		protected override void OnDragStarted(DragStartedEventArgs e)
		{
			base.OnDragStarted(e);
			if (this.AutoHidePopup != null)
			{
				Rect layoutSlot = LayoutInformation.GetLayoutSlot(this.AutoHidePopup);
				Point point = base.TranslatePoint(new Point(), this.AutoHidePopup);
				Dock dock = this.AutoHidePopup.Dock;
				switch (dock)
				{
				case Dock.Left:
					// SpaceBefore and SpaceAfter cap how far the splitter may move each way so the
					// popup stays at least MinimumSlot; negative results clamp to zero.
					base.Context.SpaceBefore = Math.Max(point.X - this.AutoHidePopup.MinimumSlot, 0.0);
					base.Context.SpaceAfter = Math.Max(layoutSlot.Width - point.X - this.AutoHidePopup.MinimumSlot, 0.0);
					return;
				case Dock.Top:
					base.Context.SpaceBefore = Math.Max(point.Y - this.AutoHidePopup.MinimumSlot, 0.0);
					base.Context.SpaceAfter = Math.Max(layoutSlot.Height - point.Y - this.AutoHidePopup.MinimumSlot, 0.0);
					return;
				case Dock.Right:
					base.Context.SpaceBefore = Math.Max(point.X - this.AutoHidePopup.MinimumSlot, 0.0);
					base.Context.SpaceAfter = Math.Max(layoutSlot.Width - base.SplitterSize - point.X - this.AutoHidePopup.MinimumSlot, 0.0);
					return;
				case Dock.Bottom:
					base.Context.SpaceBefore = Math.Max(point.Y - this.AutoHidePopup.MinimumSlot, 0.0);
					base.Context.SpaceAfter = Math.Max(layoutSlot.Height - base.SplitterSize - point.Y - this.AutoHidePopup.MinimumSlot, 0.0);
					return;
				}
			}
		}
	}
}
