using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Represents the title bar in an <see cref="AeroWizard"/> with opacity.
	/// </summary>
	[TemplatePart(Name = "PART_Icon", Type = typeof(Image))]
	[TemplatePart(Name = "PART_Title", Type = typeof(TextBlock))]
	public class AeroWizardTitleBar : Control
	{
		private DateTime lastMouseTime = DateTime.MinValue;
		private Point lastPosition;
		private const string PART_Icon = "PART_Icon";
		private const string PART_Title = "PART_Title";
		private WindowState lastState;

		/// <summary>
		/// Identifies the Icon dependency property.
		/// </summary>
		public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(AeroWizardTitleBar), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(CoerceIcon)));
		/// <summary>
		/// Identifies the IsGlassActive dependency property.
		/// </summary>
		public static readonly DependencyProperty IsGlassActiveProperty = DependencyProperty.Register("IsGlassActive", typeof(bool), typeof(AeroWizardTitleBar), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnIsGlassActiveChanged)));
		/// <summary>
		/// Identifies the Title dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(AeroWizardTitleBar), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(CoerceTitle)));

		/// <summary>
		/// Initializes the class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AeroWizardTitleBar()
		{
			Control.IsTabStopProperty.OverrideMetadata(typeof(AeroWizardTitleBar), new FrameworkPropertyMetadata(false));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AeroWizardTitleBar), new FrameworkPropertyMetadata(typeof(AeroWizardTitleBar)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(AeroWizardTitleBar), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Coerces the value of the Icon property.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="value">The property value of the provided sender.</param>
		private static object CoerceIcon(DependencyObject sender, object value)
		{
			return value;
		}

		/// <summary>
		/// Coerces the value of the Title property.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="value">The property value of the provided sender.</param>
		private static object CoerceTitle(DependencyObject sender, object value)
		{
			return value;
		}

		/// <summary>
		/// Processes the mouse left button down event.
		/// </summary>
		/// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			if (e.Handled)
				return;
			if (BrowserInteropHelper.IsBrowserHosted)
				return;

			// Perform the default processing
			this.PerformDefaultMouseLeftButtonDown(e);
		}

		/// <summary>
		/// Processes the mouse right button up event.
		/// </summary>
		/// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
		protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseRightButtonUp(e);
			if (e.Handled)
				return;
			if (BrowserInteropHelper.IsBrowserHosted)
				return;

			// Perform the default processing
			this.OnMouseRightButtonUpInternal(e);
		}

		/// <summary>
		/// Processes the change to the RenderSize property.
		/// </summary>
		/// <param name="sizeInfo">Details of the old and new size involved in the change.</param>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);
			if (!BrowserInteropHelper.IsBrowserHosted)
				this.CheckForMaximizeStateChanged();
		}
		
		/// <summary>
		/// Called when the visual parent is changed.
		/// </summary>
		/// <param name="oldParent">The old visual parent element.</param>
		protected override void OnVisualParentChanged(DependencyObject oldParent)
		{
			base.OnVisualParentChanged(oldParent);
			if (!BrowserInteropHelper.IsBrowserHosted)
				this.SetActiveBinding();
		}
		
		/// <summary>
		/// Invoked when the IsGlassActive property is changed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">Contains information about the property change.</param>
		private static void OnIsGlassActiveChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			AeroWizardTitleBar source = (AeroWizardTitleBar)sender;
			if (!BrowserInteropHelper.IsBrowserHosted)
				source.CheckForActiveChanged();
		}
		
		/// <summary>
		/// Performs the default processing for WindowState changes.
		/// </summary>
		private void CheckForMaximizeStateChanged()
		{
			// Get the parent Window, if one exists
			Window window = Window.GetWindow(this);
			if (window == null)
				return;
			
			// See if the state has changed
			if (window.WindowState == lastState)
				return;
			
			// Cache the state
			lastState = window.WindowState;
			
			// Check the active state
			this.CheckForActiveChanged();
		}

		/// <summary>
		/// Updates the title appearance when the glass active state changes.
		/// </summary>
		private void CheckForActiveChanged()
		{
			// Update the title appearance based on whether the glass is active
			TextBlock titleControl = this.TitleControl;
			if (titleControl != null)
			{
				if (this.IsGlassActive)
				{
					// Create a glow effect that makes the text readable
					this.Foreground = (lastState == WindowState.Maximized ? Brushes.White : Brushes.Black);
					OuterGlowBitmapEffect bitmapEffect = new OuterGlowBitmapEffect();
					bitmapEffect.GlowSize = 8;
					bitmapEffect.GlowColor = (lastState == WindowState.Maximized ? Colors.Black : Colors.White);

					titleControl.BitmapEffect = bitmapEffect;
				}
				else
				{
					// Restore defaults
					this.ClearValue(TextBlock.ForegroundProperty);
					titleControl.BitmapEffect = null;
				}
			}
		}

		/// <summary>
		/// Gets or sets the icon that is displayed when a window is minimized on the taskbar.
		/// </summary>
		/// <value>The icon that is displayed when a window is minimized on the taskbar.</value>
		public ImageSource Icon
		{
			get { return (ImageSource)this.GetValue(IconProperty); }
			set { this.SetValue(IconProperty, value); }
		}

		/// <summary>
		/// Gets the icon control within the visual tree.
		/// </summary>
		/// <value>The icon control within the visual tree.</value>
		private Image IconControl
		{
			get { return this.GetTemplateChild(PART_Icon) as Image; }
		}

		/// <summary>
		/// Gets or sets whether the user IsGlassActiveMode should be used.
		/// </summary>
		/// <value>Whether the user IsGlassActiveMode should be used.</value>
		public bool IsGlassActive
		{
			get { return (bool)this.GetValue(IsGlassActiveProperty); }
			set { this.SetValue(IsGlassActiveProperty, value); }
		}

		/// <summary>
		/// Performs the default processing for mouse left button down actions.
		/// </summary>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
		private void PerformDefaultMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			// Get the mouse position
			Point mousePosition = e.GetPosition(this);
			
			// Check variables
			Image iconControl = this.IconControl;
			
			// Check for a window icon click
			if ((iconControl != null) && (iconControl.IsMouseOver))
			{
				// Try to get the parent GlassWindow
				GlassWindow window = Window.GetWindow(this) as GlassWindow;
				if (window != null)
				{
					// Measure the time since the last mouse down
					DateTime now = DateTime.Now;
					TimeSpan timeDifference = now.Subtract(lastMouseTime);

					if (
						// A second click within half a second at the same location closes the window
						(timeDifference.TotalMilliseconds < 500)
						&& (Math.Abs(lastPosition.X - mousePosition.X) <= 2)
						&& (Math.Abs(lastPosition.Y - mousePosition.Y) <= 2)
					)
					{
						if (window.CanClose)
							window.Close();
					}
					else
					{
						// Show the system menu when the icon is clicked
						window.ShowSystemMenu(iconControl);
					}
				}
			}

			// Check for a single click
			else if (e.ClickCount == 1)
			{
				// Try to get the parent GlassWindow
				GlassWindow windowDirect = Window.GetWindow(this) as GlassWindow;

				// When a single click occurs, drag the window
				if (windowDirect != null)
					windowDirect.DragMove();
			}

			// Check for a double-click
			else if (e.ClickCount == 2)
			{
				// See if this is a GlassWindow
				GlassWindow windowGlass = Window.GetWindow(this) as GlassWindow;

				// Allow clicking on the titlebar to toggle maximize state
				if ((windowGlass != null) && (windowGlass.CanToggleMaximizedState))
					windowGlass.ToggleMaximizedState();
			}

			lastPosition = mousePosition;
			lastMouseTime = DateTime.Now;
		}
		
		/// <summary>
		/// Performs the default processing for mouse right button up actions.
		/// </summary>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
		private void OnMouseRightButtonUpInternal(MouseButtonEventArgs e)
		{
			// Get the parent GlassWindow, if one exists
			GlassWindow window = Window.GetWindow(this) as GlassWindow;
			if (window != null)
			{
				// Show the system menu at the coordinates under the mouse
				window.ShowSystemMenu(e.GetPosition(window));
			}
		}

		/// <summary>
		/// Binds properties for minimized ative.
		/// </summary>
		private void SetActiveBinding()
		{
			// Get the containing GlassWindow
			GlassWindow glassWindow = Window.GetWindow(this) as GlassWindow;
			if (glassWindow != null)
			{
				Binding binding = new Binding("IsMinimizeActive");
				binding.Source = glassWindow;
				binding.Mode = BindingMode.OneWay;
				this.SetBinding(IsGlassActiveProperty, binding);
			}
			else
			{
				// Clear
				BindingOperations.ClearBinding(this, IsGlassActiveProperty);
			}
		}

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		/// <value>The title.</value>
		public string Title
		{
			get { return (string)this.GetValue(TitleProperty); }
			set { this.SetValue(TitleProperty, value); }
		}
		
		/// <summary>
		/// Gets the title control within the visual tree.
		/// </summary>
		/// <value>The title control within the visual tree.</value>
		private TextBlock TitleControl
		{
			get { return this.GetTemplateChild(PART_Title) as TextBlock; }
		}
		
	}
}
