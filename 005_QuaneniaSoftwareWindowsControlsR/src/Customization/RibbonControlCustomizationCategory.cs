using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Products.Ribbon;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Customization
{
	/// <summary>
	/// Represents a category of controls that can be customized in the UI.
	/// </summary>
	public class RibbonControlCustomizationCategory : DependencyObject
	{
		// Fields
		private UIElement sourceLocation;

		/// <summary>
		/// Identifies the <see cref="Label"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(String), typeof(RibbonControlCustomizationCategory), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonControlCustomizationCategory"/> class.
		/// </summary>
		/// <param name="sourceLocation">The <see cref="UIElement"/> that serves as the source of the controls.</param>
		/// <exception cref="ArgumentException">
		/// The <paramref name="sourceLocation"/> is not an <see cref="QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Tab"/> or an <see cref="QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ApplicationMenu"/>.
		/// </exception>
		public RibbonControlCustomizationCategory(UIElement sourceLocation) {
			QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Tab tab;
			this.sourceLocation = sourceLocation;
			string prefix;
			QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ContextualTabGroup contextualTabGroup;
			tab = sourceLocation as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Tab;
			if (tab != null) {
				prefix = string.Empty;
				if ((contextualTabGroup = tab.Parent as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ContextualTabGroup) != null) {
					prefix = (contextualTabGroup.Label + " → ");
				}
				Label = prefix + tab.Label + " → " + SR.GetString(SRName.UICustomizeQatTabText);
				return;
			}
			else if (sourceLocation is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ApplicationMenu) {
				Label = SR.GetString(SRName.UICustomizeQatApplicationMenuText);
				return;
			}
			else if (sourceLocation != null) {
				throw new ArgumentException(SR.GetString(SRName.ArgumentException_UICustomizeCategorySourceMustBeUIElement_2, "QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Tab", "QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ApplicationMenu"), SR.GetString(SRName.GeneralArgumentException_ParameterName, "sourceLocation"));
			}
		}

		/// <summary>
		/// Adds controls to the list that are within the specified dependency object.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> to search.</param>
		/// <param name="controls">The list of controls to add list items to.</param>
		/// <param name="processedIds">A list of processed IDs to prevent processing duplicates.</param>
		private void FindControls(DependencyObject d, List<RibbonControlReference> controls, StringCollection processedIds) {
			foreach (object child in LogicalTreeHelper.GetChildren(d)) {
				DependencyObject depObj = child as DependencyObject;
				if (depObj != null) {
					UIElement item = depObj as UIElement;
					if ((item != null) && CloneService.GetCanCloneToQuickAccessToolBar(depObj) && (RibbonControlService.GetLabel(depObj) != null)) {
						bool duplicate = false;
						string id = RibbonControlService.GetId(depObj);
						if (id != null) {
							if (!processedIds.Contains(id)) {
								processedIds.Add(id);
							}
							else {
								foreach (RibbonControlReference clonable in controls) {
									if (RibbonControlService.GetId(clonable.Control) == id) {
										if (clonable.Control.GetType() == depObj.GetType()) {
											duplicate = true;
											break;
										}
									}
								}
							}
						}

						if (!duplicate) {
							controls.Add(new RibbonControlReference(item));
						}
					}

					// Recurse into children
					this.FindControls(depObj, controls, processedIds);
				}
			}
		}
		/// <summary>
		/// Updates the state of the clones based on the list of items.
		/// </summary>
		/// <param name="ribbon">The <see cref="Ribbon"/> that will be updated.</param>
		/// <param name="items">A <see cref="DeferrableObservableCollection{T}"/> that contains the list of items.</param>
		public static void DisposeUnusedClones(Ribbon ribbon, DeferrableObservableCollection<RibbonControlReference> items) {
			if (items == null)
				return;

			foreach (RibbonControlReference item in items) {			
				if (!ribbon.QuickAccessToolBarItems.Contains(item.Control)) {
					CloneService.DisposeClone(item.Control);
				}
			}
		}
		/// <summary>
		/// Gets a list of categories based on the supplied ribbon.
		/// </summary>
		/// <param name="ribbon">The <see cref="Ribbon"/> to use as a source.</param>
		public static DeferrableObservableCollection<RibbonControlCustomizationCategory> GetCategories(Ribbon ribbon) {
			DeferrableObservableCollection<RibbonControlCustomizationCategory> result = new DeferrableObservableCollection<RibbonControlCustomizationCategory>();

			// Populate application menu
			if (ribbon.ApplicationMenu != null)
				result.Add(new RibbonControlCustomizationCategory(ribbon.ApplicationMenu));

			// Populate regular tabs
			foreach (QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Tab tab in ribbon.Tabs) {
				result.Add(new RibbonControlCustomizationCategory(tab));
			}

			// Populate contextual groups
			foreach (QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ContextualTabGroup contextualTabGroup in ribbon.ContextualTabGroups) {
				foreach (object item in contextualTabGroup.Items) {
					QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Tab itemTab = item as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Tab;
					if (itemTab != null)
						result.Add(new RibbonControlCustomizationCategory(itemTab));
				}
			}

			return result;
		}
		/// <summary>
		/// Returns a deferrable observable collection of cloneable controls.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public virtual DeferrableObservableCollection<RibbonControlReference> GetControls() {
			DeferrableObservableCollection<RibbonControlReference> result = new DeferrableObservableCollection<RibbonControlReference>();

			List<RibbonControlReference> sortList = new List<RibbonControlReference>();
			sortList.Add(new RibbonControlReference(new Separator()));

			if (sourceLocation != null)
				this.FindControls(sourceLocation, sortList, new StringCollection());
			sortList.Sort();

			// Copy sorted values
			foreach (RibbonControlReference item in sortList)
				result.Add(item);
			return result;
		}
		/// <summary>
		/// Returns a collection of QAT items for the specified ribbon.
		/// </summary>
		/// <param name="ribbon">The <see cref="Ribbon"/> to examine for QAT items.</param>
		public static DeferrableObservableCollection<RibbonControlReference> GetQuickAccessToolBarItems(Ribbon ribbon) {
			DeferrableObservableCollection<RibbonControlReference> result = new DeferrableObservableCollection<RibbonControlReference>();
			foreach (UIElement item in ribbon.QuickAccessToolBarItems)
				result.Add(new RibbonControlReference(item));
			return result;
		}
		/// <summary>
		/// Gets or sets the label.
		/// </summary>
		public string Label {
			get { return (String)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}
		/// <summary>
		/// Applies changes to the QuickAccessToolBarItems based on a collection of cloneable items.
		/// </summary>
		/// <param name="ribbon">The <see cref="Ribbon"/> to apply changes to.</param>
		/// <param name="items">A <see cref="DeferrableObservableCollection{T}"/> that contains the updated QuickAccessToolBarItems comaprison list.</param>
		public static void SetQuickAccessToolBarItems(Ribbon ribbon, DeferrableObservableCollection<RibbonControlReference> items) {
			ribbon.QuickAccessToolBarItems.BeginUpdate();
			try {

				// Dispose of clones currently in the QAT
				for (int index = ribbon.QuickAccessToolBarItems.Count - 1; index >= 0; index--) {
					CloneService.DisposeClone(ribbon.QuickAccessToolBarItems[index]);
					ribbon.QuickAccessToolBarItems.RemoveAt(index);
				}

				if (items != null) {

					// Clone in items from the new QAT items list
					foreach (RibbonControlReference item in items) 
						ribbon.QuickAccessToolBarItems.Add(item.Control);
				}
			}
			finally {
				ribbon.QuickAccessToolBarItems.EndUpdate();
			}
		}
	}
}
