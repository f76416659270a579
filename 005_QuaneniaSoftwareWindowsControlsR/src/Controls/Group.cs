using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents a grouping of items in a <see cref="RibbonTab"/>.
	/// </summary>
	[
		TemplatePart(Name = "PART_ResizeGrip", Type = typeof(Thumb)),
		TemplatePart(Name = "PART_Popup", Type = typeof(Popup)),
		TemplatePart(Name = "PART_DialogLauncherButton", Type = typeof(System.Windows.Controls.Button))
	]
	public class Group : ItemsControlBase, ICommandSource, IPopupControl {

		// Flags
		[Flags]
		private enum ControlFlags { IsMouseDownOutsideOpenPopup = 0x0001, CanClosePopupOnMouseUp = 0x0002, IsChangingVariantSize = 0x0004, IsSizingVariants = 0x0008, AreVariantsSized = 0x0010, IsHandlingMouseLeftButtonDown = 0x0020, IsHandlingMouseUp = 0x0040, UseExtendedPopupMode = 0x0080, HasItems = 0x0100, }
		private sealed class ControlFlagHelper {
			private ControlFlags flags;
			internal bool GetFlag(ControlFlags flags) => (this.flags & flags) == (flags);
			internal void SetFlag(ControlFlags flags, bool value) {
				if (value)
					this.flags |= flags;
				else
					this.flags &= ~flags;
			}
		}

		private const string PART_DialogLauncherButton = "PART_DialogLauncherButton";
		private const string PART_Popup = "PART_Popup";
		private const string PART_ResizeGrip = "PART_ResizeGrip";

		private ControlFlagHelper flagHelper = new ControlFlagHelper();
		private GroupVariantCollection groupVariants = new GroupVariantCollection();
		private PopupCloseReason popupCloseReason;
		private int resetVariantSizeColumnCount;
		private double[][] variantSizeColumnWidths;

		/// <summary>
		/// Identifies the <see cref="PopupClosed"/> routed event.
		/// </summary>
		public static readonly RoutedEvent PopupClosedEvent = PopupControlService.PopupClosedEvent.AddOwner(typeof(Group));

		/// <summary>
		/// Identifies the <see cref="PopupOpened"/> routed event.
		/// </summary>
		public static readonly RoutedEvent PopupOpenedEvent = PopupControlService.PopupOpenedEvent.AddOwner(typeof(Group));

		/// <summary>
		/// Identifies the <see cref="PopupOpening"/> routed event.
		/// </summary>
		public static readonly RoutedEvent PopupOpeningEvent = PopupControlService.PopupOpeningEvent.AddOwner(typeof(Group));

		private static readonly DependencyPropertyKey IsLabelCollapsiblePropertyKey = DependencyProperty.RegisterReadOnly("IsLabelCollapsible", typeof(bool), typeof(Group), new FrameworkPropertyMetadata((bool)true));

		/// <summary>
		/// Identifies the <see cref="DialogLauncherKeyTipAccessText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DialogLauncherKeyTipAccessTextProperty = DependencyProperty.Register("DialogLauncherKeyTipAccessText", typeof(string), typeof(Group), new FrameworkPropertyMetadata((string)null));

		/// <summary>
		/// Identifies the <see cref="IsCollapsible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCollapsibleProperty = DependencyProperty.Register("IsCollapsible", typeof(bool), typeof(Group), new FrameworkPropertyMetadata((object)true));

		/// <summary>
		/// Identifies the <see cref="IsLabelCollapsible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLabelCollapsibleProperty = IsLabelCollapsiblePropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="IsPopupOpen"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPopupOpenProperty = PopupControlService.IsPopupOpenProperty.AddOwner(
			typeof(Group),
			new FrameworkPropertyMetadata(
				(bool)false, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Occurs when the value of the IsPopupOpen property changes.
		/// </summary>
		[
		Description("Occurs when the value of the IsPopupOpen property changes.")]
		public event RoutedEventHandler PopupClosed {
			add => this.AddHandler(Group.PopupClosedEvent, value);
			remove => this.RemoveHandler(Group.PopupClosedEvent, value);
		}

		/// <summary>
		/// Occurs when the value of the IsPopupOpen property changes.
		/// </summary>
		[
		Description("Occurs when the value of the IsPopupOpen property changes.")]
		public event RoutedEventHandler PopupOpened {
			add => this.AddHandler(Group.PopupOpenedEvent, value);
			remove => this.RemoveHandler(Group.PopupOpenedEvent, value);
		}

		/// <summary>
		/// Occurs before the value of the IsPopupOpen property changes.
		/// </summary>
		[
		Description("Occurs before the value of the IsPopupOpen property changes.")]
		public event EventHandler<CancelRoutedEventArgs> PopupOpening {
			add => this.AddHandler(Group.PopupOpeningEvent, value);
			remove => this.RemoveHandler(Group.PopupOpeningEvent, value);
		}

		[
			SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")
		]
		static Group() {

			// Override VariantSize property metadata
			ItemsControlBase.VariantSizeProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata(VariantSize.Large, OnVariantSizeChanged));

			// Override CanCloneToQuickAccessToolBar property metadata
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata((bool)true));

			DefaultStyleKeyProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata(typeof(Group)));

			FocusableProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata((bool)false));

			IsTabStopProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata((bool)false));

		}

		bool IPopupControl.IsHandlingMouseLeftButtonDown {
			get => this.flagHelper.GetFlag(ControlFlags.IsHandlingMouseLeftButtonDown);
			set => this.flagHelper.SetFlag(ControlFlags.IsHandlingMouseLeftButtonDown, value);
		}

		bool IPopupControl.IsHandlingMouseUp {
			get => this.flagHelper.GetFlag(ControlFlags.IsHandlingMouseUp);
			set => this.flagHelper.SetFlag(ControlFlags.IsHandlingMouseUp, value);
		}

		bool IPopupControl.IsPopupOpen {
			get => this.IsPopupOpen;
			set => this.IsPopupOpen = value;
		}

		PopupCloseReason IPopupControl.PopupCloseReason {
			get => this.popupCloseReason;
			set => this.popupCloseReason = value;
		}

		void IPopupControl.OnPopupClosed() {
			this.OnPopupClosed();
		}

		void IPopupControl.OnPopupOpened() {
			this.OnPopupOpened();
		}

		bool IPopupControl.OnPopupOpening() {
			return this.OnPopupOpening();
		}

		/// <summary>
		/// Gets a reference to the popup element.
		/// </summary>
		Popup IPopupControl.Popup {
			get => (Popup)this.GetTemplateChild(Group.PART_Popup);
		}

		bool IPopupControl.UseExtendedPopupMode {
			get => this.flagHelper.GetFlag(ControlFlags.UseExtendedPopupMode);
			set => this.flagHelper.SetFlag(ControlFlags.UseExtendedPopupMode, value);
		}

		/// <summary>
		/// Gets a reference to the popup resize grip element.
		/// </summary>
		Thumb IPopupControl.ResizeGrip {
			get => (Thumb)this.GetTemplateChild(Group.PART_ResizeGrip);
		}

		private System.Windows.Controls.Button DialogLauncherButton => (System.Windows.Controls.Button)this.GetTemplateChild(Group.PART_DialogLauncherButton);

		private static Point GetPopupOffsetPoint(Size availableSize, UIElement placementTarget, Point originalOffsetPoint) {

			// Get a reference to the ribbon group (we should be able to assume that any control with key tip support is raised on a ribbon group)
			System.Windows.Controls.Primitives.ButtonBase buttonBase = (System.Windows.Controls.Primitives.ButtonBase)placementTarget;
			Group group = buttonBase.TemplatedParent as Group;

			// Get a reference to the placement target offset point
			Point offsetPoint = originalOffsetPoint;

			GeneralTransform transform = null;
			Popup popup = null;
			Rect targetBounds;
			bool isCollapsed;

			if ((buttonBase != null) && (group != null)) {

				if (group.VariantSize == VariantSize.Collapsed) {
					popup = ((IPopupControl)group).Popup;
					if ((popup != null) && (popup.Child != null))
						transform = popup.Child.TransformToDescendant(buttonBase);
				}
				else
					transform = group.TransformToDescendant(buttonBase);

				if (transform != null) {
					targetBounds = transform.TransformBounds(new Rect(new Point(0, 0), group.RenderSize));

					isCollapsed = group.VariantSize == VariantSize.Collapsed;
					if ((!isCollapsed) && (BrowserInteropHelper.IsBrowserHosted))
						isCollapsed = group.IsOnMinimizedRibbonPopup;

                    if (isCollapsed)
                    {
                        offsetPoint.Y = KeyTipService.GetKeyTipTop(targetBounds, availableSize, true, 'D');
                       
                    }
                    else {
                        offsetPoint.Y = KeyTipService.GetKeyTipTop(targetBounds, availableSize, false, 'D');
                    }
				}
			}

			return offsetPoint;
		}

		internal int GetVariantCount(VariantSize size) => this.variantSizeColumnWidths[(int)size].Length;

		internal GroupVariant GetVariantForAvailableSize(int availableSize) {

			// Sort the variants in a new collection
			GroupVariant[] sortedVariants = new GroupVariant[this.groupVariants.Count];
			this.groupVariants.CopyTo(sortedVariants, 0);
			Array.Sort(sortedVariants, new GroupVariant.PriorityComparerImpl());

			GroupVariant result = new GroupVariant();
			foreach (GroupVariant variant in sortedVariants) {
				if (variant.Priority > availableSize)
					break;
				result = variant;
			}
			return result;
		}

		internal double GetWidthForVariantSize(VariantSize size, int stepIndex) {
			if (this.variantSizeColumnWidths == null)
				return 0;

			stepIndex = Math.Min(stepIndex, this.variantSizeColumnWidths[(int)size].Length - 1);
			double result = this.variantSizeColumnWidths[(int)size][stepIndex];

			if (result.Equals(double.NaN)) {
				result = Math.Max(0, this.variantSizeColumnWidths[(int)VariantSize.Large][stepIndex]);

				// Use the smallest width of the variants at or above the requested size
				foreach (GroupVariant variant in this.groupVariants) {
					if ((int)variant.Size < (int)size)
						continue;
					result = Math.Max(0, Math.Min(result, this.variantSizeColumnWidths[(int)variant.Size][stepIndex]));
				}
			}
			return result;
		}

		private void InvalidateResources(bool invalidateVariants) {

			this.flagHelper.SetFlag(ControlFlags.AreVariantsSized, false);

			// Notify presenter group is invalidated
			GroupPresenter groupPresenter = ItemsControl.ItemsControlFromItemContainer(this) as GroupPresenter;
			if (groupPresenter != null)
				groupPresenter.InvalidateVariantSizes(invalidateVariants);

		}

		/// <summary>
		/// Is a variant size being resized?
		/// </summary>
		internal bool IsChangingVariantSize => this.flagHelper.GetFlag(ControlFlags.IsChangingVariantSize);

		/// <summary>
		/// Is the group on the minimized ribbon popup?
		/// </summary>
		internal bool IsOnMinimizedRibbonPopup {
			get {
				Ribbon ribbon = PopupControlService.GetPopupControlOwner(this) as Ribbon;
				if (ribbon != null) {
					return ribbon.IsMinimized;
				}
				return false;
			}
		}

		/// <summary>
		/// Sizes the group's variants.
		/// </summary>
		internal void SizeVariants(bool useDefaultVariants) {

			if (this.flagHelper.GetFlag(ControlFlags.AreVariantsSized))
				return;
			this.flagHelper.SetFlag(ControlFlags.IsSizingVariants, true);

			try {

				// Save off the current state
				VariantSize size = this.VariantSize;
				int columnCount = this.resetVariantSizeColumnCount;
				bool isLabelCollapsible = this.IsLabelCollapsible;

				// Collect the gallery controls whose widths change between steps
				int largeColumnCountDelta = 1;
				int largeStepCountDelta = 2;
				List<RibbonGallery> ribbonGalleries = new List<RibbonGallery>();
				foreach (object item in this.Items) {
					RibbonGallery ribbonGallery = item as RibbonGallery;
					if ((ribbonGallery != null) &&
						((ribbonGallery.MediumVariantColumnCount < ribbonGallery.LargeVariantColumnCount) || (ribbonGallery.CanAutoSize)))
						ribbonGalleries.Add(ribbonGallery);
				}
				foreach (RibbonGallery ribbonGallery in ribbonGalleries) {
					if (ribbonGallery.MediumVariantColumnCount < ribbonGallery.LargeVariantColumnCount)
						largeColumnCountDelta = Math.Max(largeColumnCountDelta, ribbonGallery.LargeVariantColumnCount - ribbonGallery.MediumVariantColumnCount + 1);
					if (ribbonGallery.CanAutoSize)
						largeStepCountDelta = Math.Min(Math.Max(largeStepCountDelta, ribbonGallery.Items.Count - ribbonGallery.LargeVariantColumnCount + 2), 20);
				}

				// Clear the current variant sizes
				this.variantSizeColumnWidths = new double[4][];
				for (int variantIndex = 0; variantIndex < this.variantSizeColumnWidths.Length; variantIndex++) {
					int colWidthsToMeasure = 1;
					switch ((VariantSize)variantIndex) {
						case VariantSize.Large:
							colWidthsToMeasure = largeStepCountDelta;
							break;
						case VariantSize.Medium:
							colWidthsToMeasure = largeColumnCountDelta;
							break;
					}

					this.variantSizeColumnWidths[variantIndex] = new double[colWidthsToMeasure];
					for (int stepIndex = 0; stepIndex < colWidthsToMeasure; stepIndex++)
						this.variantSizeColumnWidths[variantIndex][stepIndex] = double.NaN;
				}

				// Build the list of variants to measure
				bool hasCollapsedVariant = false;
				GroupVariantCollection variantsToMeasure = new GroupVariantCollection();
				variantsToMeasure.Add(new GroupVariant(0, VariantSize.Large));
				if (useDefaultVariants) {
					variantsToMeasure.Add(new GroupVariant(0, VariantSize.Medium));
					variantsToMeasure.Add(new GroupVariant(0, VariantSize.Small));
				}
				else {
					foreach (GroupVariant variant in this.groupVariants) {
						variantsToMeasure.Add(variant);
						if (variant.Size == VariantSize.Collapsed)
							hasCollapsedVariant = true;
					}
				}
				if ((!hasCollapsedVariant) && (this.IsCollapsible))
					variantsToMeasure.Add(new GroupVariant(0, VariantSize.Collapsed));

				// Size each variant
				foreach (GroupVariant variant in variantsToMeasure) {

					double availableWidth = 0;
					switch (variant.Size) {
						case VariantSize.Large:
							variant.StepCount = largeStepCountDelta;
							availableWidth = 30000;
							break;
						case VariantSize.Medium:
							variant.StepCount = largeColumnCountDelta;
							availableWidth = 20000;
							break;
						default:
							variant.StepCount = 1;
							availableWidth = 10000;
							break;
					}

					// Measure the group at the first step
					this.SetVariantStylingAndColumnCounts(variant.Size, 0, true);
					this.UpdateLayout();
					this.Measure(new Size(availableWidth, double.PositiveInfinity));
					this.variantSizeColumnWidths[(int)variant.Size][0] = this.DesiredSize.Width;
					int index = 1;

					// Measure the second step of the large variant
					if (variant.Size == VariantSize.Large) {
						this.SetVariantStylingAndColumnCounts(variant.Size, index, false);
						this.UpdateLayout();
						this.Measure(new Size(availableWidth + 10000, double.PositiveInfinity));
						this.variantSizeColumnWidths[(int)variant.Size][index++] = this.DesiredSize.Width;
					}

					// Derive the remaining steps from the gallery item widths
					for (; index < variant.StepCount; index++) {
						this.variantSizeColumnWidths[(int)variant.Size][index] = this.variantSizeColumnWidths[(int)variant.Size][index - 1];
						foreach (RibbonGallery ribbonGallery in ribbonGalleries) {
							if ((variant.Size != VariantSize.Large) ||
								(ribbonGallery.Items.Count >= ribbonGallery.LargeVariantColumnCount + index - 1))
								this.variantSizeColumnWidths[(int)variant.Size][index] += ribbonGallery.ItemSize.Width;
						}
					}
				}

				// Restore the original state
				this.flagHelper.SetFlag(ControlFlags.AreVariantsSized, true);
				this.IsLabelCollapsible = isLabelCollapsible;
				this.SetVariantStylingAndColumnCounts(size, columnCount, isLabelCollapsible);
				this.UpdateLayout();

			}
			finally {
				this.flagHelper.SetFlag(ControlFlags.IsSizingVariants, false);
			}
		}

		/// <summary>
		/// Gets the minimum variant size to which the group can be sized.
		/// </summary>
		internal VariantSize MinimumVariantSize {
			get {
				VariantSize variantSize;

				// If collapsible, return the collapsed size
				if (this.IsCollapsible)
					return VariantSize.Collapsed;

				// If there are no variants, return the small size
				if (this.groupVariants.Count == 0)
					return VariantSize.Small;

				// Find the smallest variant
				variantSize = VariantSize.Large;
				foreach (GroupVariant variant in this.groupVariants) {
					if ((int)variant.Size < (int)variantSize)
						variantSize = variant.Size;
				}

				return variantSize;
			}
		}

		private static void OnVariantSizeChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) {
			Group control = (Group)source;
			control.CoerceValue(KeyTipService.IsKeyTipScopeProperty);
		}

		private void OnVariantedControlPresenterAdded(IVariantControl control) {
			if ((control is RibbonGallery) || (control is StackPanel) || (control is RowPanel)) {
				Binding binding = new Binding("VariantSize");
				binding.Source = this;
				binding.Converter = new GroupItemVariantSizeConverter();
				((FrameworkElement)control).SetBinding(ControlBase.VariantSizeProperty, binding);
			}
			else {

				// Otherwise, set the control's sizing mode to large
				control.VariantSize = VariantSize.Large;
			}
		}

		/// <summary>
		/// Sets styling and column counts based on the specified variant size and column count.
		/// </summary>
		/// <param name="size">The size to use.</param>
		/// <param name="columnCount">The column count to use.</param>
		/// <param name="isLabelCollapsible">Whether the label is collapsible.</param>
		internal void SetVariantStylingAndColumnCounts(VariantSize size, int columnCount, bool isLabelCollapsible) {
			this.flagHelper.SetFlag(ControlFlags.IsChangingVariantSize, true);
			try {

				// Set size
				this.resetVariantSizeColumnCount = columnCount;
				this.IsLabelCollapsible = isLabelCollapsible;
				this.VariantSize = size;

				// Set the column, etc. on each control
				foreach (object item in this.Items) {
					RibbonGallery ribbonGallery = item as RibbonGallery;
					if (ribbonGallery != null) {
						switch (size) {
							case VariantSize.Small:
								ribbonGallery.ColumnCount = ribbonGallery.MediumVariantColumnCount;
								break;

							case VariantSize.Medium:
								ribbonGallery.ColumnCount = ribbonGallery.MediumVariantColumnCount + columnCount;
								break;

							case VariantSize.Large:
								ribbonGallery.ColumnCount = ribbonGallery.LargeVariantColumnCount + Math.Max(0, columnCount - 1);
								break;
						}
					}
				}
			}
			finally {
				this.flagHelper.SetFlag(ControlFlags.IsChangingVariantSize, false);
			}
		}

		/// <summary>
		/// Gets or sets the key tip access text for the dialog launcher button.
		/// </summary>
		[Localizability(LocalizationCategory.Text)]
		public string DialogLauncherKeyTipAccessText {
			get => (string)GetValue(Group.DialogLauncherKeyTipAccessTextProperty);
			set => SetValue(Group.DialogLauncherKeyTipAccessTextProperty, value);
		}

		/// <summary>
		/// Invalidates the variants.
		/// </summary>
		public void InvalidateVariants() {
			this.InvalidateResources(true);
		}

		/// <summary>
		/// Gets or sets whether the group is collapsible.
		/// </summary>
		public bool IsCollapsible {
			get => (bool)GetValue(Group.IsCollapsibleProperty);
			set => SetValue(Group.IsCollapsibleProperty, value);
		}

		/// <summary>
		/// Gets whether the label is collapsible.
		/// </summary>
		public bool IsLabelCollapsible {
			get => (bool)GetValue(Group.IsLabelCollapsibleProperty);
			private set => SetValue(Group.IsLabelCollapsiblePropertyKey, value);
		}

		/// <summary>
		/// Gets or sets whether the popup is open.
		/// </summary>
		public bool IsPopupOpen {
			get => (bool)GetValue(Group.IsPopupOpenProperty);
			set => SetValue(Group.IsPopupOpenProperty, value);
		}

		/// <summary>
		/// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="FrameworkElement"/>-derived class.
		/// </summary>
		/// <param name="constraint">The available size that parent elements can give to child elements.</param>
		/// <returns>The size that this element determines it needs during layout, based on its calculations of child element sizes.</returns>
		protected override Size MeasureOverride(Size constraint) {

			Size result = base.MeasureOverride(constraint);
			result = new Size(Math.Round(result.Width), result.Height);

			// Invalidate the variants when the measured width no longer matches the sized width
			if ((this.flagHelper.GetFlag(ControlFlags.AreVariantsSized)) &&
				(!this.flagHelper.GetFlag(ControlFlags.IsSizingVariants)) &&
				(!this.flagHelper.GetFlag(ControlFlags.IsChangingVariantSize))) {

				double variantSpecificDesiredWidth = this.GetWidthForVariantSize(this.VariantSize, this.resetVariantSizeColumnCount);
				if ((result.Width != variantSpecificDesiredWidth) && (this.resetVariantSizeColumnCount <= 1)) {
					if (this.Items.Count > 0) {

						// Notify presenter group is invalidated
						this.InvalidateResources(false);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();

			System.Windows.Controls.Button dialogLauncherButton = this.DialogLauncherButton;
			if (dialogLauncherButton != null)
				KeyTipService.SetCustomKeyTipPlacementCallback(dialogLauncherButton, new CustomKeyTipPlacementCallback(Group.GetPopupOffsetPoint));
		}

		/// <summary>
		/// Returns class-specific <see cref="AutomationPeer"/> subclass to associate with the control.
		/// </summary>
		/// <returns>The class-specific <see cref="AutomationPeer"/> subclass to associate with the control.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() => new Automation.Peers.RibbonControlAutomationPeer(this, AutomationControlType.Group);

		/// <summary>
		/// Invoked when the <see cref="ItemsControl.Items"/> property changes.
		/// </summary>
		/// <param name="e">Information about the change.</param>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);

			// Check for new galleries or stacks
			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Replace:
					foreach (object item in e.NewItems) {
						IVariantControl variantControl = item as IVariantControl;
						if (variantControl != null) {
							variantControl.Context = ControlContext.RibbonTabGroupItem;
							this.OnVariantedControlPresenterAdded(variantControl);
						}
						else {
							variantControl = ItemContainerGenerator.ContainerFromItem(item) as IVariantControl;
							if (variantControl != null) {
								variantControl.Context = ControlContext.RibbonTabGroupItem;
								this.OnVariantedControlPresenterAdded(variantControl);
							}
						}
					}
					break;
				case NotifyCollectionChangedAction.Reset:
					foreach (object item in this.Items) {
						IVariantControl variantControl = item as IVariantControl;
						if (variantControl != null) {
							variantControl.Context = ControlContext.RibbonTabGroupItem;
							this.OnVariantedControlPresenterAdded(variantControl);
						}
						else {
							variantControl = ItemContainerGenerator.ContainerFromItem(item) as IVariantControl;
							if (variantControl != null) {
								variantControl.Context = ControlContext.RibbonTabGroupItem;
								this.OnVariantedControlPresenterAdded(variantControl);
							}
						}
					}
					break;
			}

			bool hadOneOrMoreItems = this.flagHelper.GetFlag(ControlFlags.HasItems);
			bool hasOneOrMoreItems = (this.Items.Count > 0);
			this.flagHelper.SetFlag(ControlFlags.HasItems, hasOneOrMoreItems);

			// Only notify container if the variants are sized and not being resized
			if ((this.flagHelper.GetFlag(ControlFlags.AreVariantsSized)) &&
				(!this.flagHelper.GetFlag(ControlFlags.IsSizingVariants)) &&
				(!this.flagHelper.GetFlag(ControlFlags.IsChangingVariantSize)) &&
				((hadOneOrMoreItems) || (hasOneOrMoreItems))) {

				// Notify presenter group is invalidated
				this.InvalidateResources(false);
			}
		}

		/// <summary>
		/// Responds when the <see cref="KeyTip.KeyTipAccessed"/> event occurs.
		/// </summary>
		/// <param name="keyTipAccessText">The accessed text.</param>
		/// <returns>
		/// True if the element handled the <see cref="M:KeyTipAccessed(String)"/>; otherwise false.
		/// </returns>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {

			if (this.DialogLauncherKeyTipAccessText == keyTipAccessText) {
				// Raise a click event on the dialog launcher button
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.KeyTip));
				return true;
			}

			this.IsPopupOpen = true;
			return false;
		}

		/// <summary>
		/// Handles the MouseLeftButtonDown routed event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			bool isMouseDownOutsideOpenPopup = this.flagHelper.GetFlag(ControlFlags.IsMouseDownOutsideOpenPopup);
			if (isMouseDownOutsideOpenPopup)
				this.flagHelper.SetFlag(ControlFlags.IsMouseDownOutsideOpenPopup, false);

			if ((!e.Handled) && (this.VariantSize == VariantSize.Collapsed) && (this.IsMouseOver)) {
				e.Handled = true;

				// Toggle the popup unless it was open and the press fell outside the group
				if (!isMouseDownOutsideOpenPopup) {
					this.flagHelper.SetFlag(ControlFlags.CanClosePopupOnMouseUp, true);
					this.IsPopupOpen = !this.IsPopupOpen;
				}
				return;
			}
			base.OnMouseLeftButtonDown(e);
		}

		/// <summary>
		/// Raises the <see cref="E:PopupClosed"/> routed event.
		/// </summary>
		protected virtual void OnPopupClosed() => this.RaiseEvent(new RoutedEventArgs(Group.PopupClosedEvent, this));

		/// <summary>
		/// Raises the <see cref="E:PopupOpened"/> routed event.
		/// </summary>
		protected virtual void OnPopupOpened() => this.RaiseEvent(new RoutedEventArgs(Group.PopupOpenedEvent, this));

		/// <summary>
		/// Raises the <see cref="E:PopupOpening"/> routed event.
		/// </summary>
		/// <returns>True to cancel the event; otherwise false.</returns>
		protected virtual bool OnPopupOpening() {
			CancelRoutedEventArgs e = new CancelRoutedEventArgs(Group.PopupOpeningEvent, this);
			this.RaiseEvent(e);
			return !e.Cancel;
		}

		/// <summary>
		/// Handles the PreviewMouseLeftButtonDown event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e) {

			Rect rect = new Rect(new Point(), this.RenderSize);
			bool isMouseOverGroup = rect.Contains(e.GetPosition(this));
			this.flagHelper.SetFlag(ControlFlags.IsMouseDownOutsideOpenPopup, (this.IsPopupOpen) && (!isMouseOverGroup));

			base.OnPreviewMouseLeftButtonDown(e);
		}

		/// <summary>
		/// Handles the PreviewMouseLeftButtonUp event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e) {
			if (this.flagHelper.GetFlag(ControlFlags.CanClosePopupOnMouseUp)) {
				this.flagHelper.SetFlag(ControlFlags.CanClosePopupOnMouseUp, false);
				if ((Mouse.DirectlyOver == null) ||
					(Mouse.DirectlyOver.GetType().Name == "Popup")) {
					e.Handled = true;
				}
			}

			base.OnPreviewMouseLeftButtonUp(e);
		}

		/// <summary>
		/// Responds to the ScreenTipOpening routed event before the visuals for the ScreenTip are populated.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected override void OnScreenTipOpening(RoutedEventArgs e) => e.Handled = true;

		/// <summary>
		/// Gets the collection used to generate the content.
		/// </summary>
		public GroupVariantCollection Variants => this.groupVariants;
	}
}
