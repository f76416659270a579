using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives
{

	/// <summary>
	/// Represents a base <see cref="System.Windows.Controls.Control"/> that displays gallery items.
	/// </summary>
	public abstract class GalleryBase : ItemsControlBase
	{
		private object commandParameter;
		
		/// <summary>
		/// Identifies the <see cref="ActiveItemChanged"/> routed event.
		/// </summary>
		public static readonly RoutedEvent ActiveItemChangedEvent = RibbonControlService.ActiveItemChangedEvent.AddOwner(typeof(GalleryBase));
		/// <summary>
		/// Identifies the <see cref="ItemClick"/> routed event.
		/// </summary>
		public static readonly RoutedEvent ItemClickEvent = RibbonControlService.ItemClickEvent.AddOwner(typeof(GalleryBase));
		/// <summary>
		/// Identifies the <see cref="SelectedItemChanged"/> routed event.
		/// </summary>
		public static readonly RoutedEvent SelectedItemChangedEvent = EventManager.RegisterRoutedEvent("SelectedItemChanged", RoutingStrategy.Bubble, typeof(EventHandler<ObjectPropertyChangedRoutedEventArgs>), typeof(GalleryBase));
		
		/// <summary>
		/// Identifies the <see cref="ItemSize"/> read-only dependency property.
		/// </summary>
		private static readonly DependencyPropertyKey ItemSizePropertyKey = DependencyProperty.RegisterReadOnly("ItemSize", typeof(Size), typeof(GalleryBase), new FrameworkPropertyMetadata(Size.Empty));
		/// <summary>
		/// Identifies the <see cref="ActiveItem"/> read-only dependency property.
		/// </summary>
		private static readonly DependencyPropertyKey ActiveItemPropertyKey = DependencyProperty.RegisterReadOnly("ActiveItem", typeof(object), typeof(GalleryBase), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnActiveItemChangedInternal)));
		/// <summary>
		/// Identifies the <see cref="ActiveItem"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ActiveItemProperty = ActiveItemPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="IsPreviewEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPreviewEnabledProperty = DependencyProperty.Register("IsPreviewEnabled", typeof(bool), typeof(GalleryBase), new FrameworkPropertyMetadata(false));
		/// <summary>
		/// Identifies the <see cref="IsSelectionHighlightVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectionHighlightVisibleProperty = DependencyProperty.Register("IsSelectionHighlightVisible", typeof(bool), typeof(GalleryBase), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnIsSelectionHighlightVisibleChanged)));
		/// <summary>
		/// Identifies the <see cref="ItemSize"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ItemSizeProperty = ItemSizePropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="SelectedItem"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(GalleryBase), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnSelectedItemChanged)));
		/// <summary>
		/// Identifies the <see cref="ZoomedInItemTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ZoomedInItemTemplateProperty = DependencyProperty.Register("ZoomedInItemTemplate", typeof(DataTemplate), typeof(GalleryBase), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnZoomedInItemTemplateChanged)));
		/// <summary>
		/// Identifies the <see cref="ZoomedInItemTemplateSelector"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ZoomedInItemTemplateSelectorProperty = DependencyProperty.Register("ZoomedInItemTemplateSelector", typeof(DataTemplateSelector), typeof(GalleryBase), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnZoomedInItemTemplateSelectorChanged)));
		
		/// <summary>
		/// Initializes static members of the <see cref="GalleryBase"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static GalleryBase()
		{

			// Override IsTabStop and Focusable properties since GalleryControl itself is not focusable.  To prevent
			//   super-focus-aura from happening in FocusVisualStyle, we override the Focusable property.
			IsTabStopProperty.OverrideMetadata(typeof(GalleryBase), new FrameworkPropertyMetadata(false));
			FocusableProperty.OverrideMetadata(typeof(GalleryBase), new FrameworkPropertyMetadata(false));
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GalleryBase"/> class.
		/// </summary>
		protected GalleryBase()
		{

			// Form and monitor item container generation
			ItemContainerGenerator.StatusChanged += new EventHandler(this.ItemContainerGenerator_StatusChanged);
		}
		
		private static bool AreResultsEqual(object dataItem, object value)
		{
			if (dataItem is SolidColorBrush && value is SolidColorBrush)
				return
					((SolidColorBrush)dataItem).Color == ((SolidColorBrush)value).Color &&
					((SolidColorBrush)dataItem).Opacity == ((SolidColorBrush)value).Opacity;
			return dataItem.Equals(value);
		}
		
		/// <summary>
		/// Occurs when the <see cref="ActiveItem"/> property is changed.
		/// </summary>
		[Description("Occurs when the ActiveItem property is changed.")]
		public event EventHandler<ObjectPropertyChangedRoutedEventArgs> ActiveItemChanged { add { AddHandler(ActiveItemChangedEvent, value); } remove { RemoveHandler(ActiveItemChangedEvent, value); } }
		
		/// <summary>
		/// Occurs after a click event occurs on an item in the control.
		/// </summary>
		[Description("Occurs after a click event occurs on an item in the control.")]
		public event EventHandler<ObjectItemRoutedEventArgs> ItemClick { add { AddHandler(ItemClickEvent, value); } remove { RemoveHandler(ItemClickEvent, value); } }
		
		/// <summary>
		/// Occurs when the <see cref="SelectedItem"/> property is changed.
		/// </summary>
		[Description("Occurs when the SelectedItem property is changed.")]
		public event EventHandler<ObjectPropertyChangedRoutedEventArgs> SelectedItemChanged { add { AddHandler(SelectedItemChangedEvent, value); } remove { RemoveHandler(SelectedItemChangedEvent, value); } }
		
		/// <summary>
		/// Gets a value indicating whether zooming in is supported.
		/// </summary>
		/// <value>
		/// <c>true</c> if zooming in is supported; otherwise <c>false</c>.
		/// </value>
		internal bool CanZoomIn { get { return (ZoomedInItemTemplate != null || ZoomedInItemTemplateSelector != null); } }
		
		/// <summary>
		/// Cancels the current preview state of the item at the specified location, if it is applicable.
		/// </summary>
		internal void CancelPreview()
		{
			if (this.ActiveItem != null)
				this.HandleClick(ValueCommandParameterAction.CancelPreview, ExecuteReason.Unknown);
		}

		/// <summary>
		/// Commits the item at the specified location if it is applicable.
		/// </summary>
		/// <param name="item">The <see cref="GalleryItem"/> to commit.</param>
		/// <param name="reason">The reason the method is being called.</param>
		internal void CommitChanges(GalleryItem item, ExecuteReason reason)
		{
			this.SelectedItem = item.DataContext;
			this.HandleClick(ValueCommandParameterAction.Commit, reason);
			this.OnItemClick(new ObjectItemRoutedEventArgs(item.DataContext));
		}
		
		/// <summary>
		/// Prepares the item at the specified location if it is applicable.
		/// </summary>
		/// <param name="item">The <see cref="GalleryItem"/> to prepare.</param>
		internal void PrepareItem(GalleryItem item)
		{
			if (this.ActiveItem != item.DataContext)
			{
				this.ActiveItem = item.DataContext;
				this.HandleClick(ValueCommandParameterAction.Preview, ExecuteReason.Mouse);
			}
		}

		/// <summary>
		/// Gets the value of the <see cref="ActiveItem"/> property.
		/// </summary>
		/// <value>The object that identifies which item is the "active item" (for previewing purposes).</value>
		public object ActiveItem { get { return this.GetValue(ActiveItemProperty); } private set { this.SetValue(ActiveItemPropertyKey, value); } }
		
		/// <summary>
		/// Coerces the value of the command parameter.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> on which to coerce the value.</param>
		/// <param name="value">The value.</param>
		/// <returns>The coerced value.  When no value is set and a command is present, a shared <see cref="ObjectValueCommandParameter"/> is returned; otherwise <paramref name="value"/>.</returns>
		protected override object CoerceCommandParameter(DependencyObject obj, object value)
		{
			if ((value == null) && (this.Command != null))
			{
				if (this.commandParameter == null)
					this.commandParameter = new ObjectValueCommandParameter();
				return this.commandParameter;
			}
			return value;
		}
		
		/// <summary>
		/// Extracts the data item backing the specified item container.
		/// </summary>
		/// <param name="itemContainer">The item container to extract a data item from.</param>
		/// <returns>
		/// An object representing the data item backing the specified item container.
		/// </returns>
		protected virtual object ExtractDataItem(object itemContainer)
		{
			GalleryItem galleryItem = itemContainer as GalleryItem;
			if (galleryItem != null)
				if (galleryItem.Content != null)
					return galleryItem.Content;
			return itemContainer;
		}

		/// <summary>
		/// Creates or identifies the element that is used to display the specified item.
		/// </summary>
		/// <returns>
		/// The element that is used to display the specified item.
		/// </returns>
		protected override DependencyObject GetContainerForItemOverride()
		{
			return new GalleryItem();
		}

		/// <summary>
		/// Determines if the specified item is (or is eligible to be) its own item container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns>
		/// true if the <paramref name="item"/> is (or is eligible to be) its own 
		/// item container; otherwise, false.
		/// </returns>
		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is GalleryItem;
		}

		/// <summary>
		/// Gets or sets a value indicating whether previewing is enabled.
		/// </summary>
		/// <value>
		/// <c>true</c> if previewing is enabled; otherwise <c>false</c>.
		/// </value>
		public bool IsPreviewEnabled
		{
			get { return (bool)this.GetValue(GalleryBase.IsPreviewEnabledProperty); }
			set { this.SetValue(GalleryBase.IsPreviewEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the selection highlighting is visible.
		/// </summary>
		/// <value>
		/// <c>true</c> if the selection highlighting is visible; otherwise <c>false</c>.
		/// </value>
		public bool IsSelectionHighlightVisible
		{
			get { return (bool)this.GetValue(GalleryBase.IsSelectionHighlightVisibleProperty); }
			set { this.SetValue(GalleryBase.IsSelectionHighlightVisibleProperty, value); }
		}
		
		/// <summary>
		/// Gets a value indicating the size at which an item should be rendered.
		/// </summary>
		/// <value>The size at which an item should be rendered.</value>
		/// <remarks>
		/// If the <see cref="ItemSize"/> property is empty, the default logic should be used
		/// to determine the item size.
		/// </remarks>
		public Size ItemSize
		{
			get { return (Size)this.GetValue(ItemSizeProperty); }
			internal set { this.SetValue(ItemSizePropertyKey, value); }
		}
		
		/// <summary>
		/// Called when the <see cref="ActiveItem"/> property has changed.
		/// </summary>
		/// <param name="oldActiveItem">The old value of the property.</param>
		/// <param name="newActiveItem">The new value of the property.</param>
		protected virtual void OnActiveItemChanged(object oldActiveItem, object newActiveItem)
		{
			ObjectPropertyChangedRoutedEventArgs e = new ObjectPropertyChangedRoutedEventArgs(ActiveItemChangedEvent, oldActiveItem, newActiveItem);
			e.Source = this;
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Called when a click event directed at an item occurs.
		/// </summary>
		/// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> that contains the event data.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e)
		{
			this.HandlePreview(ValueCommandParameterAction.Commit);
			base.OnClick(e);
			if (this.IsKeyboardFocusWithin)
				Ribbon.ForceKeyboardFocusInRibbon(this);
		}

		/// <summary>
		/// Called when an event occurs on an item in the control.
		/// </summary>
		/// <param name="e">The <see cref="ObjectItemRoutedEventArgs"/> instance containing the event data.</param>
		protected virtual void OnItemClick(ObjectItemRoutedEventArgs e)
		{
			e.RoutedEvent = GalleryBase.ItemClickEvent;
			e.Source = this;
			this.RaiseEvent(e);
		}
		
		/// <summary>
		/// Called when the mouse leaves the element in the visual tree.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(MouseEventArgs e)
		{
			base.OnMouseLeave(e);
			
			// Cancel preview if hidden or outside the control
			Rect popupRect = new Rect(new Point(0, 0), this.RenderSize);
			if ((! this.IsVisible) || (! popupRect.Contains(e.GetPosition(this))))
				this.CancelPreview();
		}

		/// <summary>
		/// Called when the <see cref="SelectedItem"/> property has changed.
		/// </summary>
		/// <param name="oldSelectedItem">The old value of the property.</param>
		/// <param name="newSelectedItem">The new value of the property.</param>
		protected virtual void OnSelectedItemChanged(object oldSelectedItem, object newSelectedItem)
		{
			ObjectPropertyChangedRoutedEventArgs e = new ObjectPropertyChangedRoutedEventArgs(GalleryBase.SelectedItemChangedEvent, oldSelectedItem, newSelectedItem);
			e.Source = this;
			this.RaiseEvent(e);
		}
		
		/// <summary>
		/// Prepares the specified element to display the specified item.
		/// </summary>
		/// <param name="element">Element used to display the specified item.</param>
		/// <param name="item">Specified item.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			base.PrepareContainerForItemOverride(element, item);
			GalleryItem galleryItem = element as GalleryItem;
			if (galleryItem != null)
			{
				galleryItem.CanZoomIn = this.CanZoomIn;

				// If the item is an element other than the container itself
				DependencyObject sourceElement = item as DependencyObject;
				if ((sourceElement != null) && (element != item))
				{
					// Set the screen tip properties
					ScreenTipService.SetScreenTipDescription(galleryItem, ScreenTipService.GetScreenTipDescription(sourceElement));
					ScreenTipService.SetScreenTipFooter(galleryItem, ScreenTipService.GetScreenTipFooter(sourceElement));
					ScreenTipService.SetScreenTipHeader(galleryItem, ScreenTipService.GetScreenTipHeader(sourceElement));
					ScreenTipService.SetScreenTipHelpUri(galleryItem, ScreenTipService.GetScreenTipHelpUri(sourceElement));
					ScreenTipService.SetScreenTipImageSource(galleryItem, ScreenTipService.GetScreenTipImageSource(sourceElement));
					ScreenTipService.SetScreenTipIsEnabled(galleryItem, ScreenTipService.GetScreenTipIsEnabled(sourceElement));
				}
			}
		}

		/// <summary>
		/// Gets or sets the selected item.
		/// </summary>
		/// <value>The selected item.</value>
		public object SelectedItem { get { return this.GetValue(SelectedItemProperty); } set { this.SetValue(SelectedItemProperty, value); } }

		/// <summary>
		/// Updates whether the control can execute.
		/// </summary>
		protected override void UpdateCanExecute()
		{
			
			// Update IsEnabled
			if (this.Command != null)
				this.IsEnabled = RibbonCommand.InternalCanExecute(this);
			
			// Leave the selection alone while the keyboard focus is within
			if (this.IsKeyboardFocusWithin)
				return;

			IValueCommandParameter commandParameter = CommandParameter as IValueCommandParameter;
			if ((commandParameter == null) || (!commandParameter.Handled))
				return;

			if (commandParameter.UpdatedValue != null)
			{
				// Find a matching item to select
				foreach (object item in this.Items)
				{
					if (AreResultsEqual(this.ExtractDataItem(item), commandParameter.UpdatedValue))
					{
						this.SelectedItem = item;
						break;
					}
				}
			}
			else
				// Deselect all items
				this.SelectedItem = null;
			commandParameter.Handled = false;
		}

		/// <summary>
		/// Gets or sets the value of the <see cref="ZoomedInItemTemplate"/> property.
		/// </summary>
		/// <value>The zoomed in item data template.</value>
		public DataTemplate ZoomedInItemTemplate { get { return (DataTemplate)this.GetValue(ZoomedInItemTemplateProperty); } set { this.SetValue(ZoomedInItemTemplateProperty, value); } }
		
		/// <summary>
		/// Gets or sets the value of the <see cref="ZoomedInItemTemplateSelector"/> property.
		/// </summary>
		/// <value>The zoomed in item template selector.</value>
		public DataTemplateSelector ZoomedInItemTemplateSelector { get { return (DataTemplateSelector)this.GetValue(ZoomedInItemTemplateSelectorProperty); } set { this.SetValue(ZoomedInItemTemplateSelectorProperty, value); } }

		/// <summary>
		/// Handles the ActiveItem dependency property changed event.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> the property changed on.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnActiveItemChangedInternal(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GalleryBase)d).OnActiveItemChanged(e.OldValue, e.NewValue);
		}
		
		/// <summary>
		/// Handles the IsSelectionHighlightVisible dependency property changed event.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> the property changed on.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnIsSelectionHighlightVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{

			// Get the selected item's container or return
			GalleryItem galleryItem = ((GalleryBase)d).SelectedItem is DependencyObject ? ((GalleryBase)d).ItemContainerGenerator.ContainerFromItem(((GalleryBase)d).SelectedItem) as GalleryItem : null;
			if (galleryItem == null)
				return;

			if (true.Equals(e.NewValue))
				galleryItem.IsSelected = true;
			else
				galleryItem.IsSelected = false;
		}

		/// <summary>
		/// Handles the <see cref="ItemContainerGenerator.StatusChanged"/> event, which occurs when the generation status of the associated item container generator is changed.
		/// </summary>
		/// <param name="sender">The object that is sending the notification.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
		{
			
			// Only process when we are fully generated
			if (this.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
				return;
			
			// Mark the selected item's container as selected
			if (this.IsSelectionHighlightVisible)
				if (this.SelectedItem != null)
				{
					GalleryItem galleryItem = this.ItemContainerGenerator.ContainerFromItem(this.SelectedItem) as GalleryItem;
					if (galleryItem != null)
						galleryItem.IsSelected = true;
				}
		}
		
		/// <summary>
		/// Handles the SelectedItemChanged event of this control.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> the property changed on.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			GalleryBase GalleryBase = (GalleryBase)d;

			if (GalleryBase.IsSelectionHighlightVisible)
			{
				// Mark the old item as deselected
				if (e.OldValue != null)
				{
					GalleryItem oldGalleryItem = GalleryBase.ItemContainerGenerator.ContainerFromItem(e.OldValue) as GalleryItem;
					if (oldGalleryItem != null)
						oldGalleryItem.IsSelected = false;
				}

				// Mark the new item as selected
				if (e.NewValue != null)
				{
					GalleryItem newGalleryItem = GalleryBase.ItemContainerGenerator.ContainerFromItem(e.NewValue) as GalleryItem;
					if (newGalleryItem != null)
						newGalleryItem.IsSelected = true;
				}
			}

			GalleryBase.OnSelectedItemChanged(e.OldValue, e.NewValue);
			
			// Update the active item to the selected item
			GalleryBase.ActiveItem = GalleryBase.SelectedItem;
		}

		/// <summary>
		/// Handles the ZoomedInItemTemplateProperty dependency property changed event.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> the property changed on.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnZoomedInItemTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			
			// Update items
			foreach (object itemContainer in ((GalleryBase)d).Items)
			{
				GalleryItem galleryItem = itemContainer as GalleryItem;
				if (galleryItem == null)
					galleryItem = ((GalleryBase)d).ItemContainerGenerator.ContainerFromItem(itemContainer) as GalleryItem;
				if (galleryItem != null)
					galleryItem.CanZoomIn = ((GalleryBase)d).CanZoomIn;
			}
		}

		/// <summary>
		/// Handles the ZoomedInItemTemplateSelectorProperty dependency property changed event.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> the property changed on.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnZoomedInItemTemplateSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			
			// Update items
			foreach (object itemContainer in ((GalleryBase)d).Items)
			{
				GalleryItem galleryItem = itemContainer as GalleryItem;
				if (galleryItem == null)
					galleryItem = ((GalleryBase)d).ItemContainerGenerator.ContainerFromItem(itemContainer) as GalleryItem;
				if (galleryItem != null)
					galleryItem.CanZoomIn = ((GalleryBase)d).CanZoomIn;
			}
		}
		
		/// <summary>
		/// Handles a preview, cancel preview or commit action on the gallery.
		/// </summary>
		/// <param name="action">The command parameter action.</param>
		/// <param name="reason">The reason for the command execution.</param>
		private void HandleClick(ValueCommandParameterAction action, ExecuteReason reason)
		{
			
			// Update the active item to the selected item unless previewing
			if (action != ValueCommandParameterAction.Preview)
				this.ActiveItem = this.SelectedItem;

			this.HandlePreview(action);
				
			// Raise the click event when an item is committed
			if (action == ValueCommandParameterAction.Commit)
			{
				RaiseClickEvent(new ExecuteRoutedEventArgs(reason));
				return;
			}

			// Execute the command for the preview
			if (this.IsPreviewEnabled)
				RibbonCommand.InternalExecute(this);
		}
		
		/// <summary>
		/// Handles the command parameter for previewing and clicking.
		/// </summary>
		/// <param name="action">The action to handle.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void HandlePreview(ValueCommandParameterAction action)
		{

			// If the value is an IValueCommandParameter, then update the required fields
			IValueCommandParameter commandParameter = this.CommandParameter as IValueCommandParameter;
			if (commandParameter != null)
			{

				// Set the action and the preview value
				commandParameter.Action = action;
				commandParameter.PreviewValue = this.ExtractDataItem(this.ActiveItem);
				
				// Make sure the selected item is up-to-date
				try
				{
					commandParameter.ConversionException = null;
					commandParameter.Value = this.ExtractDataItem(this.SelectedItem);
				}
				catch (Exception ex)
				{
					// If a data conversion error occurs, set the error in the parameter; the value keeps its last one
					commandParameter.ConversionException = ex;
				}
				
				// Update the updated value
				commandParameter.UpdatedValue = commandParameter.Value;
			}
		}
	}
}
