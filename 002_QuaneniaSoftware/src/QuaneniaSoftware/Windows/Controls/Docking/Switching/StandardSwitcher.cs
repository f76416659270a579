using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using QuaneniaSoftware.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Docking.Switching
{
	/// <summary>Represents a switcher that matches the functionality in the VisualStudio.NET 7 environment.</summary>
	[TemplatePart(Name = "PART_Documents", Type = typeof(SwitcherGridListBox))]
	[TemplatePart(Name = "PART_Preview", Type = typeof(Border))]
	[TemplatePart(Name = "PART_ToolWindows", Type = typeof(SwitcherGridListBox))]
	public class StandardSwitcher : Switcher
	{
		private const string partNameDocuments = "PART_Documents";
		private const string partNamePreview = "PART_Preview";
		private const string partNameToolWindows = "PART_ToolWindows";

		/// <summary>Identifies the <see cref="MaxDocumentsColumns"/> dependency property.</summary>
		public static readonly DependencyProperty MaxDocumentsColumnsProperty;

		private static ValidateValueCallback MaxDocumentsColumnsProperty_ValidateValueCallback;

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static StandardSwitcher()
		{
			MaxDocumentsColumnsProperty = DependencyProperty.Register(
				"MaxDocumentsColumns",
				typeof(int),
				typeof(StandardSwitcher),
				new FrameworkPropertyMetadata(2),
				MaxDocumentsColumnsProperty_ValidateValueCallback ?? (MaxDocumentsColumnsProperty_ValidateValueCallback = new ValidateValueCallback(MaxDocumentsColumnsProperty_ValidateValue)));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(StandardSwitcher), new FrameworkPropertyMetadata(typeof(StandardSwitcher)));
		}

		private void UpdatePreview()
		{
			// Lookup the border where we'll draw the preview
			Border previewBorder = this.GetTemplateChild(partNamePreview) as Border;
			if (previewBorder == null)
			{
				// No border available
				return;
			}

			// Determine the panel to use to create the brush
			UIElement panel = null;
			if (SelectedWindow != null)
				panel = SelectedWindow.Content as UIElement;
			if (panel == null)
			{
				// Create a fake rectangle
				panel = new Rectangle()
				{
					Width = 200,
					Height = 200,
					Fill = Brushes.White
				};
			}

			// Determine the size of the preview
			Size size = new Size();
			if (SelectedWindow != null)
				size = DockingLayoutHelper.GetDockedWindowSize(SelectedWindow);
			else
				size = new Size(200, 200);

			panel.UpdateLayout();

			// Create a new visual brush
			VisualBrush visualBrush = new VisualBrush(panel);
			visualBrush.Viewbox = new Rect(new Point(), size);
			visualBrush.ViewboxUnits = BrushMappingMode.Absolute;
			visualBrush.Viewport = new Rect(new Point(), size);
			visualBrush.ViewportUnits = BrushMappingMode.Absolute;

			// Determine if the window is a tool window
			ToolWindow toolWindow = SelectedWindow as ToolWindow;
			if ((toolWindow != null) && (toolWindow.State != DockingWindowState.Document))
			{
				// Create a fake border
				Border toolWindowFramePanel = new Border()
				{
					Width = size.Width,
					Height = size.Height,
					Background = visualBrush
				};

				// Create a tool window
				ToolWindow toolWindowFrame = new ToolWindow();
				toolWindowFrame.Title = toolWindow.Title;
				toolWindowFrame.CanAutoHide = toolWindow.CanAutoHideResolved;
				toolWindowFrame.CanClose = toolWindow.CanCloseResolved;
				toolWindowFrame.HasOptions = toolWindow.HasOptionsResolved;
				toolWindowFrame.Content = toolWindowFramePanel;

				// Put in a container so it's a parent
				ToolWindowContainer toolWindowFrameContainer = new ToolWindowContainer();
				toolWindowFrameContainer.Items.Add(toolWindowFrame);

				// Measure the container
				toolWindowFrameContainer.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				size = toolWindowFrameContainer.DesiredSize;
				toolWindowFrameContainer.Arrange(new Rect(new Point(0, 0), size));
				toolWindowFrameContainer.UpdateLayout();

				// Create a new visual brush
				visualBrush = new VisualBrush(toolWindowFrameContainer);
				visualBrush.Viewbox = new Rect(new Point(), size);
				visualBrush.ViewboxUnits = BrushMappingMode.Absolute;
				visualBrush.Viewport = new Rect(new Point(), size);
				visualBrush.ViewportUnits = BrushMappingMode.Absolute;
			}

			// Apply to the border
			previewBorder.Width = size.Width;
			previewBorder.Height = size.Height;
			previewBorder.Background = visualBrush;
		}

		/// <summary>Gets or sets the maximum number of columns for the Documents grid.</summary>
		/// <value>
		/// The maximum number of columns for the Documents grid. The default value is 2.
		/// </value>
		public int MaxDocumentsColumns
		{
			get { return (int)GetValue(MaxDocumentsColumnsProperty); }
			set { SetValue(MaxDocumentsColumnsProperty, value); }
		}
			
		/// <summary>Raises the <see cref="OnKeyDown"/> event.</summary>
		/// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Get a reference to the tool windows
			SwitcherGridListBox toolWindowsListBox = this.GetTemplateChild(partNameToolWindows) as SwitcherGridListBox;

			// Get a reference to the document windows
			SwitcherGridListBox documentsListBox = this.GetTemplateChild(partNameDocuments) as SwitcherGridListBox;

			// Make sure all are available
			if ((toolWindowsListBox == null) || (documentsListBox == null))
				return;

			// Determine the current list
			SwitcherGridListBox currentListBox;
			if (toolWindowsListBox.SelectedIndex != -1)
				currentListBox = toolWindowsListBox;
			else
				currentListBox = documentsListBox;

			// Determine the list to switch to, staying in the current list if the other one is empty
			SwitcherGridListBox otherListBox;
			if (currentListBox == toolWindowsListBox)
				otherListBox = documentsListBox;
			else
				otherListBox = toolWindowsListBox;
			if (otherListBox.Items.Count == 0)
				otherListBox = currentListBox;

			switch (e.Key)
			{
				case Key.Left:
				{
					Point position = currentListBox.GetSelectedCellPosition();
					if (position != new Point(-1, -1))
					{
						// Move left, if not switching lists
						if (position.X > 0)
							currentListBox.SelectCell((int)position.X - 1, (int)position.Y);
						else
							otherListBox.SelectCell(int.MaxValue, (int)position.Y);
					}
					break;
				}
				case Key.Up:
					// Select previous, if not switching lists
					if (!currentListBox.SelectPrevious())
						otherListBox.SelectLast();
					break;
				case Key.Right:
				{
					Point position = currentListBox.GetSelectedCellPosition();
					if (position != new Point(-1, -1))
					{
						// Move right, if not switching lists
						if (position.X < currentListBox.Columns - 1)
							currentListBox.SelectCell((int)position.X + 1, (int)position.Y);
						else
							otherListBox.SelectCell(0, (int)position.Y);
					}
					break;
				}
				case Key.Down:
					// Select next, if not switching lists
					if (!currentListBox.SelectNext())
						otherListBox.SelectFirst();
					break;
			}

			if (e.Handled)
				return;

			base.OnKeyDown(e);
		}

		/// <summary>Called when the value of the <see cref="Switcher.SelectedWindow" /> property changes.</summary>
		/// <param name="oldValue">The <see cref="DockingWindow" /> that was previously selected.</param>
		/// <param name="newValue">The new <see cref="DockingWindow" /> that is selected.</param>
		protected override void OnSelectedWindowChanged(DockingWindow oldValue, DockingWindow newValue)
		{
			// Update the preview
			UpdatePreview();
		}

		private static bool MaxDocumentsColumnsProperty_ValidateValue(object value)
		{
			return ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 1);
		}
	}

}
