namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives
{
    using QuaneniaSoftware.Windows.Controls.Docking;
    using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// Represents the base form of a splitter that controls a Surface Layout.
    /// </summary>
    public abstract class Splitter : Thumb
    {
        /// <summary>
        /// Identifies the <see cref="P:Splitter.InnerBorderBrush"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InnerBorderBrushProperty = DependencyProperty.Register("InnerBorderBrush", typeof(Brush), typeof(Splitter), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="P:Splitter.InnerBorderThickness"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InnerBorderThicknessProperty = DependencyProperty.Register("InnerBorderThickness", typeof(Thickness), typeof(Splitter), new FrameworkPropertyMetadata(new Thickness(0)));

        /// <summary>
        /// Identifies the <see cref="P:Splitter.PreviewBrush"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty PreviewBrushProperty = DependencyProperty.Register("PreviewBrush", typeof(Brush), typeof(Splitter));

        private SplitterContext splitterContext;
        private IInputElement lastKeyboardFocusElement;
        private Orientation movement;

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static Splitter()
        {
            // Set to default style
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(Splitter),
                new FrameworkPropertyMetadata(typeof(Splitter)));

            // Set to unfocusable
            UIElement.FocusableProperty.OverrideMetadata(
                typeof(Splitter),
                new FrameworkPropertyMetadata(false));

            // Handle events
            EventManager.RegisterClassHandler(typeof(Splitter), Thumb.DragStartedEvent, new DragStartedEventHandler(Splitter.OnDragStarted));
            EventManager.RegisterClassHandler(typeof(Splitter), Thumb.DragDeltaEvent, new DragDeltaEventHandler(Splitter.OnDragDelta));
            EventManager.RegisterClassHandler(typeof(Splitter), Thumb.DragCompletedEvent, new DragCompletedEventHandler(Splitter.OnDragCompleted));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Splitter"/> class.
        /// </summary>
        protected Splitter(Orientation movement)
        {
            this.Movement = movement;
        }

        /// <summary>
        /// Prepares the splitter to receive keyboard message.
        /// </summary>
        private void AddPreviewKeyDownHandler()
        {
            this.lastKeyboardFocusElement = Keyboard.FocusedElement;
            if (this.lastKeyboardFocusElement != null)
                this.lastKeyboardFocusElement.PreviewKeyDown += new KeyEventHandler(this.OnPreviewKeyDownHandler);
        }

        /// <summary>
        /// Gets the data about the current splitter operation.
        /// </summary>
        internal SplitterContext Context
        {
            get { return splitterContext; }
            set { splitterContext = value; }
        }

        /// <summary>
        /// Removes the splitter from keyboard messages.
        /// </summary>
        private void RemovePreviewKeyDownHandler()
        {
            if (this.lastKeyboardFocusElement != null)
            {
                this.lastKeyboardFocusElement.PreviewKeyDown -= new KeyEventHandler(this.OnPreviewKeyDownHandler);
                this.lastKeyboardFocusElement = null;
            }
        }

        /// <summary>
        /// Handles the <see cref="E:Thumb.DragCompleted"/> event.
        /// </summary>
        private static void OnDragCompleted(object sender, DragCompletedEventArgs e)
        {
            Splitter splitter = (Splitter)sender;
            splitter.OnDragCompleted(e);
        }

        /// <summary>
        /// Handles the <see cref="E:Thumb.DragDelta"/> event.
        /// </summary>
        private static void OnDragDelta(object sender, DragDeltaEventArgs e)
        {
            Splitter splitter = (Splitter)sender;
            splitter.OnDragDelta(e);
        }

        /// <summary>
        /// Handles the <see cref="E:Thumb.DragStarted"/> event.
        /// </summary>
        private static void OnDragStarted(object sender, DragStartedEventArgs e)
        {
            Splitter splitter = (Splitter)sender;
            splitter.OnDragStarted(e);
        }

        /// <summary>
        /// Handles keydown events.
        /// </summary>
        private void OnPreviewKeyDownHandler(object sender, KeyEventArgs e)
        {
            if (e.IsDown)
            {
                if (e.Key == Key.Escape)
                {
                    e.Handled = true;
                    base.CancelDrag();
                    return;
                }
            }
        }

        /// <summary>
        /// Gets the change the mouse has made since being pressed.
        /// </summary>
        protected double Delta
        {
            get
            {
                if (this.splitterContext == null)
                    return double.NaN;
                else
                if (this.IsHorizontal)
                    return this.splitterContext.Adorner.GetOffsetX();
                else
                    return this.splitterContext.Adorner.GetOffsetY();
            }
        }

        /// <summary>
        /// Gets or sets the color of the inner border.
        /// </summary>
        public Brush InnerBorderBrush
        {
            get { return (Brush)this.GetValue(Splitter.InnerBorderBrushProperty); }
            set { this.SetValue(Splitter.InnerBorderBrushProperty, value); }
        }

        /// <summary>
        /// Gets or sets the thickness of the inner border.
        /// </summary>
        public Thickness InnerBorderThickness
        {
            get { return (Thickness)this.GetValue(Splitter.InnerBorderThicknessProperty); }
            set { this.SetValue(Splitter.InnerBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Gets whether the splitter is a horizontal splitter.
        /// </summary>
        protected bool IsHorizontal
        {
            get { return (this.movement == Orientation.Horizontal); }
        }

        /// <summary>
        /// Gets the desired motion of the splitter.
        /// </summary>
        public Orientation Movement
        {
            get { return this.movement; }
            internal set
            {
                this.movement = value;
                if (value == Orientation.Horizontal)
                    this.Cursor = Cursors.SizeWE;
                else
                    this.Cursor = Cursors.SizeNS;
            }
        }

        /// <summary>
        /// Returns class-specific <see cref="AutomationPeer"/> subclasses that hooks up the input events.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new SplitterAutomationPeer(this);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Controls.Primitives.Thumb.DragCompleted"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Controls.Primitives.DragCompletedEventArgs"/> that contains event data.</param>
        protected virtual void OnDragCompleted(DragCompletedEventArgs e)
        {
            // Make sure there is no pending request
            if (this.Context != null)
            {
                this.RemovePreviewKeyDownHandler();
                this.Context.Adorner.Detach();
                this.Context = null;
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Controls.Primitives.Thumb.DragDelta"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Controls.Primitives.DragDeltaEventArgs"/> that contains event data.</param>
        protected virtual void OnDragDelta(DragDeltaEventArgs e)
        {
            if (this.Context == null)
                return;

            if (this.IsHorizontal)
                this.Context.Adorner.SetOffsetX(Math.Max(Math.Min(e.HorizontalChange, Context.SpaceAfter), -Context.SpaceBefore));
            else
                this.Context.Adorner.SetOffsetY(Math.Max(Math.Min(e.VerticalChange, Context.SpaceAfter), -Context.SpaceBefore));
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Controls.Primitives.Thumb.DragStarted"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Controls.Primitives.DragStartedEventArgs"/> that contains event data.</param>
        protected virtual void OnDragStarted(DragStartedEventArgs e)
        {
            if (this.SplittingObject != null)
            {
                this.AddPreviewKeyDownHandler();

                this.Context = new SplitterContext();

                this.Context.Adorner = new SplitterAdorner(this, this.PreviewBrush);
                Context.Adorner.Attach();
            }
            else
                this.CancelDrag();
        }

        /// <summary>
        /// Gets the <see cref="Brush"/> used to display the preview.
        /// </summary>
        public Brush PreviewBrush
        {
            get { return (Brush)this.GetValue(Splitter.PreviewBrushProperty); }
            set { this.SetValue(Splitter.PreviewBrushProperty, value); }
        }

        /// <summary>
        /// Gets the size of the splitter.
        /// </summary>
        public double SplitterSize
        {
            get { return (double)this.GetValue(DockSite.SplitterSizeProperty); }
        }

        /// <summary>
        /// Gets an object that embeds the splitter.
        /// </summary>
        /// <remarks>
        /// Generall the <see cref="SplittingObject"/> is the <see cref="VisualParent"/>.
        /// </remarks>
        protected virtual DependencyObject SplittingObject
        {
            get { return this.VisualParent; }
        }

        /// <summary>
        /// Stores the data about the current splitter operation.
        /// </summary>
        internal class SplitterContext
        {
            public SplitterAdorner Adorner = null;
            public double SpaceBefore = 0.0;
            public double SpaceAfter = 0.0;

            public SplitterContext()
            {
            }
        }

        /// <summary>
        /// Represents an <see cref="Adorner"/> displayed during a <see cref="Splitter"/> movement.
        /// </summary>
        internal class SplitterAdorner : Adorner
        {
            private UIElement rectangle;
            private TranslateTransform translateTransform;

            /// <summary>
            /// Initializes a new instance of the <see cref="Splitter.SplitterAdorner"/> class.
            /// </summary>
            public SplitterAdorner(UIElement adornedElement, Brush brush)
                : base(adornedElement)
            {
                this.SnapsToDevicePixels = true;

                this.translateTransform = new TranslateTransform();

                Rectangle rect = new Rectangle();
                rect.Fill = brush;
                rect.RenderTransform = this.translateTransform;
                this.rectangle = rect;

                this.AddVisualChild(this.rectangle);
            }

            /// <summary>
            /// Adds the preview to the current adorner lay of the adorned element.
            /// </summary>
            public void Attach()
            {
                AdornerLayer layer = AdornerLayer.GetAdornerLayer(this.AdornedElement);
                if (layer != null)
                    layer.Add(this);
            }

            /// <summary>
            /// When overridden in a derived class, positions child elements and determines a size for a <see cref="T:System.Windows.FrameworkElement"/> derived class.
            /// </summary>
            protected override Size ArrangeOverride(Size finalSize)
            {
                this.rectangle.Arrange(new Rect(new Point(), finalSize));
                return finalSize;
            }

            /// <summary>
            /// Gets the x-axis translation.
            /// </summary>
            public double GetOffsetX()
            {
                return this.translateTransform.X;
            }

            /// <summary>
            /// Sets the x-axis translation.
            /// </summary>
            public void SetOffsetX(double value)
            {
                this.translateTransform.X = value;
            }

            /// <summary>
            /// Gets the y-axis translation.
            /// </summary>
            public double GetOffsetY()
            {
                return this.translateTransform.Y;
            }

            /// <summary>
            /// Sets the y-axis translation.
            /// </summary>
            public void SetOffsetY(double value)
            {
                this.translateTransform.Y = value;
            }

            /// <summary>
            /// Overrides <see cref="Visual.GetVisualChild"/>, and returns a child at the specified index from a collection of child elements.
            /// </summary>
            protected override Visual GetVisualChild(int index)
            {
                if (index != 0)
                    throw new ArgumentOutOfRangeException("index");
                return this.rectangle;
            }

            /// <summary>
            /// Removes the preview from the adorner layer.
            /// </summary>
            public void Detach()
            {
                AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this.AdornedElement);
                if (adornerLayer == null)
                    adornerLayer = this.Parent as AdornerLayer;

                if (adornerLayer == null)
                    return;
                adornerLayer.Remove(this);
            }

            /// <summary>
            /// Gets the number of visual child elements within this element.
            /// </summary>
            protected override int VisualChildrenCount
            {
                get { return 1; }
            }
        }
    }
}
