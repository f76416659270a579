namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using System.Windows.Threading;

	/// <summary>
	/// Represents an auto-hide popup.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AutoHidePopup : FrameworkElement {
		
		private const string slideHostAnimationName = "SlideHostAnimation";
		private const string translateTransformAnimationName = "TranslateTransformAnimation";
		private const string scaleTransformAnimationName = "ScaleTransformAnimation";

		private AutoHidePopupSplitter splitter;
		private Storyboard storyboard = null;
		private ScaleTransform scaleTransform;
		private TranslateTransform translateTransform;

		/// <summary>
		/// Occurs after the mouse enters an <see cref="AutoHidePopup"/>.
		/// </summary>
		public static readonly RoutedEvent PopupMouseEnterEvent = EventManager.RegisterRoutedEvent("PopupMouseEnter", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(AutoHidePopup));

		/// <summary>
		/// Occurs after the mouse leaves an <see cref="AutoHidePopup"/>.
		/// </summary>
		public static readonly RoutedEvent PopupMouseLeaveEvent = EventManager.RegisterRoutedEvent("PopupMouseLeave", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(AutoHidePopup));
		
		private static readonly DependencyPropertyKey ChildDockingWindowContainerPropertyKey = DependencyProperty.RegisterReadOnly("ChildDockingWindowContainer", typeof(DockingWindowContainer), typeof(AutoHidePopup), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure, new PropertyChangedCallback(ChildDockingWindowContainerPropertyChanged)));
		private static readonly DependencyPropertyKey DockPropertyKey = DependencyProperty.RegisterReadOnly("Dock", typeof(Dock), typeof(AutoHidePopup), new FrameworkPropertyMetadata(Dock.Left, FrameworkPropertyMetadataOptions.AffectsMeasure, new PropertyChangedCallback(DockPropertyChanged)));
		private static readonly DependencyPropertyKey SlotPropertyKey = DependencyProperty.RegisterReadOnly("Slot", typeof(double), typeof(AutoHidePopup), new FrameworkPropertyMetadata(Double.NaN, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>
		/// Identifies the <see cref="ChildDockingWindowContainer"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildDockingWindowContainerProperty = AutoHidePopup.ChildDockingWindowContainerPropertyKey.DependencyProperty;
		
		/// <summary>
		/// Identifies the <see cref="Dock"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DockProperty = AutoHidePopup.DockPropertyKey.DependencyProperty;
		
		/// <summary>
		/// Identifies the <see cref="Slot"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SlotProperty = AutoHidePopup.SlotPropertyKey.DependencyProperty;
		
		/// <summary>
		/// Initializes the <see cref="AutoHidePopup"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHidePopup() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHidePopup), new FrameworkPropertyMetadata(typeof(AutoHidePopup)));
			FocusableProperty.OverrideMetadata(typeof(AutoHidePopup), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHidePopup"/> class.
		/// </summary>
		public AutoHidePopup() {
			splitter = new AutoHidePopupSplitter(Orientation.Horizontal);
			base.AddVisualChild(splitter);

			translateTransform = new TranslateTransform();
			scaleTransform = new ScaleTransform();
			TransformGroup transform = new TransformGroup();
			transform.Children.Add(this.translateTransform);
			transform.Children.Add(this.scaleTransform);
			this.RenderTransform = transform;

			// Setup named scope for animation targeting
			NameScope.SetNameScope(this, new NameScope());
			this.RegisterName(slideHostAnimationName, this);
			this.RegisterName(translateTransformAnimationName, this.translateTransform);
			this.RegisterName(scaleTransformAnimationName, this.scaleTransform);
		}

		/// <summary>
		/// Occurs after the mouse enters an <see cref="AutoHidePopup"/>.
		/// </summary>
		[Description("Occurs after the mouse enters an AutoHidePopup.")]
		public event EventHandler<RoutedEventArgs> PopupMouseEnter {
			add { AddHandler(AutoHidePopup.PopupMouseEnterEvent, value); }
			remove { RemoveHandler(AutoHidePopup.PopupMouseEnterEvent, value); }
		}

		/// <summary>
		/// Occurs after the mouse leaves an <see cref="AutoHidePopup"/>.
		/// </summary>
		[Description("Occurs after the mouse leaves an AutoHidePopup.")]
		public event EventHandler<RoutedEventArgs> PopupMouseLeave {
			add { AddHandler(AutoHidePopup.PopupMouseLeaveEvent, value); }
			remove { RemoveHandler(AutoHidePopup.PopupMouseLeaveEvent, value); }
		}

		private void AddChildStoryboardTimelineInternal(double value, string targetName, DependencyProperty propertyName) {
			DoubleAnimation animation = new DoubleAnimation();
			animation.From = value;
			animation.To = value;
			animation.BeginTime = TimeSpan.FromSeconds(-1);
			Storyboard.SetTargetName(animation, targetName);
			Storyboard.SetTargetProperty(animation, new PropertyPath(propertyName));
			storyboard.Children.Add(animation);
		}

		/// <summary>
		/// Gets the <see cref="DockingWindowContainer"/> to be hosted in the popup.
		/// </summary>
		/// <value>The <see cref="DockingWindowContainer"/> to be hosted in the popup.</value>
		public DockingWindowContainer ChildDockingWindowContainer {
			get { return (DockingWindowContainer)GetValue(ChildDockingWindowContainerProperty); }
			private set { SetValue(ChildDockingWindowContainerPropertyKey, value); }
		}

		private void CleanupInternal() {
			DockingLayoutHelper.ResetKeyboardFocus(this.ChildDockingWindowContainer);

			ClearValue(ChildDockingWindowContainerPropertyKey);
			ClearValue(SlotPropertyKey);
			ClearValue(DockPropertyKey);
		}

		/// <summary>
		/// Closes the popup.
		/// </summary>
		/// <param name="slideAnimation">A <see cref="SlideAnimations"/> enumeration value indicating the type of slide animation to perform while closing.</param>
		public void Close(SlideAnimations slideAnimation) {
			this.EndTransition();

			// Animate closing
			AnimateInternal(slideAnimation, false);
		}

		/// <summary>
		/// Closes the popups immediately without animations.
		/// </summary>
		public void CloseImmediately() {
			this.EndTransition();

			// Execute cleanup code
			CleanupInternal();
		}

		/// <summary>
		/// Gets the close animation duration.
		/// </summary>
		/// <value>A <see cref="Duration"/> that is the default close animation duration.</value>
		private Duration CloseAnimationDuration {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite != null) return dockSite.AutoHidePopupCloseAnimationDuration;

				return new Duration(TimeSpan.FromMilliseconds(250));
			}
		}

		/// <summary>
		/// Gets the <see cref="Dock"/> used to find the <see cref="DockSite"/> control in the visual tree.
		/// </summary>
		/// <value>The <see cref="Dock"/> to be used to find the <see cref="DockSite"/> control in the visual tree.</value>
		public Dock Dock {
			get { return (Dock)GetValue(DockProperty); }
			private set { SetValue(DockPropertyKey, value); }
		}
		
		/// <summary>
		/// Gets the <see cref="DockSite"/> control that contains the popup.
		/// </summary>
		/// <value>The <see cref="DockSite"/> that contains the popup.</value>
		public DockSite DockSite {
			get { return DockSite.GetDockSite(this); }
		}
		
		private void EndTransition() {
			if (this.storyboard == null) return;

			this.storyboard.Completed -= OnAnimationCompletedOpening;
			this.storyboard.Completed -= OnAnimationCompletedClosing;
			this.storyboard.Stop(this);
		}


		/// <summary>
		/// Overrides <see cref="Visual.GetVisualChild"/>, and returns a child at the specified index from a collection of child elements.
		/// </summary>
		/// <param name="index">The zero-based index of the requested child elements in the collection.</param>
		/// <returns>The requested child element. This should not return null; if the provided index is out of range, an exception is thrown.</returns>
		protected override System.Windows.Media.Visual GetVisualChild(int index) {
			if (index == 0) return this.splitter;
			if (index == 1) {
				if (this.ChildDockingWindowContainer != null) return this.ChildDockingWindowContainer;
			}

			throw new ArgumentOutOfRangeException("index");
		}
		
		/// <summary>
		/// Updates the visual children and the tab bar visibility when the hosted container changes.
		/// </summary>
		private void HideChildDockingWindowContainerTabInternal(DockingWindowContainer oldValue, DockingWindowContainer newValue) {
			if (oldValue != null) {
				this.RemoveVisualChild(oldValue);
				oldValue.IsTabBarVisible = true;
			}
			if (newValue != null) {
				base.AddVisualChild(newValue);
				newValue.IsTabBarVisible = false;
			}
		}

		private static void ChildDockingWindowContainerPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) {
			AutoHidePopup target = (AutoHidePopup)source;
			target.HideChildDockingWindowContainerTabInternal(e.OldValue as DockingWindowContainer, e.NewValue as DockingWindowContainer);
		}
		
		private static void DockPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) {
			AutoHidePopup target = (AutoHidePopup)source;
			if (target.splitter != null) {
				target.splitter.Dock = target.Dock;
				target.splitter.Movement = ((target.Dock == Dock.Left) || (target.Dock == Dock.Right) ? Orientation.Horizontal : Orientation.Vertical);
			}
		}

		internal void Show(DockingWindowContainer childDockingWindowContainer, Dock dock, double slot, SlideAnimations slideAnimation) {
			// End any current animation since a new non-closing popup is being initialized
			this.EndTransition();

			this.ChildDockingWindowContainer = childDockingWindowContainer;
			this.Slot = slot;
			this.Dock = dock;
			
			// Animate opening
			AnimateInternal(slideAnimation, true);
		}

		/// <summary>
		/// Gets a value indicating whether the tab is horizontally aligned in the visual tree.
		/// </summary>
		/// <value><c>True</c> if the tab is horizontally aligned in the visual tree; otherwise, <c>false</c>.</value>
		public bool IsHorizontal {
			get { return ((Dock != Dock.Top) && (Dock != Dock.Bottom)); }
		}

		/// <summary>
		/// Provides the behavior for the Measure pass of layout.
		/// </summary>
		/// <param name="availableSize">The available size that was given by the parent layout system.</param>
		/// <returns>The desired size of this element in layout.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			if ((this.ChildDockingWindowContainer != null) && (DockingLayoutHelper.IsFiniteValue(this.Slot))) {
				double size = (IsHorizontal ? availableSize.Width : availableSize.Height);

				size = Math.Max(0, size - this.MinimumSlot);
				double slotSize = Math.Min(this.Slot, size);

				if (IsHorizontal) {
					this.ChildDockingWindowContainer.Measure(new Size(slotSize, availableSize.Height));
					this.splitter.Measure(new Size(this.splitter.SplitterSize, availableSize.Height));
				}
				else {
					this.ChildDockingWindowContainer.Measure(new Size(availableSize.Width, slotSize));
					this.splitter.Measure(new Size(availableSize.Width, this.splitter.SplitterSize));
				}
			}
			else this.splitter.Measure(new Size());

			return new Size();
		}

		/// <summary>
		/// Handles the mouse enter event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);

			OnPopupMouseEnter(new RoutedEventArgs(AutoHidePopup.PopupMouseEnterEvent, this));
		}

		/// <summary>
		/// Handles the mouse leave event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(MouseEventArgs e) {
			base.OnMouseLeave(e);

			OnPopupMouseLeave(new RoutedEventArgs(AutoHidePopup.PopupMouseLeaveEvent, this));
		}

		/// <summary>
		/// Handles changes in the <see cref="UIElement.IsKeyboardFocusWithin"/> property.
		/// </summary>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains information about the event.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);

			if (!IsKeyboardFocusWithin) OnPopupMouseLeave(new RoutedEventArgs(AutoHidePopup.PopupMouseLeaveEvent, this));
		}

		/// <summary>
		/// Raises the <see cref="PopupMouseEnter"/> event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains the event data.</param>
		protected virtual void OnPopupMouseEnter(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="PopupMouseLeave"/> event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains the event data.</param>
		protected virtual void OnPopupMouseLeave(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Provides the behavior for the Arrange pass of layout.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>The actual size that is used after the element is arranged in layout.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			double size = (IsHorizontal ? finalSize.Width : finalSize.Height);

			size = Math.Max(0, size - this.MinimumSlot);
			double slotSize = Math.Min(this.Slot, size);

			if ((this.ChildDockingWindowContainer != null) && (DockingLayoutHelper.IsFiniteValue(slotSize)) && (size > 0)) {
				switch (this.Dock) {
					case Dock.Left:
						this.ChildDockingWindowContainer.Arrange(new Rect(0, 0, slotSize, finalSize.Height));
						this.splitter.Arrange(new Rect(slotSize, 0, this.splitter.SplitterSize, finalSize.Height));
						break;
					case Dock.Top:
						this.ChildDockingWindowContainer.Arrange(new Rect(0, 0, finalSize.Width, slotSize));
						this.splitter.Arrange(new Rect(0, slotSize, finalSize.Width, this.splitter.SplitterSize));
						break;
					case Dock.Right:
						this.ChildDockingWindowContainer.Arrange(new Rect(finalSize.Width - slotSize, 0, slotSize, finalSize.Height));
						this.splitter.Arrange(new Rect(finalSize.Width - slotSize - this.splitter.SplitterSize, 0, this.splitter.SplitterSize, finalSize.Height));
						break;
					case Dock.Bottom:
						this.ChildDockingWindowContainer.Arrange(new Rect(0, finalSize.Height - slotSize, finalSize.Width, slotSize));
						this.splitter.Arrange(new Rect(0, finalSize.Height - slotSize - this.splitter.SplitterSize, finalSize.Width, this.splitter.SplitterSize));
						break;
				}

				return finalSize;
			}

			if (this.ChildDockingWindowContainer != null) this.ChildDockingWindowContainer.Arrange(new Rect());
			this.splitter.Arrange(new Rect());

			return new Size();
		}

		/// <summary>
		/// Gets the open animation duration.
		/// </summary>
		/// <value>A <see cref="Duration"/> that is the default open animation duration.</value>
		private Duration OpenAnimationDuration {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite != null) return dockSite.AutoHidePopupOpenAnimationDuration;
				   
				return new Duration(TimeSpan.FromMilliseconds(250));
			}
		}

		/// <summary>
		/// Gets the size of the minimum slot.
		/// </summary>
		/// <value>The size of the minimum slot.</value>
		public double MinimumSlot {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite == null) return 42;
				return dockSite.MinimumSlot;
			}
		}

		/// <summary>
		/// Animates the popup when opening or closing.
		/// </summary>
		/// <param name="slideAnimation">The <see cref="SlideAnimations"/> to use.</param>
		/// <param name="opening">A value indicating whether the animations are for opening the popup.</param>
		private void AnimateInternal(SlideAnimations slideAnimation, bool opening) {
			if (this.ChildDockingWindowContainer == null) return;
			if (!DockingLayoutHelper.IsFiniteValue(this.Slot)) return;

			this.storyboard = new Storyboard();

			Duration duration;
			if (opening) {
				duration = OpenAnimationDuration;
			}
			else duration = CloseAnimationDuration;

			// Setup default transform values
			if (opening) {
				this.AddChildStoryboardTimelineInternal(0, translateTransformAnimationName, TranslateTransform.XProperty);
				this.AddChildStoryboardTimelineInternal(0, translateTransformAnimationName, TranslateTransform.YProperty);
				this.AddChildStoryboardTimelineInternal(1, scaleTransformAnimationName, ScaleTransform.ScaleXProperty);
				this.AddChildStoryboardTimelineInternal(1, scaleTransformAnimationName, ScaleTransform.ScaleYProperty);
				this.AddChildStoryboardTimelineInternal(1, slideHostAnimationName, UIElement.OpacityProperty);
			}
			
			// Setup translate animation
			if ((slideAnimation & SlideAnimations.Slide) == SlideAnimations.Slide) {
				DoubleAnimation translateAnimation = new DoubleAnimation();
				if (Dock == Dock.Left) {
					if (opening) translateAnimation.From = -(Slot + this.splitter.SplitterSize);
					translateAnimation.To = (opening ? 0 : -(Slot + this.splitter.SplitterSize));
				}
				else if (Dock == Dock.Top) {
					if (opening) translateAnimation.From = -(Slot + this.splitter.SplitterSize);
					translateAnimation.To = (opening ? 0 : -(Slot + this.splitter.SplitterSize));
				}
				else if (Dock == Dock.Right) {
					if (opening) translateAnimation.From = Slot + this.splitter.SplitterSize;
					translateAnimation.To = (opening ? 0 : Slot + this.splitter.SplitterSize);
				}
				else if (Dock == Dock.Bottom) {
					if (opening) translateAnimation.From = Slot + this.splitter.SplitterSize;
					translateAnimation.To = (opening ? 0 : Slot + this.splitter.SplitterSize);
				}
				translateAnimation.Duration = duration;
				Storyboard.SetTargetName(translateAnimation, translateTransformAnimationName);
				Storyboard.SetTargetProperty(translateAnimation, new PropertyPath(IsHorizontal ? TranslateTransform.XProperty : TranslateTransform.YProperty));
				storyboard.Children.Add(translateAnimation);
			}

			// Setup scale animation
			if ((slideAnimation & SlideAnimations.Scale) == SlideAnimations.Scale) {
				switch (Dock) {
					case Dock.Left:
						BindingOperations.ClearBinding(scaleTransform, ScaleTransform.CenterXProperty);
						scaleTransform.CenterX = 0;
						break;
					case Dock.Top:
						BindingOperations.ClearBinding(scaleTransform, ScaleTransform.CenterYProperty);
						scaleTransform.CenterY = 0;
						break;
					case Dock.Right:
						BindingOperations.SetBinding(scaleTransform, ScaleTransform.CenterXProperty, DockingLayoutHelper.CreatePropertyBinding(this, FrameworkElement.ActualWidthProperty));
						break;
					case Dock.Bottom:
						BindingOperations.SetBinding(scaleTransform, ScaleTransform.CenterYProperty, DockingLayoutHelper.CreatePropertyBinding(this, FrameworkElement.ActualHeightProperty));
						break;
				}

				DoubleAnimation scaleAnimation = new DoubleAnimation();
				if (opening) scaleAnimation.From = 0;
				scaleAnimation.To = (opening ? 1 : 0);
				scaleAnimation.Duration = duration;
				Storyboard.SetTargetName(scaleAnimation, scaleTransformAnimationName);
				Storyboard.SetTargetProperty(scaleAnimation, new PropertyPath(IsHorizontal ? ScaleTransform.ScaleXProperty : ScaleTransform.ScaleYProperty));
				storyboard.Children.Add(scaleAnimation);
			}

			// Setup fade animation
			if ((slideAnimation & SlideAnimations.Fade) == SlideAnimations.Fade) {
				DoubleAnimation fadeAnimation = new DoubleAnimation();
				if (opening) fadeAnimation.From = 0;
				fadeAnimation.To = (opening ? 1 : 0);
				fadeAnimation.Duration = duration;
				Storyboard.SetTargetName(fadeAnimation, slideHostAnimationName);
				Storyboard.SetTargetProperty(fadeAnimation, new PropertyPath(FrameworkElement.OpacityProperty));
				storyboard.Children.Add(fadeAnimation);
			}

			// Setup event listeners
			if (opening) {
				storyboard.Completed += OnAnimationCompletedOpening;
			}
			else {
				storyboard.Completed += OnAnimationCompletedClosing;
			}

			storyboard.Begin(this, HandoffBehavior.SnapshotAndReplace, true);
			if (slideAnimation == SlideAnimations.None) storyboard.SeekAlignedToLastTick(this, TimeSpan.Zero, TimeSeekOrigin.Duration);
		}

		/// <summary>
		/// Occurs when the open animation has completed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void OnAnimationCompletedOpening(object sender, EventArgs e) {
		}

		/// <summary>
		/// Occurs when the close animation has completed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void OnAnimationCompletedClosing(object sender, EventArgs e) {
			// Execute cleanup code
			this.CleanupInternal();
		}

		/// <summary>
		/// Gets or sets the size of the slot.
		/// </summary>
		/// <value>The size of the slot.</value>
		public double Slot {
			get { return (double)GetValue(SlotProperty); }
			internal set { SetValue(SlotPropertyKey, value); }
		}

		/// <summary>
		/// Gets the number of visual child elements.
		/// </summary>
		/// <returns>The number of visual child elements.</returns>
		protected override int VisualChildrenCount {
			get {
				if (this.ChildDockingWindowContainer == null) return 1;
				return 2;
			}
		}
	}
}
