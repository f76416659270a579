using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Media;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Media;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI
{
	/// <summary>
	/// Provides services for key tips.
	/// </summary>
	public class KeyTipService
	{

		private Ribbon hostRibbon;
		private IList<UIElement> keyTippedElements;
		private UIElement keyTippedParentElement;
		private string pressedKeyTipAccessText;
		private static KeyTipService currentService;

		/// <summary>
		/// Identifies the CustomKeyTipPlacementCallback attached dependency property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static readonly DependencyProperty CustomKeyTipPlacementCallbackProperty = DependencyProperty.RegisterAttached(
			"CustomKeyTipPlacementCallback", typeof(CustomKeyTipPlacementCallback), typeof(KeyTipService), new FrameworkPropertyMetadata((CustomKeyTipPlacementCallback)null));

		/// <summary>
		/// Identifies the IsKeyTipModeActive attached dependency property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static readonly DependencyProperty IsKeyTipModeActiveProperty = DependencyProperty.RegisterAttached(
			"IsKeyTipModeActive", typeof(bool), typeof(KeyTipService), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the IsKeyTipScope attached dependency property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static readonly DependencyProperty IsKeyTipScopeProperty = DependencyProperty.RegisterAttached(
			"IsKeyTipScope", typeof(bool), typeof(KeyTipService), new FrameworkPropertyMetadata(false));

		private static readonly DependencyProperty keyTipProperty = DependencyProperty.RegisterAttached(
			"KeyTip", typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.KeyTip), typeof(KeyTipService), new FrameworkPropertyMetadata((QuaneniaSoftware.Windows.Controls.Ribbon.Controls.KeyTip)null));

		/// <summary>
		/// Identifies the KeyTipAccessText attached dependency property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static readonly DependencyProperty KeyTipAccessTextProperty = DependencyProperty.RegisterAttached(
			"KeyTipAccessText", typeof(String), typeof(KeyTipService), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(CoerceKeyTipAccessTextCallback)));

		#region Properties

		/// <summary>
		/// Gets a value indicating whether the ribbon is in KeyTip mode.
		/// </summary>
		/// <value>
		/// <c>true</c> if the ribbon is in KeyTip mode; otherwise, <c>false</c>.
		/// </value>
		internal bool IsKeyTipModeActive
		{
			get { return this.hostRibbon != null; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Adds a KeyTip for the specified element.
		/// </summary>
		/// <param name="element">The <see cref="UIElement"/> for which to add a KeyTip.</param>
		private void AddKeyTip(UIElement element)
		{
			// Initialize the text
			string accessText = GetKeyTipAccessText(hostRibbon, element);
			if (accessText == null)
				return;

			AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(element);
			if (adornerLayer == null)
				return;

			// Initialize or update
			QuaneniaSoftware.Windows.Controls.Ribbon.Controls.KeyTip keyTip = GetKeyTip(element);
			if (keyTip == null)
			{
				// Initialize
				keyTip = new QuaneniaSoftware.Windows.Controls.Ribbon.Controls.KeyTip(element, accessText);
				SetKeyTip(element, keyTip);
			}
			else
			{
				// Update
				keyTip.AccessText = accessText;
			}

			// Position and add adorner
			keyTip.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			keyTip.Location = GetKeyTipLocation(keyTip.DesiredSize, element);
			adornerLayer.Add(keyTip);
		}

		/// <summary>
		/// Builds the visible key tips from the pressed keys.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns><c>true</c> if a key tip was accessed; otherwise, <c>false</c>.</returns>
		private bool BuildKeyTips(Key key)
		{
			if (IsKeyTipKey(key))
			{
				string text = key.ToString();

				// Digit keys are named like "D1"
				if (text.Length > 1)
					text = text.Substring(1);

				if (pressedKeyTipAccessText != null)
				{
					// Add the pressed text
					pressedKeyTipAccessText += text;
				}
				else
				{
					pressedKeyTipAccessText = text;
				}
			}

			if ((pressedKeyTipAccessText == null) || (keyTippedElements == null))
				return false;

			// Loop through each keytipped element, checking and updating each one
			List<UIElement> elementsToRemove = new List<UIElement>();
			bool foundMatch = false;
			foreach (UIElement existing in keyTippedElements)
			{
				string accessText = GetKeyTipAccessText(hostRibbon, existing);
				if (accessText == null)
					continue;

				if (accessText == pressedKeyTipAccessText)
				{
					if (!existing.IsEnabled)
						continue;

					// Access the element
					bool exitMode = true;
					IKeyTipTarget target = existing as IKeyTipTarget;
					if (target != null)
					{
						exitMode = target.PerformKeyTipAccess(accessText);
					}
					else
					{
						System.Windows.Controls.Primitives.ButtonBase button = existing as System.Windows.Controls.Primitives.ButtonBase;
						if (button != null)
						{
							target = button.TemplatedParent as IKeyTipTarget;
							if (target != null)
								exitMode = target.PerformKeyTipAccess(accessText);
						}
					}

					if (exitMode)
						HideKeyTips(true);
					else if (GetIsKeyTipScope(existing))
					{
						// Lay out the scope just entered, such as a newly selected tab, so its controls are templated before their key tips are built
						hostRibbon.UpdateLayout();
						ShowKeyTips(existing);
					}
					else
						HideKeyTips(false);
					return true;
				}
				else if (accessText.StartsWith(pressedKeyTipAccessText, StringComparison.OrdinalIgnoreCase))
				{
					// Found a match
					foundMatch = true;
				}
				else
				{
					elementsToRemove.Add(existing);
				}
			}

			if (foundMatch == false)
			{
				// Strip off the last char
				if (pressedKeyTipAccessText.Length > 1)
					pressedKeyTipAccessText = pressedKeyTipAccessText.Substring(0, pressedKeyTipAccessText.Length - 1);
				else
					pressedKeyTipAccessText = null;

				// Error
				SystemSounds.Beep.Play();
				return false;
			}

			// Remove key tips no longer on path
			foreach (UIElement existing in elementsToRemove)
			{
				HideKeyTip(existing);
			}
			return false;
		}

		/// <summary>
		/// Shows the key tips for the elements within the specified parent element.
		/// </summary>
		/// <param name="parentElement">The parent element, or <c>null</c> to hide all key tips.</param>
		private void ShowKeyTips(UIElement parentElement)
		{
			ClearPressedKeyTipAccessText();

			if (keyTippedParentElement != parentElement)
			{
				// Hide the key tips of the previous parent element
				if (keyTippedParentElement != null)
				{
					if (keyTippedElements != null)
					{
						foreach (UIElement element in keyTippedElements)
						{
							HideKeyTip(element);
						}
					}
					keyTippedElements = null;
				}
				keyTippedParentElement = parentElement;
			}

			if (parentElement == null)
				return;

			// The application button shows the key tips of the application menu
			UIElement scopeElement = parentElement;
			if (parentElement is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.ApplicationButton)
				scopeElement = hostRibbon.ApplicationMenu;

			// Find elements in the scope
			keyTippedElements = new List<UIElement>();
			FindKeyTippedElements(scopeElement, keyTippedElements);

			// Show key tips on the elements
			foreach (UIElement element in keyTippedElements)
			{
				AddKeyTip(element);
			}
		}

		/// <summary>
		/// Clears the pressed access text.
		/// </summary>
		private void ClearPressedKeyTipAccessText()
		{
			pressedKeyTipAccessText = null;
		}

		/// <summary>
		/// Determines whether the specified key can be part of a KeyTip.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>
		/// <c>true</c> if it's a digit or letter key; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsKeyTipKey(Key key)
		{
			if ((key >= Key.D0) && (key <= Key.D9)) return true;
			if ((key >= Key.A) && (key <= Key.Z)) return true;
			return false;
		}

		/// <summary>
		/// Coerces the KeyTip access text to trimmed uppercase text.
		/// </summary>
		/// <param name="dependencyObject">The object whose value is coerced.</param>
		/// <param name="oValue">The value to coerce.</param>
		/// <returns>The coerced value.</returns>
		internal static object CoerceKeyTipAccessTextCallback(DependencyObject dependencyObject, object oValue)
		{
			// Coerce uppercase
			string value = (oValue as string);
			if ((value != null) && (value.Length > 0))
				return value.ToUpper(CultureInfo.InvariantCulture).Trim();
			return null;
		}

		/// <summary>
		/// Gets the current service.
		/// </summary>
		/// <value>
		/// The current service.
		/// </value>
		internal static KeyTipService Current
		{
			get
			{
				if (currentService == null) currentService = new KeyTipService();
				return currentService;
			}
		}

		/// <summary>
		/// Hides the shown key tip.
		/// </summary>
		/// <param name="adornedElement">The adorned element.</param>
		private static void HideKeyTip(UIElement adornedElement)
		{
			QuaneniaSoftware.Windows.Controls.Ribbon.Controls.KeyTip keyTip = GetKeyTip(adornedElement);
			if (keyTip == null)
				return;

			// Remove adorner
			AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(adornedElement);
			if (adornerLayer != null)
			{
				adornerLayer.Remove(keyTip);
			}

			// Clear property
			adornedElement.ClearValue(keyTipProperty);
		}

		/// <summary>
		/// Deterines the location at which to place a KeyTip.
		/// </summary>
		/// <param name="keyTipSize">Size of the key tip.</param>
		/// <param name="adornedElement">The adorned element.</param>
		/// <returns>The location.</returns>
		internal static Point GetKeyTipLocation(Size keyTipSize, UIElement adornedElement)
		{
			CustomKeyTipPlacementCallback customKeyTipPlacementCallback;
			Point location;

			// Initialize the default KeyTip location
			adornedElement.UpdateLayout();
			location = CalculateKeyTipLocation(keyTipSize, adornedElement);

			// Check for a custom callback
			customKeyTipPlacementCallback = KeyTipService.GetCustomKeyTipPlacementCallback(adornedElement);
			if (customKeyTipPlacementCallback != null)
			{
				// Reinitialize the location based on the callback
				location = customKeyTipPlacementCallback(keyTipSize, adornedElement, location);
			}

			// Return the calculated location
			return location;
		}

		/// <summary>
		/// Calculates the default location at which to place a KeyTip.
		/// </summary>
		/// <param name="keyTipSize">Size of the key tip.</param>
		/// <param name="adornedElement">The adorned element.</param>
		/// <returns>The location.</returns>
		private static Point CalculateKeyTipLocation(Size keyTipSize, UIElement adornedElement)
		{
			double keyTipLeft;
			double keyTipTop;

			// Initialize the default KeyTip location
			keyTipLeft = Math.Round((adornedElement.RenderSize.Width - keyTipSize.Width) / 2);
			keyTipTop = Math.Round((adornedElement.RenderSize.Height - keyTipSize.Height) / 2);

			var adornedElementVariantControl = adornedElement as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.IVariantControl;
			if (adornedElementVariantControl == null)
				return new Point(keyTipLeft, keyTipTop);

			switch (adornedElementVariantControl.Context)
			{
				case ControlContext.RibbonTabGroup:
				case ControlContext.RibbonTabGroupItem:
				case ControlContext.RibbonTabGroupStackPanelItem:
				case ControlContext.RibbonTabGroupRowPanelItem:
				{
					// Find the group that contains the element
					var group = (QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group)VisualTreeHelperExtended.GetCurrentOrAncestor(adornedElement, typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group));
					if (group == null)
						group = PopupControlService.GetPopupControlOwner(adornedElement) as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group;
					if (group == null)
						break;

					// Get the transform from the group, or from the popup of a collapsed group
					GeneralTransform transform = null;
					if ((group == adornedElement) || (group.VariantSize != VariantSize.Collapsed))
					{
						transform = group.TransformToDescendant(adornedElement);
					}
					else
					{
						var popup = ((IPopupControl)group).Popup;
						if ((popup != null) && (popup.Child != null))
							transform = popup.Child.TransformToDescendant(adornedElement);
					}
					if (transform == null)
						break;

					var transformedBounds = transform.TransformBounds(new Rect(0, 0, group.ActualWidth, group.ActualHeight));
					char mode = GetKeyTipMode(adornedElementVariantControl.Context, adornedElement);

					bool isOnMinimizedRibbonPopup = (group != adornedElement) && (group.VariantSize == VariantSize.Collapsed);
					if ((!isOnMinimizedRibbonPopup) && (System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted))
						isOnMinimizedRibbonPopup = group.IsOnMinimizedRibbonPopup;

					if (mode != '\0')
						keyTipTop = GetKeyTipTop(transformedBounds, keyTipSize, isOnMinimizedRibbonPopup, mode);
					break;
				}
				case ControlContext.RibbonTabPanelItem:
				case ControlContext.QuickAccessToolBarItem:
					keyTipTop = Math.Round(adornedElement.RenderSize.Height * 0.66);
					break;
				case ControlContext.ApplicationMenuFooterButton:
					keyTipTop = Math.Round(adornedElement.RenderSize.Height - keyTipSize.Height + 3);
					break;
				case ControlContext.MenuItem:
					if (adornedElementVariantControl.VariantSize == VariantSize.Large)
					{
						keyTipLeft = 20;
						keyTipTop = Math.Round(adornedElement.RenderSize.Height - keyTipSize.Height - 6);
					}
					else
					{
						keyTipLeft = 13;
						keyTipTop = Math.Round(adornedElement.RenderSize.Height - keyTipSize.Height);
					}
					break;
			}

			return new Point(keyTipLeft, keyTipTop);
		}

		/// <summary>
		/// Determines the row mode of a KeyTip within a group.
		/// </summary>
		/// <param name="context">The context of the adorned element.</param>
		/// <param name="adornedElement">The adorned element.</param>
		/// <returns>The row mode, or a null character if no row applies.</returns>
		private static char GetKeyTipMode(ControlContext context, UIElement adornedElement)
		{
			switch (context)
			{
				case ControlContext.RibbonTabGroup:
					return 'D';
				case ControlContext.RibbonTabGroupItem:
					return 'C';
				case ControlContext.RibbonTabGroupStackPanelItem:
				{
					var stackPanel = LogicalTreeHelper.GetParent(adornedElement) as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.StackPanel;
					if (stackPanel == null)
						return '\0';
					if (stackPanel.ItemVariantSize == VariantSize.Large)
						return 'C';

					switch (stackPanel.Children.Count)
					{
						case 1:
							return (stackPanel.RowAlignment == StackPanelRowAlignment.Top ? 'A' : 'B');
						case 2:
							if (stackPanel.Children.IndexOf(adornedElement) == 0)
								return 'A';
							return (stackPanel.RowAlignment == StackPanelRowAlignment.Top ? 'B' : 'C');
						default:
							switch (stackPanel.Children.IndexOf(adornedElement))
							{
								case 0:
									return 'A';
								case 1:
									return 'B';
								case 2:
									return 'C';
								default:
									return '\0';
							}
					}
				}
				case ControlContext.RibbonTabGroupRowPanelItem:
				{
					int row = RowPanel.GetRow(adornedElement);
					var parentRowPanel = LogicalTreeHelper.GetParent(adornedElement) as RowPanel;
					if (parentRowPanel == null)
					{
						var parent = LogicalTreeHelper.GetParent(adornedElement) as UIElement;
						if (parent != null)
						{
							row = RowPanel.GetRow(parent);
							parentRowPanel = LogicalTreeHelper.GetParent(parent) as RowPanel;
						}
					}
					if (parentRowPanel == null)
						return '\0';

					if (parentRowPanel.RowCount == 0)
						return (row == 0 ? 'A' : 'C');

					switch (row)
					{
						case 0:
							return 'A';
						case 1:
							return 'B';
						case 2:
							return 'C';
						default:
							return '\0';
					}
				}
				default:
					return '\0';
			}
		}

		/// <summary>
		/// Determines the top of a KeyTip within the bounds of a group.
		/// </summary>
		/// <param name="transformedBounds">The group bounds relative to the adorned element.</param>
		/// <param name="keyTipSize">Size of the key tip.</param>
		/// <param name="isOnMinimizedRibbonPopup">Whether the group is shown on a popup.</param>
		/// <param name="mode">The row mode.</param>
		/// <returns>The top of the KeyTip.</returns>
		internal static double GetKeyTipTop(Rect transformedBounds, Size keyTipSize, bool isOnMinimizedRibbonPopup, char mode)
		{
			switch (mode)
			{
				case 'A':
					if (isOnMinimizedRibbonPopup)
						return transformedBounds.Top;
					return transformedBounds.Top + 2 - Math.Round(keyTipSize.Height / 2);
				case 'B':
					return transformedBounds.Top + 36 - Math.Round(keyTipSize.Height / 2);
				case 'C':
					return transformedBounds.Top + 72 - Math.Round(keyTipSize.Height / 2);
				case 'D':
					if (isOnMinimizedRibbonPopup)
						return transformedBounds.Bottom - Math.Round(keyTipSize.Height);
					return transformedBounds.Top + 94 - Math.Round(keyTipSize.Height / 2);
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the effective access text of the KeyTip for the specified element.
		/// </summary>
		/// <param name="ribbon">The host ribbon.</param>
		/// <param name="element">The element.</param>
		/// <returns>The access text, or <c>null</c> if no KeyTip is shown.</returns>
		internal static string GetKeyTipAccessText(Ribbon ribbon, UIElement element)
		{
			// Initialize the text
			string accessText = null;

			// Try to initialize automatically
			var variantControl = (element as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.IVariantControl);
			var group = element as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group;
			if ((variantControl != null) && (variantControl.Context == ControlContext.QuickAccessToolBarItem))
			{
				int index = ribbon.QuickAccessToolBarItems.IndexOf(element);
				if (index != -1)
				{
					accessText = GetKeyTipAccessTextValue(index);
				}
			}
			else if ((group != null) && (group.VariantSize != VariantSize.Collapsed))
			{
				// Only collapsed groups have key tips
				return null;
			}

			if (accessText == null)
				accessText = GetKeyTipAccessText(element);

			return accessText;
		}

		private static string GetKeyTipAccessTextValue(int sequenceNumber)
		{
			int firstDigit;
			int secondDigit;

			if (sequenceNumber < 9)
			{
				return (sequenceNumber + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				sequenceNumber = sequenceNumber - 9;
				firstDigit = sequenceNumber / 35;
				secondDigit = sequenceNumber % 35;
				if (secondDigit < 9)
				{
					return firstDigit.ToString(System.Globalization.CultureInfo.InvariantCulture) + (9 - secondDigit);
				}
				else
				{
					return firstDigit.ToString(System.Globalization.CultureInfo.InvariantCulture) + (char)(65 + (secondDigit - 9));
				}
			}
		}

		/// <summary>
		/// Recursively gets all of the keytipped elements into the specified list.
		/// </summary>
		/// <param name="parentElement">The visual parent of the elements to search.</param>
		/// <param name="elementList">The list that receives the elements.</param>
		private void FindKeyTippedElements(UIElement parentElement, IList<UIElement> elementList)
		{
			// Search the popup button of a gallery
			var gallery = parentElement as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.RibbonGallery;
			if (gallery != null)
			{
				parentElement = gallery.PopupButton;
				if (parentElement == null)
					return;
			}

			// Drill down into the content of an open popup
			var popupHost = parentElement as IPopupHost;
			if ((popupHost != null) && (!(popupHost is Ribbon)) && (popupHost.IsPopupOpen()))
			{
				if (popupHost.GetPopup() == null)
					return;
				parentElement = popupHost.GetPopup().Child;
				if (parentElement == null)
					return;
			}

			int count = VisualTreeHelper.GetChildrenCount(parentElement);
			var tab = (parentElement as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Tab);
			var group = (parentElement as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group);
			if (tab != null)
				count = tab.Items.Count;
			else if (group != null)
				count = group.Items.Count;

			UIElement element;
			int index;
			for (index = 0; index < count; index++)
			{
				if (tab != null)
				{
					element = tab.Items[index];
				}
				else if (group != null)
				{
					element = group.Items[index] as UIElement;
					if (element == null)
						element = group.ItemContainerGenerator.ContainerFromIndex(index) as UIElement;
				}
				else
				{
					element = VisualTreeHelper.GetChild(parentElement, index) as UIElement;
				}

				if (element == null)
					continue;

				// Groups are not part of the ribbon scope
				if ((keyTippedParentElement is Ribbon) && (element is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group))
					continue;

				string accessText = GetKeyTipAccessText(element);
				var variantControl = (element as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.IVariantControl);
				if ((!string.IsNullOrEmpty(accessText)) || ((variantControl != null) && (variantControl.Context == ControlContext.QuickAccessToolBarItem)))
					elementList.Add(element);

				// Scopes show their own key tips when accessed
				if (!GetIsKeyTipScope(element))
					FindKeyTippedElements(element, elementList);
			}
		}

		/// <summary>
		/// Gets the KeyTip shown for an element.
		/// </summary>
		private static QuaneniaSoftware.Windows.Controls.Ribbon.Controls.KeyTip GetKeyTip(DependencyObject obj)
		{
			if (obj == null) throw new ArgumentNullException("obj");
			return (QuaneniaSoftware.Windows.Controls.Ribbon.Controls.KeyTip)obj.GetValue(keyTipProperty);
		}

		/// <summary>
		/// Sets the KeyTip shown for an element.
		/// </summary>
		private static void SetKeyTip(DependencyObject obj, QuaneniaSoftware.Windows.Controls.Ribbon.Controls.KeyTip value)
		{
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(keyTipProperty, value);
		}

		/// <summary>
		/// Shows the key tips of the scope that contains the current key tip scope.
		/// </summary>
		private void ShowParentKeyTips()
		{
			UIElement parentScope = null;

			if (VisualTreeHelperExtended.IsVisual(keyTippedParentElement))
			{
				// Find the parent scope in the visual parent chain
				DependencyObject element = VisualTreeHelper.GetParent(keyTippedParentElement);
				while ((VisualTreeHelperExtended.IsVisual(element)) && (!GetIsKeyTipScope(element)))
				{
					element = VisualTreeHelper.GetParent(element);
					if (element is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.GroupPresenter)
					{
						element = hostRibbon.SelectedTab;
					}
					else if (element is ApplicationMenu)
					{
						element = hostRibbon.ApplicationButton;
					}
					else
					{
						var popupContentPresenter = element as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.PopupContentPresenter;
						if (popupContentPresenter != null)
							element = popupContentPresenter.TemplatedParent;
						else if ((element != null) && (element.GetType().Name == "ApplicationMenu"))
							element = ((FrameworkElement)element).Parent as System.Windows.Controls.Primitives.Popup;
					}
				}
				parentScope = element as UIElement;
			}

			if (parentScope == null)
			{
				// Exit this mode
				HideKeyTips(true);
				return;
			}

			UIElement previousScope = keyTippedParentElement;
			ShowKeyTips(parentScope);

			// Close the popup of the previous scope when returning to the ribbon
			if ((keyTippedParentElement is Ribbon) && (previousScope != null))
			{
				if (PopupControlService.GetIsPopupOpen(previousScope))
					PopupControlService.SetIsPopupOpen(previousScope, false);
				previousScope.Focus();
			}
		}

		/// <summary>
		/// Processes a key binding.
		/// </summary>
		/// <param name="args">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event details.</param>
		internal void ProcessKeyBinding(System.Windows.Input.KeyEventArgs args)
		{
			Key key = args.Key;

			// Check for mode
			if (IsKeyTipModeActive)
			{
				// Process key based on the mode
				if (IsKeyTipKey(args.Key))
				{
					args.Handled = BuildKeyTips(args.Key);
				}
				else if (key == Key.Escape)
				{
					ShowParentKeyTips();
				}
				else if ((key == Key.Space) || (key == Key.Left) || (key == Key.Up) || (key == Key.Right) || (key == Key.Down) || (key == Key.Tab) || (key == Key.Return))
				{
					// Exit this mode
					HideKeyTips(false);
				}
			}
			else if (args.Key == Key.System)
			{
				args.Handled = BuildKeyTips(args.SystemKey);
			}
		}

		/// <summary>
		/// Processes a preview key binding.
		/// </summary>
		/// <param name="ribbon">The <see cref="QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon"/>.</param>
		/// <param name="args">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event details.</param>
		internal void ProcessKeyBinding(Ribbon ribbon, System.Windows.Input.KeyEventArgs args)
		{
			Key key = args.SystemKey;
			if ((key == Key.F10) || (key == Key.LeftAlt) || (key == Key.RightAlt))
			{
				args.Handled = true;
				if (IsKeyTipModeActive)
				{
					HideKeyTips(true);
				}
				else if (ribbon.IsKeyboardFocusWithin)
				{
					// Exit keyboard focus
					Keyboard.Focus(null);
				}
				else
				{
					ShowKeyTips(ribbon);
					var tab = ribbon.SelectedTab;
					if (tab != null)
						tab.Focus();
				}
			}
		}

		/// <summary>
		/// Hides the key tips.
		/// </summary>
		internal void HideKeyTips()
		{
			HideKeyTips(false);
		}

		/// <summary>
		/// Hides the key tips and restores focus.
		/// </summary>
		internal void HideKeyTipsAndRestoreFocus()
		{
			HideKeyTips(true);
		}

		/// <summary>
		/// Shows the key tips in the context of the ribbon.
		/// </summary>
		/// <param name="ribbon">The <see cref="QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon"/>.</param>
		private void ShowKeyTips(Ribbon ribbon)
		{
			ShowKeyTips(ribbon, ribbon);
		}

		/// <summary>
		/// Shows the key tips in the context of the specified ribbon element.
		/// </summary>
		/// <param name="ribbon">The <see cref="QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon"/>.</param>
		/// <param name="element">The <see cref="QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon"/> element to use as the context of the key tips.</param>
		internal void ShowKeyTips(Ribbon ribbon, UIElement element)
		{
			if (IsKeyTipModeActive)
			{
				HideKeyTips(false);
			}

			hostRibbon = ribbon;
			hostRibbon.IsKeyTipModeActive = true;

			ShowKeyTips(element);
		}

		/// <summary>
		/// Hides the key tips.
		/// </summary>
		/// <param name="restoreFocus">if set to <c>true</c>, restores focus.</param>
		internal void HideKeyTips(bool restoreFocus)
		{
			// Bail out if we're not in key tip mode
			if (IsKeyTipModeActive != true)
				return;

			// Hide the key tips
			hostRibbon.IsKeyTipModeActive = false;
			hostRibbon = null;
			ShowKeyTips((UIElement)null);

			if (restoreFocus)
				Keyboard.Focus(null);
		}

		/// <summary>
		/// Gets the custom function to invoke when positioning the KeyTip.
		/// </summary>
		public static CustomKeyTipPlacementCallback GetCustomKeyTipPlacementCallback(DependencyObject obj)
		{
			if (obj == null) throw new ArgumentNullException("obj");
			return (CustomKeyTipPlacementCallback)obj.GetValue(CustomKeyTipPlacementCallbackProperty);
		}

		/// <summary>
		/// Sets the custom function to invoke when positioning the KeyTip.
		/// </summary>
		public static void SetCustomKeyTipPlacementCallback(DependencyObject obj, CustomKeyTipPlacementCallback value)
		{
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(CustomKeyTipPlacementCallbackProperty, value);
		}

		/// <summary>
		/// Gets a value indicating whether the element is in KeyTip mode.
		/// </summary>
		public static bool GetIsKeyTipModeActive(DependencyObject obj)
		{
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsKeyTipModeActiveProperty);
		}

		/// <summary>
		/// Sets a value indicating whether the element is in KeyTip mode.
		/// </summary>
		public static void SetIsKeyTipModeActive(DependencyObject obj, bool value)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}
			obj.SetValue(IsKeyTipModeActiveProperty, value);
		}

		/// <summary>
		/// Gets a value indicating whether the element is the scope of all KeyTips to include.
		/// </summary>
		public static bool GetIsKeyTipScope(DependencyObject obj)
		{
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsKeyTipScopeProperty);
		}

		/// <summary>
		/// Sets a value indicating whether the element is the scope of all KeyTips to include.
		/// </summary>
		public static void SetIsKeyTipScope(DependencyObject obj, bool value)
		{
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(IsKeyTipScopeProperty, value);
		}

		/// <summary>
		/// Gets the access text for a KeyTip.
		/// </summary>
		/// <returns>The access text for the KeyTip.</returns>
		public static string GetKeyTipAccessText(DependencyObject obj)
		{
			if (obj == null) throw new ArgumentNullException("obj");
			return (string)obj.GetValue(KeyTipAccessTextProperty);
		}

		/// <summary>
		/// Sets the access text for a KeyTip.
		/// </summary>
		public static void SetKeyTipAccessText(DependencyObject obj, string value)
		{
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(KeyTipAccessTextProperty, value);
		}
		#endregion
	}
}
