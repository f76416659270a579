using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Customization {
	/// <summary>
	/// Represents a list of <see cref="RibbonControlPath"/> instances.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public class RibbonControlPathList : List<RibbonControlPath> {

		internal void LoadFromString(string customizationString) {
			Clear();
			RibbonControlPathList tempList = new XamlSerializer().LoadFromString(customizationString) as RibbonControlPathList;
			if (tempList != null) this.AddRange(tempList);
		}

		internal string SaveToString() {
			return new XamlSerializer().SaveToString(this);
		}
	}

	/// <summary>
	/// Represents a path to a ribbon control, in the order of hierarchy.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public class RibbonControlPath : List<RibbonControlPathItem> {

		#region Data Members

		private RibbonControlPathSourceLocation sourceLocation;

		#endregion

		#region Methods

		private DependencyObject GetCollectionChild(System.Collections.ICollection itemsList) {
			int index = (SourceLocation == RibbonControlPathSourceLocation.ApplicationMenuFooterButtons) ? 1 : 0;
			foreach (object item in itemsList) {
				DependencyObject itemObj = item as DependencyObject;

				if ((itemObj != null) && (itemObj.GetType() == this[index].Type)) {
					bool idMatches = false;
					if (this[index].Id != null) idMatches = (this[index].Id == RibbonControlService.GetId(itemObj));
					else idMatches = (RibbonControlService.GetId(itemObj) == null);
					bool labelMatches = false;
					if (this[index].Label != null) labelMatches = (this[index].Label == RibbonControlService.GetLabel(itemObj));
					else labelMatches = (RibbonControlService.GetLabel(itemObj) == null);

					if (idMatches && labelMatches && (this[index].Label != null)) return itemObj;
				}
			}
			return null;
		}

		private DependencyObject GetControlParentVisual(DependencyObject obj, int index) {
			if ((obj == null) || (index >= Count)) return null;

			// Application menu items are reached through the ribbon
			Ribbon ribbon = obj as Ribbon;
			if ((ribbon != null) && typeof(ApplicationMenu).IsAssignableFrom(this[index].Type))
				return GetControlParentVisual(ribbon.ApplicationMenu, index + 1);

			foreach (object child in LogicalTreeHelper.GetChildren(obj)) {
				DependencyObject childObj = child as DependencyObject;
				if ((childObj != null) && (childObj.GetType() == this[index].Type)) {
					bool idMatches = false;
					if (this[index].Id != null) idMatches = (this[index].Id == RibbonControlService.GetId(childObj));
					else idMatches = (RibbonControlService.GetId(childObj) == null);
					bool labelMatches = false;
					if (this[index].Label != null) labelMatches = (this[index].Label == RibbonControlService.GetLabel(childObj));
					else labelMatches = (RibbonControlService.GetLabel(childObj) == null);

					// Found the match
					if (idMatches && labelMatches) {
						if (index != Count - 1) {
							DependencyObject result = GetControlParentVisual(childObj, index + 1);
							if (result != null) return result;
						}
						else if (this[index].Label != null) return childObj;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the <see cref="RibbonControl"/> visual that is indicated by the <see cref="RibbonControlPath"/>.
		/// </summary>
		/// <param name="ribbon">The <see cref="Ribbon"/> to search.</param>
		public DependencyObject GetControl(Ribbon ribbon) {
			if ((Count == 1) && (this[0].Instance != null)) return this[0].Instance;

			if ((ribbon != null) && (Count > 0)) {
				// Search hosting ribbon
				switch (SourceLocation) {
					case RibbonControlPathSourceLocation.ApplicationMenuFooterButtons:
						if (ribbon.ApplicationMenu != null) return GetCollectionChild(ribbon.ApplicationMenu.FooterButtons);
						else return null;
					case RibbonControlPathSourceLocation.RibbonQuickAccessToolBarCommonItems:
						return GetCollectionChild(ribbon.QuickAccessToolBarCommonItems);
					case RibbonControlPathSourceLocation.RibbonTabPanelItems:
						return GetCollectionChild(ribbon.TabPanelItems);
					default:
						return GetControlParentVisual(ribbon, 0);
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a new <see cref="RibbonControlPath"/> that points to a specified <see cref="RibbonControl"/>.
		/// </summary>
		/// <param name="target">A <see cref="DependencyObject"/> that should be searched for.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		public static RibbonControlPath GetPath(DependencyObject target) {
			RibbonControlPath path = new RibbonControlPath();
			path.Add(new RibbonControlPathItem(target));

			bool isWithinRibbon = false;
			DependencyObject current = LogicalTreeHelper.GetParent(target);
			UIElement currentUIElement = target as UIElement;

			while (current != null) {
				ApplicationButton tempButton = current as ApplicationButton;
				if (tempButton != null) {
					current = tempButton.TemplatedParent as Ribbon;
					continue;
				}

				Ribbon tempRibbon = current as Ribbon;
				if (tempRibbon != null) {
					isWithinRibbon = true;
					if (path.Count == 1) {
						if ((currentUIElement != null) && tempRibbon.TabPanelItems.Contains(currentUIElement)) path.SourceLocation = RibbonControlPathSourceLocation.RibbonTabPanelItems;
						else if ((currentUIElement != null) && tempRibbon.QuickAccessToolBarCommonItems.Contains(currentUIElement)) path.SourceLocation = RibbonControlPathSourceLocation.RibbonQuickAccessToolBarCommonItems;
						else return null;
					}
					break;
				}

				ApplicationMenu tempMenu = current as ApplicationMenu;
				if ((tempMenu != null) && (path.Count == 1) && (currentUIElement != null) && tempMenu.FooterButtons.Contains(currentUIElement))
					path.SourceLocation = RibbonControlPathSourceLocation.ApplicationMenuFooterButtons;

				path.Insert(0, new RibbonControlPathItem(current));
				current = LogicalTreeHelper.GetParent(current);
			}

			if (isWithinRibbon) return path;
			return null;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets whether this path points to a <see cref="RibbonControl"/> clone source object.
		/// </summary>
		public bool IsPathToCloneSource {
			get {
				if (Count == 1) return this[0].Instance == null;
				return true;
			}
		}

		/// <summary>
		/// Gets or sets the source location of the control being referenced.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(RibbonControlPathSourceLocation.Default)]
		public RibbonControlPathSourceLocation SourceLocation {
			get { return sourceLocation; }
			set { sourceLocation = value; }
		}

		#endregion

	}

	/// <summary>
	/// Represents an item on a <see cref="RibbonControlPath"/>.
	/// </summary>
	public class RibbonControlPathItem : DependencyObject {

		/// <summary>
		/// Identifies the Id dependency property.
		/// </summary>
		public static readonly DependencyProperty IdProperty = DependencyProperty.Register("Id", typeof(string), typeof(RibbonControlPathItem), new FrameworkPropertyMetadata((string)null));

		/// <summary>
		/// Identifies the Instance dependency property.
		/// </summary>
		public static readonly DependencyProperty InstanceProperty = DependencyProperty.Register("Instance", typeof(DependencyObject), typeof(RibbonControlPathItem), new FrameworkPropertyMetadata((DependencyObject)null));

		/// <summary>
		/// Identifies the Label dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(RibbonControlPathItem), new FrameworkPropertyMetadata((string)null));

		/// <summary>
		/// Identifies the Type dependency property.
		/// </summary>
		public static readonly DependencyProperty TypeProperty = DependencyProperty.Register("Type", typeof(Type), typeof(RibbonControlPathItem), new FrameworkPropertyMetadata((Type)null));

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonControlPathItem"/> class.
		/// </summary>
		public RibbonControlPathItem() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonControlPathItem"/> class.
		/// </summary>
		public RibbonControlPathItem(DependencyObject obj)
			: this() {
			Type = obj.GetType();
			Id = RibbonControlService.GetId(obj);
			Label = RibbonControlService.GetLabel(obj);
		}

		/// <summary>
		/// Gets or sets the Id of the UI control represented by this <see cref="RibbonControlPathItem"/>.
		/// </summary>
		/// <seealso cref="RibbonControlService"/>
		[System.ComponentModel.DefaultValue((string)null)]
		public string Id {
			get { return (string)GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		/// <summary>
		/// Gets or sets the actual instance of the UI control represented by this <see cref="RibbonControlPathItem"/>.
		/// </summary>
		[System.ComponentModel.DefaultValue((string)null)]
		public DependencyObject Instance {
			get { return (DependencyObject)GetValue(InstanceProperty); }
			set { SetValue(InstanceProperty, value); }
		}

		/// <summary>
		/// Gets or sets the Label of the UI control represented by this <see cref="RibbonControlPathItem"/>.
		/// </summary>
		/// <seealso cref="RibbonControlService"/>
		[System.ComponentModel.DefaultValue((string)null)]
		public string Label {
			get { return (string)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}

		/// <summary>
		/// Gets or sets the type of the UI control represented by this <see cref="RibbonControlPathItem"/>.
		/// </summary>
		[System.ComponentModel.DefaultValue((string)null)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public Type Type {
			get { return (Type)GetValue(TypeProperty); }
			set { SetValue(TypeProperty, value); }
		}

	}
}
