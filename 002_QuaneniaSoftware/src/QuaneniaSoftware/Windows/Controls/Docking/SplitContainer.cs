using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

#if CODE_ANALYSIS
using System.Diagnostics.CodeAnalysis; // Required for code analysis attributes
#endif

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents a host of container splitters to split another container portion.
	/// </summary>
	[ContentProperty("Children")]
	public class SplitContainer : FrameworkElement {
		
		#region Properties

		/// <summary>
		/// Identifies the <see cref="Orientation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation",
			typeof(Orientation), typeof(SplitContainer), new FrameworkPropertyMetadata(Orientation.Horizontal, new PropertyChangedCallback(SplitContainer.OnOrientationChangedInternal)));

		/// <summary>
		/// Identifies the attached SlotSizeProperty.
		/// </summary>
		private static readonly DependencyProperty SlotSizeProperty = DependencyProperty.RegisterAttached("SlotSize",
			typeof(double), typeof(SplitContainer), new FrameworkPropertyMetadata(double.NaN));

		#endregion

		/// <summary>
		/// Initializes the <see cref="SplitContainer"/> class.
		/// </summary>
#if CODE_ANALYSIS
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
#endif
		static SplitContainer() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SplitContainer), new FrameworkPropertyMetadata(typeof(SplitContainer)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitContainer"/> class.
		/// </summary>
		public SplitContainer() {
			childrenCollection = new ObservableCollection<FrameworkElement>();
			childrenCollection.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnChildrenCollectionChanged);
			containerSplitterCollection = new List<ContainerSplitter>();
			this.UniqueId = Guid.NewGuid();
		}

		/// <summary>
		/// Clears the size of the slot.
		/// </summary>
		internal static void ClearPreferredSize(DependencyObject dependencyObject) {
			dependencyObject.ClearValue(SplitContainer.SlotSizeProperty);
		}

		/// <summary>
		/// Gets the size of the slot.
		/// </summary>
		internal static double GetPreferredSize(DependencyObject dependencyObject) {
			if (dependencyObject == null) throw new ArgumentNullException("dependencyObject");
			return (double)dependencyObject.GetValue(SplitContainer.SlotSizeProperty);
		}

		/// <summary>
		/// Returns a value indicating whether a slot size is defined.
		/// </summary>
		internal static bool HasPreferredSize(DependencyObject dependencyObject) {
			return !(double.IsNaN(SplitContainer.GetPreferredSize(dependencyObject)));
		}

		/// <summary>
		/// Sets the size of the slot.
		/// </summary>
		internal static void SetPreferredSize(DependencyObject dependencyObject, double value) {
			if (dependencyObject == null) throw new ArgumentNullException("dependencyObject");
			if (double.IsPositiveInfinity(value)) value = 0;
			dependencyObject.SetValue(SplitContainer.SlotSizeProperty, value);
		}

		/// <summary>
		/// Occurs when the <see cref="Orientation"/> property has changed.
		/// </summary>
		private static void OnOrientationChangedInternal(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args) {
			SplitContainer splitContainer = (SplitContainer)dependencyObject;
			splitContainer.OnOrientationChanged();
		}

		#region Private Members

		private ObservableCollection<FrameworkElement> childrenCollection;			// The ordered list of child elements
		private List<ContainerSplitter> containerSplitterCollection;				// The collection of ContainerSplitter objects

		/// <summary>
		/// Adds a child window to the container.
		/// </summary>
		/// <param name="child">The float window to add.</param>
		/// <param name="size">The size of the window.</param>
		internal void AddChild(FrameworkElement child, Size size) {
			InsertChild(childrenCollection.Count, child, size);
		}

		/// <summary>
		/// Adds a child window to the container and splits it.
		/// </summary>
		/// <param name="index">The index position in the container.</param>
		/// <param name="child">The float window to add.</param>
		/// <param name="size">The size of the window.</param>
		internal void InsertChild(int index, FrameworkElement child, Size size) {
			if (childrenCollection.Contains(child)) {
				throw new ArgumentException(SR.GetString(SRName.ExSplitContainerAlreadyInChildrenCollection, "child"));
			}
			else {
				this.GetSlotSizeForCurrentSize();

				// Insert window
				childrenCollection.Insert(index, child);

				// Apply specified size
				SetPreferredSize(child, this.IsHorizontal ? size.Width : size.Height);
			}
		}

		/// <summary>
		/// Removes a child window and fits the window in the remaining space.
		/// </summary>
		/// <param name="child">The child window to remove.</param>
		internal void RemoveChild(FrameworkElement child) {
			if (!(childrenCollection.Contains(child))) {
				throw new ArgumentException(SR.GetString(SRName.ExSplitContainerNotInChildrenCollection, "child"));
			}
			else {
				this.GetSlotSizeForCurrentSize();

				// Determine the total slot size
				double totalSlotSize = this.GetTotalSlotSize();

				// Remove window
				childrenCollection.Remove(child);

				// Restore total size of removed slot to remaining slots
				this.Fit(totalSlotSize + this.SplitterSize);
			}
		}

		/// <summary>
		/// Replaces a child window with another element.
		/// </summary>
		/// <param name="newChild">The element to insert.</param>
		/// <param name="oldChild">The child window to replace.</param>
		internal void ReplaceChild(FrameworkElement newChild, FrameworkElement oldChild) {
			if (childrenCollection.Contains(newChild)) {
				throw new ArgumentException(SR.GetString(SRName.ExSplitContainerAlreadyInChildrenCollection, "newChild"));
			}
			else if (!(childrenCollection.Contains(oldChild))) {
				throw new ArgumentException(SR.GetString(SRName.ExSplitContainerNotInChildrenCollection, "oldChild"));
			}
			else {
				this.InitializeSlotSizesForCurrentSize();

				// Record original slot size
				double oldChildSlotSize = SplitContainer.GetPreferredSize(oldChild);

				// Get index of 'oldChild'
				int oldChildIndex = childrenCollection.IndexOf(oldChild);

				// Remove 'oldChild'
				childrenCollection.RemoveAt(oldChildIndex);

				// Insert 'newChild'
				childrenCollection.Insert(oldChildIndex, newChild);

				// Apply original size of 'oldChild' to 'newChild'
				SplitContainer.SetPreferredSize(newChild, oldChildSlotSize);
			}
		}

		/// <summary>
		/// Moves the children of another container into this container.
		/// </summary>
		/// <param name="container">The container whose children are moved.</param>
		/// <param name="previousChild">The child window in the container to split the container next to.</param>
		/// <param name="after">A value indicating whether to split the container after the specified previous child.</param>
		internal void TransferChild(SplitContainer container, FrameworkElement previousChild, bool after) {
			if (!(childrenCollection.Contains(previousChild))) {
				throw new ArgumentException(SR.GetString(SRName.ExSplitContainerNotInChildrenCollection, "previousChild"));
			}
			else {
				this.GetSlotSizeForCurrentSize();

				// Calculate the new slot size for this SplitContainer
				double totalSlotSize = this.GetTotalSlotSize();

				// Record the size of the controls
				Size dockSiteControlSize = DockSite.GetControlSizeForState(container, DockingWindow.GetState(this));

				double slotSize = Math.Min(this.IsHorizontal ? dockSiteControlSize.Width : dockSiteControlSize.Height, (totalSlotSize - this.SplitterSize) / (double)2);

				// Fit the remaining size in the slot freed up by the expanding/contracting window
				this.Fit(totalSlotSize - slotSize - this.SplitterSize);

				// Apply slot size
				container.Fit(slotSize);

				// Move the contents of the container
				int insertIndex = childrenCollection.IndexOf(previousChild) + (after ? 1 : 0);
				while (container.childrenCollection.Count > 0) {
					FrameworkElement opaqueWindow = container.childrenCollection[0];
					double windowSlotSize = SplitContainer.GetPreferredSize(opaqueWindow);

					container.childrenCollection.Remove(opaqueWindow);
					this.childrenCollection.Insert(insertIndex++, opaqueWindow);
					SplitContainer.SetPreferredSize(opaqueWindow, windowSlotSize);
				}
			}
		}

		/// <summary>
		/// Splits a single window container with another element.
		/// </summary>
		/// <param name="element">The element to split the container with.</param>
		/// <param name="previousChild">The child window in the container to split the container next to.</param>
		/// <param name="after">A value indicating whether to split the container after the specified previous child.</param>
		internal void InsertChildBeside(FrameworkElement element, FrameworkElement previousChild, bool after) {
			if (childrenCollection.Contains(element)) {
				throw new ArgumentException(SR.GetString(SRName.ExSplitContainerAlreadyInChildrenCollection, "element"));
			}
			else if (!(childrenCollection.Contains(previousChild))) {
				throw new ArgumentException(SR.GetString(SRName.ExSplitContainerNotInChildrenCollection, "previousChild"));
			}
			else {
				this.GetSlotSizeForCurrentSize();

				// Calculate the new slot size for this SplitContainer
				double totalSlotSize = this.GetTotalSlotSize();

				// Record the size of the control
				Size dockSiteControlSize = DockSite.GetControlSizeForState(element, DockingWindow.GetState(this));

				double slotSize = Math.Min(this.IsHorizontal ? dockSiteControlSize.Width : dockSiteControlSize.Height, (totalSlotSize - this.SplitterSize) / (double)2);

				// Fit the remaining size in the slot freed up by the expanding/contracting window
				this.Fit(totalSlotSize - slotSize - this.SplitterSize);

				// Insert the window
				childrenCollection.Insert((after ? childrenCollection.IndexOf(previousChild) + 1 : childrenCollection.IndexOf(previousChild)), element);
				
				// Apply slot size
				SetPreferredSize(element, slotSize);
			}
		}

		/// <summary>
		/// Gets the size of the splitters.
		/// </summary>
		private double SplitterSize {
			get {
				return (double)this.GetValue(DockSite.SplitterSizeProperty);
			}
		}

		/// <summary>
		/// Returns the total slot size.
		/// </summary>
		private double GetTotalSlotSize() {
			double totalSlotSize = 0;
			foreach (FrameworkElement child in GetDisplayedChildren()) {
				totalSlotSize += SplitContainer.GetPreferredSize(child);
			}

			return totalSlotSize;
		}

		/// <summary>
		/// Gets the children that are not visible.
		/// </summary>
		private List<FrameworkElement> GetCollapsedSlots() {
			return new List<FrameworkElement>(this.childrenCollection).ConvertAll<FrameworkElement>(
				delegate(FrameworkElement element) { return (IsVisible(element) ? null : element); }).FindAll(delegate(FrameworkElement element) { return (element != null); });
		}

		/// <summary>
		/// Gets the children for which a dock site ancestor is found.
		/// </summary>
		private List<FrameworkElement> GetHostedSlots() {
			return new List<FrameworkElement>(this.childrenCollection).ConvertAll<FrameworkElement>(
				delegate(FrameworkElement element) { return (DockSite.HasDockSiteAncestor(element) ? element : null); }).FindAll(delegate(FrameworkElement element) { return (element != null); });
		}

		/// <summary>
		/// Keeps all slots at least at the minimum slot size, taking the needed space from the larger slots.
		/// </summary>
		private void RedistributeSlotSizes() {
			double missingSize = 0;
			double spareSize = 0;

			// First set any slots below the minimum to the minimum slot size
			foreach (FrameworkElement child in childrenCollection) {
				double childSlotSize = SplitContainer.GetPreferredSize(child);

				if (childSlotSize <= MinimumSlot) { // Increase needed size
					missingSize += MinimumSlot - childSlotSize;
					SetPreferredSize(child, MinimumSlot);
				}
				else { // Record size that can be given up
					spareSize += childSlotSize - MinimumSlot;
				}
			}

			if (!(missingSize > 0)) return;

			// Shrink the larger slots proportionally
			double ratio = (spareSize - missingSize) / spareSize;
			if ((!DockingLayoutHelper.IsFiniteValue(ratio)) || (ratio < 0)) ratio = 0;

			foreach (FrameworkElement child in childrenCollection) {
				double childSlotSize = SplitContainer.GetPreferredSize(child);
				if (childSlotSize > MinimumSlot) {
					double remainingSize = (childSlotSize - MinimumSlot) * ratio + MinimumSlot;

					missingSize -= childSlotSize - remainingSize;
					spareSize -= childSlotSize - remainingSize;

					SetPreferredSize(child, remainingSize);
				}
			}

			// Take any remaining needed size evenly from all slots
			if (!(missingSize > 0)) return;

			double sharedSize = missingSize / childrenCollection.Count;
			foreach (FrameworkElement child in childrenCollection) {
				SetPreferredSize(child, Math.Max(SplitContainer.GetPreferredSize(child) - sharedSize, 0));
			}
		}

		private bool IsVisible(FrameworkElement element) {
			return (this.DockSite == null ? true : this.DockSite.ContainsMatchingDockSite(element));
		}

		/// <summary>
		/// Occurs when the children collection has been changed.
		/// </summary>
		private void OnChildrenCollectionChanged(object sender, NotifyCollectionChangedEventArgs args) {
			if (args.Action == NotifyCollectionChangedAction.Reset) {
				if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
					throw new InvalidOperationException(SR.GetString(SRName.ExSplitContainerChildrenCollectionReset));
			}
			else if (args.Action != NotifyCollectionChangedAction.Move) {
				// Remove old items
				if (args.OldItems != null) {
					foreach (FrameworkElement element in args.OldItems) {
						this.RemoveLogicalChild(element);
						this.RemoveVisualChild(element);
					}
				}

				// Add new items
				if (args.NewItems != null) {
					foreach (FrameworkElement element in args.NewItems) {
						this.AddLogicalChild(element);
						this.AddVisualChild(element);
					}
				}
			}

			// Ensure proper resizer items...
			EnsureSplitters();
			this.InvalidateMeasure();
		}

		/// <summary>
		/// Fits the slots in the specified size and returns the available slot size.
		/// </summary>
		/// <param name="requestedSize">The requested size of the owning <see cref="DockSite"/>.</param>
		private double GetSlotSize(Size requestedSize) {
			// Determine the total slot size
			double totalSlotSize = (this.IsHorizontal ? requestedSize.Width : requestedSize.Height) - this.GetFixedSize();

			return this.Fit(totalSlotSize);
		}

		/// <summary>
		/// Fits the slots in the current size and returns the available slot size.
		/// </summary>
		private double GetSlotSizeForCurrentSize() {
			return this.GetSlotSize(DockSite.GetControlSize(this));
		}

		/// <summary>
		/// Gives a size to the slots without a defined size, based on the current size.
		/// </summary>
		private void InitializeSlotSizesForCurrentSize() {
			Size controlSize = DockSite.GetControlSize(this);
			double totalSlotSize = (this.IsHorizontal ? controlSize.Width : controlSize.Height) - this.GetFixedSize();

			this.InitializeSlotSizes(totalSlotSize);
		}

		/// <summary>
		/// Gives the slots without a defined size an equal share of the size not used by the visible defined slots.
		/// </summary>
		/// <param name="availableSlotSize">The slot size available to be allocated.</param>
		private void InitializeSlotSizes(double availableSlotSize) {
			int variableCount = 0;          // Count of slots without a defined size
			double fixedSize = 0;           // Size of visible slots with a defined size

			foreach (FrameworkElement child in childrenCollection) {
				if (!(HasPreferredSize(child))) {
					variableCount++;
				}
				else if (IsVisible(child)) {
					fixedSize += SplitContainer.GetPreferredSize(child);
				}
			}

			if (variableCount <= 0) return;

			// Calculate size used for slots without a defined size
			double variableRatio = Math.Max((availableSlotSize - fixedSize) / variableCount, (double)0);

			foreach (FrameworkElement child in childrenCollection) {
				if (!(HasPreferredSize(child))) {
					SplitContainer.SetPreferredSize(child, variableRatio);
				}
			}
		}

		/// <summary>
		/// Sizes window slots relative to their current slot sizes within the specified available slot size.
		/// </summary>
		/// <param name="availableSlotSize">The slot size available to be allocated.</param>
		private double Fit(double availableSlotSize) {
			// Validate the size, ensuring not less than 0
			availableSlotSize = Math.Max(availableSlotSize, 0);

			// Give a size to slots that have none yet
			this.InitializeSlotSizes(availableSlotSize);

			// Remember the total size of the container
			double totalSlotSize = this.GetTotalSlotSize();
			if (availableSlotSize == totalSlotSize) return availableSlotSize;

			// Determine the slots to adjust
			List<FrameworkElement> sourceSlots = this.GetHostedSlots();
			List<FrameworkElement> targetSlots = new List<FrameworkElement>();
			if (sourceSlots.Count == 0) {
				sourceSlots.AddRange(this.GetDisplayedChildren());
				targetSlots.AddRange(this.childrenCollection);
			}
			else {
				targetSlots.AddRange(sourceSlots);
			}

			double oldSlotSizeSum = 0; // sum of available old sizes
			foreach (FrameworkElement window in sourceSlots) {
				oldSlotSizeSum += SplitContainer.GetPreferredSize(window);
			}
			double myProportionSlotSizes = (availableSlotSize - (totalSlotSize - oldSlotSizeSum)) / oldSlotSizeSum;
			double myEqualSlotSizes = (availableSlotSize - (totalSlotSize - oldSlotSizeSum)) / sourceSlots.Count;

			if (DockingLayoutHelper.IsFiniteValue(myProportionSlotSizes)) {
				// Adjust slot sizes proportionally...
				foreach (FrameworkElement window in targetSlots) {
					SplitContainer.SetPreferredSize(window, SplitContainer.GetPreferredSize(window) * myProportionSlotSizes);
				}
			}
			else if (DockingLayoutHelper.IsFiniteValue(myEqualSlotSizes)) {
				// Adjust slot sizes equally...
				foreach (FrameworkElement window in targetSlots) {
					SplitContainer.SetPreferredSize(window, myEqualSlotSizes);
				}
			}

			// Return the resulting slot size
			return availableSlotSize;
		}

		/// <summary>
		/// Makes the number of splitters match the number of children.
		/// </summary>
		private void EnsureSplitters() {
			while (containerSplitterCollection.Count > childrenCollection.Count) {
				// Remove unused splitters...
				ContainerSplitter splitter = containerSplitterCollection[containerSplitterCollection.Count - 1];
				this.RemoveVisualChild(splitter);
				containerSplitterCollection.Remove(splitter);
			}

			while (containerSplitterCollection.Count < childrenCollection.Count) {
				// Add new splitter
				ContainerSplitter newSplitter = new ContainerSplitter(this.Orientation);
				this.AddVisualChild(newSplitter);
				containerSplitterCollection.Add(newSplitter);
			}
		}

		private double GetFixedSize() { return Math.Max((GetDisplayedChildren().Count - 1) * SplitterSize, (double)0); }

		/// <summary>
		/// Gets a list of visible child elements that this container must layout.
		/// </summary>
		internal List<FrameworkElement> GetDisplayedChildren() {
			return new List<FrameworkElement>(this.childrenCollection).ConvertAll<FrameworkElement>(
				delegate(FrameworkElement element) { return (IsVisible(element) ? element : null); }).FindAll(delegate(FrameworkElement element) { return (element != null); });
		}

		/// <summary>
		/// Returns a value indicating whether this <see cref="SplitContainer"/> is in a horizontal splitting orientation.
		/// </summary>
		private bool IsHorizontal { get { return (this.Orientation == Orientation.Horizontal); } }
		
		/// <summary>
		/// Gets the minimum slot size.
		/// </summary>
		internal double MinimumSlot {
			get {
				DockSite container = this.DockSite;
				if (container == null) return 42;
				return container.MinimumSlot;
			}
		}

		#endregion

		#region Base Class Overrides

		/// <summary>
		/// Positions child elements and determines a size for a <see cref="FrameworkElement"/> derived class.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			DockSite.SetControlSize(this, finalSize);
			this.GetSlotSize(finalSize);
			this.RedistributeSlotSizes();

			FrameworkElement previousChild = null;				// No element before the first one
			int containerSplitterIndex = 0;						// The index of the container splitter
			double offset = 0;									// The offset from the 0,0 position

			// Prepare a list of all visible child elements
			List<FrameworkElement> visibleSlots = GetDisplayedChildren();

			// Arrange each visible child
			foreach (FrameworkElement child in visibleSlots) {
				if (previousChild != null) {
					ContainerSplitter splitter = containerSplitterCollection[containerSplitterIndex++];

					// Apply values so the splitter will know what child(ren) to size
					splitter.PreviousElement = previousChild;
					splitter.NextElement = child;

					if (this.IsHorizontal) {
						// We're in a horizontal splitter orientation
						splitter.Arrange(new Rect(offset, (double)0, splitter.SplitterSize, finalSize.Height));
					}
					else {
						// We're in a vertical splitter orientation
						splitter.Arrange(new Rect((double)0, offset, finalSize.Width, splitter.SplitterSize));
					}

					// Offset it based on the splitter...
					offset += splitter.SplitterSize;
				}

				previousChild = child;
				double childSlotSize = SplitContainer.GetPreferredSize(child);

				if (this.IsHorizontal) {
					// We're in a horizontal splitter orientation
					child.Arrange(new Rect(offset, 0, childSlotSize, finalSize.Height));
				}
				else {
					// We're in a vertical splitter orientation
					child.Arrange(new Rect(0, offset, finalSize.Width, childSlotSize));
				}

				offset += childSlotSize;
			}

			// Arrange all collapsed children
			foreach (FrameworkElement child in GetCollapsedSlots()) child.Arrange(new Rect());

			// Arrange all unused splitters
			while (containerSplitterIndex < containerSplitterCollection.Count)
				containerSplitterCollection[containerSplitterIndex++].Arrange(new Rect());

			// Return the finalSize
			return finalSize;
		}

		public System.Collections.ObjectModel.ObservableCollection<System.Windows.FrameworkElement> Children {
			get { return childrenCollection; }
		}

		/// <summary>
		/// Returns the <see cref="DockSite"/> that the element is in.
		/// </summary>
		public DockSite DockSite { get { return DockSite.GetDockSite(this); } }

		/// <summary>
		/// Returns a visual child element at the specified index position.
		/// </summary>
		protected override Visual GetVisualChild(int index) {
			// Ensure valid index argument...
			if (index < 0) throw new ArgumentOutOfRangeException("index");

			// Return the child window or container resizer...
			if (index >= childrenCollection.Count) {
				if (index < childrenCollection.Count + containerSplitterCollection.Count) {
					// Return the splitter...
					return containerSplitterCollection[index - childrenCollection.Count];
				}
			}
			else {
				// Return the child window...
				return childrenCollection[index];
			}

			throw new ArgumentOutOfRangeException("index");
		}

		/// <summary>
		/// Gets an enumerator for any logical children that this <see cref="SplitContainer"/> references.
		/// </summary>
		protected override IEnumerator LogicalChildren { get { return childrenCollection.GetEnumerator(); } }

		/// <summary>
		/// Positions child elements and determines a size for a <see cref="FrameworkElement"/>-derived class.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			// Finds the size to divide amongst the slots
			double ratioSize = this.GetSlotSize(availableSize);

			// Keep all slots at their minimum size
			this.RedistributeSlotSizes();

			// The splitters take up a fixed amount of space
			double fixedSize = this.GetFixedSize();

			double finalTotalWidth = (this.IsHorizontal ? fixedSize : 0);
			double finalTotalHeight = (this.IsHorizontal ? 0 : fixedSize);

			// Measure each child...
			foreach (FrameworkElement child in childrenCollection) {
				double test = SplitContainer.GetPreferredSize(child);

				if ((test > 0) && (double.IsPositiveInfinity(ratioSize))) test = ratioSize;

				if (this.IsHorizontal) {
					// We're in a horizontal splitter orientation
					child.Measure(new Size(test, availableSize.Height));

					if (IsVisible(child)) {
						finalTotalWidth += child.DesiredSize.Width; // Add the width of the child to the total
						finalTotalHeight = Math.Max(finalTotalHeight, child.DesiredSize.Height);
					}
				}
				else {
					// We're in a vertical splitter orientation
					child.Measure(new Size(availableSize.Width, test));

					if (IsVisible(child)) {
						finalTotalWidth = Math.Max(finalTotalWidth, child.DesiredSize.Width);
						finalTotalHeight += child.DesiredSize.Height; // Add the height of the child to the total
					}
				}
			}

			// Return the total size of the panel
			return new Size(finalTotalWidth, finalTotalHeight);
		}

		/// <summary>
		/// Raises the <see cref="FrameworkElement.Initialized"/> routed event.
		/// </summary>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);

			if (DockSite.HasDockSiteAncestor(this)) {
				// Restore slot sizes
				foreach (FrameworkElement child in childrenCollection) {
					if (!DockSite.HasDockSiteAncestor(child)) {
						double slotSize = SplitContainer.GetPreferredSize(child);
						if ((!DockingLayoutHelper.IsFiniteValue(slotSize)) || (slotSize == 0)) {
							Size dockSiteControlSize = DockSite.GetControlSizeForState(child, DockingWindow.GetState(this));

							if (this.IsHorizontal) {
								// We're in a horizontal splitter orientation
								SplitContainer.SetPreferredSize(child, dockSiteControlSize.Width);
							}
							else{
								// We're in a vertical splitter orientation
								SplitContainer.SetPreferredSize(child, dockSiteControlSize.Height);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Occurs when the <see cref="Orientation"/> property has changed.
		/// </summary>
		protected virtual void OnOrientationChanged() {
			this.InvalidateMeasure();
		}

		/// <summary>
		/// Gets or sets a value that defines the layout behavior (horizontal or vertical orientation) of a split container.
		/// </summary>
		/// <value>A <see cref="System.Windows.Controls.Orientation">value</see> that specifies the horizontal or vertical
		/// orientation of a <see cref="SplitContainer"/>. The default is <b>Horizontal</b>.</value>
		public Orientation Orientation {
			get { return (Orientation)this.GetValue(OrientationProperty); }
			set { this.SetValue(OrientationProperty, value); }
		}

		/// <summary>
		/// Gets or sets a globally unique identifier.
		/// </summary>
		/// <value>The globally unique identifier.</value>
		public Guid UniqueId {
			get { return (Guid)this.GetValue(DockSite.UniqueIdProperty); }
			internal set { this.SetValue(DockSite.UniqueIdPropertyKey, value); }
		}

		/// <summary>
		/// Returns the number of visual child elements for this <see cref="SplitContainer"/>.
		/// </summary>
		protected override int VisualChildrenCount { get { return childrenCollection.Count + containerSplitterCollection.Count; } }

		#endregion

	}
}
