using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Media.Animation {

	/// <summary>
	/// Represents an element that shows its <see cref="Content"/> and animates each change of it with a
	/// <see cref="Transition"/>.
	/// </summary>
	/// <remarks>
	/// The transition comes from the <see cref="TransitionSelector"/>, or is a <see cref="SlideTransition"/> in the
	/// <see cref="DefaultDirection"/> when there is no selector. The content is shown in a visual host, so an element
	/// keeps its logical parent. <see cref="TransitionCompleted"/> is raised for every change, at once when no
	/// animation runs. Incoming content that is hidden is shown while it slides or fades in.
	/// </remarks>
	public class TransitionPresenter : FrameworkElement {

		/// <summary>
		/// Identifies the <see cref="Content"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnContentChanged)));

		/// <summary>
		/// Identifies the <see cref="DefaultDirection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DefaultDirectionProperty = DependencyProperty.Register("DefaultDirection", typeof(TransitionDirection), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(TransitionDirection.Left));

		/// <summary>
		/// Identifies the <see cref="DefaultDuration"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DefaultDurationProperty = DependencyProperty.Register("DefaultDuration", typeof(Duration), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(300))));

		/// <summary>
		/// Identifies the <see cref="DefaultMode"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DefaultModeProperty = DependencyProperty.Register("DefaultMode", typeof(TransitionMode), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(TransitionMode.In));

		/// <summary>
		/// Identifies the <see cref="IsFirstContentTransitionEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsFirstContentTransitionEnabledProperty = DependencyProperty.Register("IsFirstContentTransitionEnabled", typeof(bool), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="IsTransitioningEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTransitioningEnabledProperty = DependencyProperty.Register("IsTransitioningEnabled", typeof(bool), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="TransitionSelector"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TransitionSelectorProperty = DependencyProperty.Register("TransitionSelector", typeof(TransitionSelector), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="TransitionCompleted"/> routed event.
		/// </summary>
		public static readonly RoutedEvent TransitionCompletedEvent = EventManager.RegisterRoutedEvent("TransitionCompleted", RoutingStrategy.Bubble,
			typeof(RoutedPropertyChangedEventHandler<object>), typeof(TransitionPresenter));

		private static readonly DependencyProperty TransitionProgressProperty = DependencyProperty.Register("TransitionProgress", typeof(double), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(0d));

		private readonly List<ContentPresenter> hosts = new List<ContentPresenter>();
		private ContentPresenter currentHost;
		private ContentPresenter fromHost;
		private object fromContent;
		private AnimationClock transitionClock;

		static TransitionPresenter() {
			ClipToBoundsProperty.OverrideMetadata(typeof(TransitionPresenter), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Occurs when a change of content has finished; the old and new values are the old and new content.
		/// </summary>
		public event RoutedPropertyChangedEventHandler<object> TransitionCompleted {
			add { this.AddHandler(TransitionCompletedEvent, value); }
			remove { this.RemoveHandler(TransitionCompletedEvent, value); }
		}

		/// <summary>
		/// Gets or sets the content to show.
		/// </summary>
		public object Content {
			get { return this.GetValue(ContentProperty); }
			set { this.SetValue(ContentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the direction of the slide used when there is no <see cref="TransitionSelector"/>.
		/// </summary>
		public TransitionDirection DefaultDirection {
			get { return (TransitionDirection)this.GetValue(DefaultDirectionProperty); }
			set { this.SetValue(DefaultDirectionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the duration of the transitions; a zero or automatic duration changes content without animation.
		/// </summary>
		public Duration DefaultDuration {
			get { return (Duration)this.GetValue(DefaultDurationProperty); }
			set { this.SetValue(DefaultDurationProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the transitions bring the new content in or take the old content out.
		/// </summary>
		public TransitionMode DefaultMode {
			get { return (TransitionMode)this.GetValue(DefaultModeProperty); }
			set { this.SetValue(DefaultModeProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the first content, which replaces no content, is brought in with a transition.
		/// </summary>
		public bool IsFirstContentTransitionEnabled {
			get { return (bool)this.GetValue(IsFirstContentTransitionEnabledProperty); }
			set { this.SetValue(IsFirstContentTransitionEnabledProperty, value); }
		}

		/// <summary>
		/// Gets whether a transition is running.
		/// </summary>
		public bool IsTransitioning { get; private set; }

		/// <summary>
		/// Gets or sets whether changes of content are animated.
		/// </summary>
		public bool IsTransitioningEnabled {
			get { return (bool)this.GetValue(IsTransitioningEnabledProperty); }
			set { this.SetValue(IsTransitioningEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets the object that chooses the transition for each change of content.
		/// </summary>
		public TransitionSelector TransitionSelector {
			get { return (TransitionSelector)this.GetValue(TransitionSelectorProperty); }
			set { this.SetValue(TransitionSelectorProperty, value); }
		}

		/// <summary>
		/// Gets the number of visual children: the hosts of the old and new content.
		/// </summary>
		protected override int VisualChildrenCount {
			get { return this.hosts.Count; }
		}

		/// <summary>
		/// Arranges the content hosts over the whole presenter.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			foreach (ContentPresenter host in this.hosts)
				host.Arrange(new Rect(finalSize));
			return finalSize;
		}

		/// <summary>
		/// Returns a visual child; the last is on top.
		/// </summary>
		protected override Visual GetVisualChild(int index) {
			return this.hosts[index];
		}

		/// <summary>
		/// Measures the content hosts and returns the largest size they need.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			Size size = new Size();
			foreach (ContentPresenter host in this.hosts) {
				host.Measure(availableSize);
				size.Width = Math.Max(size.Width, host.DesiredSize.Width);
				size.Height = Math.Max(size.Height, host.DesiredSize.Height);
			}
			return size;
		}

		private void AddHost(ContentPresenter host, bool onTop) {
			if (onTop)
				this.hosts.Add(host);
			else
				this.hosts.Insert(0, host);
			this.AddVisualChild(host);
			this.InvalidateMeasure();
		}

		/// <summary>
		/// Replaces the old content by the new, with the selected transition or at once.
		/// </summary>
		private void ChangeContent(object oldContent, object newContent) {
			Transition transition = this.SelectTransition(oldContent, newContent);
			Duration duration = this.DefaultDuration;
			bool animate = (transition != null) && duration.HasTimeSpan && (duration.TimeSpan > TimeSpan.Zero);

			// A running transition ends at once; its completion sees whether a new one follows
			this.IsTransitioning = animate;
			this.EndTransition();

			ContentPresenter oldHost = this.currentHost;
			ContentPresenter newHost = null;
			if (newContent != null) {
				newHost = new ContentPresenter();
				newHost.Content = newContent;
			}
			this.currentHost = newHost;

			if (!animate) {
				this.RemoveHost(oldHost);
				if (newHost != null)
					this.AddHost(newHost, true);
				this.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(oldContent, newContent, TransitionCompletedEvent));
				return;
			}

			TransitionMode mode = this.DefaultMode;
			if (newHost != null) {
				this.AddHost(newHost, (mode == TransitionMode.In) || (oldHost == null));
				UIElement element = newContent as UIElement;
				if ((element != null) && (element.Visibility == Visibility.Hidden))
					element.Visibility = Visibility.Visible;
			}
			this.fromHost = oldHost;
			this.fromContent = oldContent;
			transition.Begin(this, oldHost, newHost, mode, duration);

			AnimationClock clock = new DoubleAnimation(0d, 1d, duration).CreateClock();
			clock.Completed += this.OnTransitionClockCompleted;
			this.transitionClock = clock;
			this.ApplyAnimationClock(TransitionProgressProperty, clock);
		}

		/// <summary>
		/// Ends the running transition, if any: discards the old content's host, resets the new one and raises
		/// <see cref="TransitionCompleted"/>.
		/// </summary>
		private void EndTransition() {
			AnimationClock clock = this.transitionClock;
			if (clock == null)
				return;
			this.transitionClock = null;
			clock.Completed -= this.OnTransitionClockCompleted;
			this.ApplyAnimationClock(TransitionProgressProperty, null);

			this.RemoveHost(this.fromHost);
			ContentPresenter newHost = this.currentHost;
			if (newHost != null) {
				newHost.BeginAnimation(UIElement.OpacityProperty, null);
				newHost.ClearValue(UIElement.RenderTransformProperty);
			}
			object oldContent = this.fromContent;
			this.fromHost = null;
			this.fromContent = null;
			this.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(oldContent, newHost != null ? newHost.Content : null, TransitionCompletedEvent));
		}

		private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((TransitionPresenter)d).ChangeContent(e.OldValue, e.NewValue);
		}

		private void OnTransitionClockCompleted(object sender, EventArgs e) {
			if (sender != this.transitionClock)
				return;
			this.IsTransitioning = false;
			this.EndTransition();
		}

		private void RemoveHost(ContentPresenter host) {
			if (host == null)
				return;
			host.Content = null;
			this.hosts.Remove(host);
			this.RemoveVisualChild(host);
			this.InvalidateMeasure();
		}

		private Transition SelectTransition(object oldContent, object newContent) {
			if (!this.IsTransitioningEnabled || ((oldContent == null) && !this.IsFirstContentTransitionEnabled))
				return null;
			TransitionSelector selector = this.TransitionSelector;
			if (selector != null)
				return selector.SelectTransition(this, oldContent, newContent);
			SlideTransition slide = new SlideTransition();
			slide.Direction = this.DefaultDirection;
			return slide;
		}
	}
}
