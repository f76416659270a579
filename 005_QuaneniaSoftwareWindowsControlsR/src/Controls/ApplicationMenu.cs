namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	using System;
	using System.Collections;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Interop;
	using System.Windows.Media;
	using System.Windows.Shapes;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;

	/// <summary>
	/// Represents an application menu.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	[TemplatePart(Name = "PART_AdditionalContent", Type = typeof(ContentPresenter))]
	[TemplatePart(Name = "PART_ApplicationButton", Type = typeof(Rectangle))]
	public class ApplicationMenu : ItemsControlBase
	{
		private const string PART_AdditionalContent = "PART_AdditionalContent";
		private const string PART_ApplicationButton = "PART_ApplicationButton";

		/// <summary>
		/// Identifies the <see cref="AdditionalContent"/> dependency property.
		/// </summary>
		/// <remarks>The additional content is displayed in the shorty area, at the top right portion of the menu popup.</remarks>
		public static readonly DependencyProperty AdditionalContentProperty = DependencyProperty.Register("AdditionalContent", typeof(object), typeof(ApplicationMenu), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="CornerRadius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(double), typeof(ApplicationMenu), new FrameworkPropertyMetadata(2.0));

		private RibbonControlCollection<UIElement> footerButtonsCollection;
		private WeakReference applicationButtonWeakReference;

		/// <summary>
		/// Initializes static members of the <see cref="ApplicationMenu"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ApplicationMenu()
		{
			Control.IsTabStopProperty.OverrideMetadata(typeof(ApplicationMenu), new FrameworkPropertyMetadata(false));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ApplicationMenu), new FrameworkPropertyMetadata(typeof(ApplicationMenu)));
			ItemsControlBase.KeyTipAccessTextProperty.OverrideMetadata(typeof(ApplicationMenu), new FrameworkPropertyMetadata("AM", null, new CoerceValueCallback(UI.KeyTipService.CoerceKeyTipAccessTextCallback)));
			UI.KeyTipService.IsKeyTipScopeProperty.OverrideMetadata(typeof(ApplicationMenu), new FrameworkPropertyMetadata(true));
			UIElement.FocusableProperty.OverrideMetadata(typeof(ApplicationMenu), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ApplicationMenu"/> class.
		/// </summary>
		public ApplicationMenu()
		{
			if (BrowserInteropHelper.IsBrowserHosted) this.CornerRadius = 0;
		}

		/// <summary>
		/// Gets the <see cref="ContentPresenter"/> that contains the <see cref="AdditionalContent"/> property.
		/// </summary>
		/// <value>A <see cref="ContentPresenter"/> or <c>null</c>.</value>
		internal ContentPresenter AdditionalContentControl
		{
			get
			{
				return this.GetTemplateChild(PART_AdditionalContent) as ContentPresenter;
			}
		}

		/// <summary>
		/// Gets a reference to the template-defined application button <see cref="Rectangle"/> element.
		/// </summary>
		/// <value>The application button <see cref="Rectangle"/> element.</value>
		private Rectangle ApplicationButton
		{
			get { return this.GetTemplateChild(PART_ApplicationButton) as Rectangle; }
		}

		/// <summary>
		/// Returns the bounds of the encapsulated element.
		/// </summary>
		/// <param name="visual">The <see cref="Visual"/> that represents the coordinate system of the returned bounds.</param>
		/// <returns>The bounds of the encapsulated element.</returns>
		internal Rect GetElementBounds(UIElement visual)
		{
			ContentPresenter additionalContentControl = this.AdditionalContentControl;
			if (additionalContentControl != null)
			{
				Rect result = new Rect(new Point(0, 0), additionalContentControl.RenderSize);
				result = new Rect(result.Left - 1, result.Top + 1, result.Width + 1, result.Height - 1);
				GeneralTransform transform = additionalContentControl.TransformToVisual(visual);
				return transform.TransformBounds(result);
			}
			else
				return Rect.Empty;
		}

		/// <summary>
		/// Initializes the transient application menu with the <see cref="ApplicationButton"/>.
		/// </summary>
		/// <param name="element">The <see cref="ApplicationButton"/> element.</param>
		internal void Initialize(ApplicationButton element)
		{
			this.ApplyTemplate();

			if (this.ApplicationButton != null)
			{
				this.ApplicationButton.Fill = new VisualBrush(element);
				this.applicationButtonWeakReference = new WeakReference(element);

				Point elementScreenPoint = new Point(), menuScreenPoint = new Point();
				if (!BrowserInteropHelper.IsBrowserHosted)
				{
					try
					{
						elementScreenPoint = element.PointToScreen(new Point(0, 0));
						menuScreenPoint = this.PointToScreen(new Point(0, -26));
					}
					catch (InvalidOperationException)
					{
					}
				}

				if (elementScreenPoint.Y == menuScreenPoint.Y)
					this.ApplicationButton.Visibility = Visibility.Visible;
				else
					this.ApplicationButton.Visibility = Visibility.Collapsed;

				if (this.ApplicationButton.Visibility != Visibility.Visible)
					return;

				this.ApplicationButton.RenderTransform = new TranslateTransform((elementScreenPoint.X - menuScreenPoint.X), -26);
			}
		}

		/// <summary>
		/// Gets or sets the content of the <see cref="ApplicationMenu"/> displayed in the shorty area at the top right portion of the menu popup.
		/// </summary>
		public object AdditionalContent
		{
			get { return this.GetValue(ApplicationMenu.AdditionalContentProperty); }
			set { this.SetValue(ApplicationMenu.AdditionalContentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the corner radius of the menu.
		/// </summary>
		/// <value>
		/// The corner radius of the menu. The default is 2.0.
		/// </value>
		public double CornerRadius
		{
			get { return (double)this.GetValue(ApplicationMenu.CornerRadiusProperty); }
			set { this.SetValue(ApplicationMenu.CornerRadiusProperty, value); }
		}

		/// <summary>
		/// Gets the custom content displayed in a location above the taskbar buttons.
		/// </summary>
		/// <value>The custom content displayed in a location above the taskbar buttons.</value>
		public RibbonControlCollection<UIElement> FooterButtons
		{
			get
			{
				if (this.footerButtonsCollection == null)
					this.footerButtonsCollection = new RibbonControlCollection<UIElement>(this, ControlContext.ApplicationMenuFooterButton, VariantSize.Medium);
				return this.footerButtonsCollection;
			}
		}

		/// <summary>
		/// Raises the <see cref="UIElement.MouseLeftButtonDown"/> routed event.
		/// </summary>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);

			if (this.ApplicationButton != null)
			{
				if (this.ApplicationButton.Visibility != Visibility.Visible)
					return;
				if (this.ApplicationButton.IsMouseOver)
				{
					if (this.applicationButtonWeakReference != null)
					{
						if (this.applicationButtonWeakReference.IsAlive)
							((ApplicationButton)this.applicationButtonWeakReference.Target).OpenAndCloseMenu(e, true);
					}
				}
			}
		}

		/// <summary>
		/// Runs additional validation for items being added.
		/// </summary>
		/// <param name="items">A collection of items.</param>
		/// <exception cref="ArgumentException">An item in <paramref name="items"/> is not allowed.</exception>
		protected override void OnValidateItems(IList items)
		{
			// Only allow certain types of objects to be stored in the items collection
			Type[] validTypes = new Type[] { typeof(ApplicationMenu), typeof(ButtonGroup), typeof(ContextualTabGroup), typeof(Group), typeof(Menu), typeof(Ribbon), typeof(RowPanel), typeof(StackPanel), typeof(Tab) };

			foreach (object item in items)
			{
				if (Array.IndexOf(validTypes, item.GetType()) == -1)
					throw new ArgumentException(QuaneniaSoftware.Windows.Controls.Ribbon.Resources.GetString("Ribbon_Frame_CanContainFrameGroupsAndTabs", "ApplicationMenu"));
			}
		}
	}
}
