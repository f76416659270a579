namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives
{
    using QuaneniaSoftware.Windows.Controls.Docking;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    /// <summary>
    /// Represents a splitter that remains between two item containers.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ContainerSplitter : Splitter
    {
        private FrameworkElement previousElement;
        private FrameworkElement nextElement;

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static ContainerSplitter()
        {
            // Set to default style
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ContainerSplitter),
                new FrameworkPropertyMetadata(typeof(ContainerSplitter)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerSplitter"/> class.
        /// </summary>
        public ContainerSplitter(Orientation movement)
            : base(movement)
        {
        }

        /// <summary>
        /// Gets or sets the element (item container or splitter) placed after the splitter.
        /// </summary>
        internal FrameworkElement NextElement
        {
            get { return this.nextElement; }
            set { this.nextElement = value; }
        }

        /// <summary>
        /// Gets or sets the element (item container or splitter) placed before the splitter.
        /// </summary>
        internal FrameworkElement PreviousElement
        {
            get { return this.previousElement; }
            set { this.previousElement = value; }
        }

        /// <summary>
        /// Gets the associated <see cref="SplitContainer"/>.
        /// </summary>
        private SplitContainer SplitContainer
        {
            get { return this.VisualParent as SplitContainer; }
        }

        /// <summary>
        /// Overrides the parent method called when a drag action ends.
        /// </summary>
        protected override void OnDragCompleted(DragCompletedEventArgs e)
        {
            if ((this.Context != null) && (!e.Canceled))
            {
                double beforeOffset = SplitContainer.GetPreferredSize(this.PreviousElement);
                double afterOffset = SplitContainer.GetPreferredSize(this.NextElement);
                beforeOffset += Delta;
                afterOffset -= Delta;
                if (beforeOffset < 0)
                {
                    afterOffset += beforeOffset;
                    beforeOffset = 0;
                }
                else if (afterOffset < 0)
                {
                    beforeOffset += afterOffset;
                    afterOffset = 0;
                }

                SplitContainer.SetPreferredSize(this.PreviousElement, beforeOffset);
                SplitContainer.SetPreferredSize(this.NextElement, afterOffset);
                if (this.SplitContainer != null)
                    this.SplitContainer.InvalidateMeasure();
            }

            base.OnDragCompleted(e);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Controls.Primitives.Thumb.DragStarted"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Controls.Primitives.DragStartedEventArgs"/> that contains event data.</param>
        protected override void OnDragStarted(DragStartedEventArgs e)
        {
            base.OnDragStarted(e);

            if (this.SplitContainer != null)
            {
                Rect beforeRect = LayoutInformation.GetLayoutSlot(this.PreviousElement);
                Rect afterRect = LayoutInformation.GetLayoutSlot(this.NextElement);

                this.Context.SpaceBefore = this.IsHorizontal ? beforeRect.Width : beforeRect.Height;
                this.Context.SpaceBefore = Math.Max(this.Context.SpaceBefore - this.SplitContainer.MinimumSlot, 0);
                this.Context.SpaceAfter = this.IsHorizontal ? afterRect.Width : afterRect.Height;
                this.Context.SpaceAfter = Math.Max(this.Context.SpaceAfter - this.SplitContainer.MinimumSlot, 0);
            }
        }
    }
}
