using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Customization {
	
	#region RibbonControlReference

	/// <summary>
	/// Represents a control that's stored in the <see cref="RibbonQuickAccessToolbar"/> control.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes")]
	public class RibbonControlReference : DependencyObject, IComparable {

		/// <summary>
		/// Identifies the <see cref="Control"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ControlProperty = DependencyProperty.Register("Control", typeof(UIElement), typeof(RibbonControlReference), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ControlType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ControlTypeProperty = DependencyProperty.Register(
			"ControlType",
			typeof(CommonControlType),
			typeof(RibbonControlReference),
			new FrameworkPropertyMetadata(CommonControlType.Other)
		);

		/// <summary>
		/// Identifies the <see cref="Label"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(RibbonControlReference), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(RibbonControlReference), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Initializes a new instance of the RibbonControlReference class.
		/// </summary>
		public RibbonControlReference(UIElement control) {
			// Store the control
			this.Control = control;

			// Get the label for the control
			if (control is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Separator)
				this.Label = SR.GetString(SRName.UICustomizeQatSeparatorText);
			else
				this.Label = ScreenTipService.GetScreenTipHeader(control) as string ?? RibbonControlService.GetLabel(control) ?? "";

			// Get the image source for the control
			this.ImageSource = RibbonControlService.GetImageSourceSmall(control);

			// Get the control type
			if (control is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Button) {
				this.ControlType = CommonControlType.Button;
			}
			else if (control is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.CheckBox) {
				this.ControlType = CommonControlType.CheckBox;
			}
			else if (control is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.ComboBoxBase) {
				this.ControlType = CommonControlType.ComboBox;
			}
			else if (control is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Group) {
				this.ControlType = CommonControlType.Group;
			}
			else if (control is PopupButton) {
				this.ControlType = CommonControlType.PopupButton;
			}
			else if (control is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.RadioButton) {
				this.ControlType = CommonControlType.RadioButton;
			}
			else if (control is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.SplitButton) {
				this.ControlType = CommonControlType.SplitButton;
			}
			else if (control is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.TextBoxBase) {
				this.ControlType = CommonControlType.TextBox;
			}
		}

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>
		/// A 32-bit signed integer that indicates the relative order of the objects being compared. The return value has the following meanings:
		/// <list type="table">
		/// <listheader>
		/// <term>Return</term>
		/// <description>Condition</description>
		/// </listheader>
		/// <item>
		/// <term>Less than zero</term>
		/// <description>This instance is less than <i>obj</i>.</description>
		/// </item>
		/// <item>
		/// <term>Zero</term>
		/// <description>This instance is equal to <i>obj</i>.</description>
		/// </item>
		/// <item>
		/// <term>Greater than zero</term>
		/// <description>This instance is greater than <i>obj</i>.</description>
		/// </item>
		/// </list>
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		int IComparable.CompareTo(object obj) {
			RibbonControlReference compareObj = (RibbonControlReference)obj;
			if (this.Label == null) return 0;
			if (compareObj.Label == null) return 0;
			return string.Compare(this.Label, compareObj.Label, true, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Clones the control.
		/// </summary>
		/// <returns>The clone.</returns>
		public UIElement Clone() {
			// Special case for separators
			if (this.Control is QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Separator)
				return new QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Separator();

			return (UIElement)CloneService.CreateClone(this.Control);
		}
		
		/// <summary>
		/// Gets or sets the control stored by the reference.
		/// </summary>
		public UIElement Control {
			get { return (UIElement)GetValue(ControlProperty); }
			set { SetValue(ControlProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the type of control stored in the <see cref="Control"/> property.
		/// </summary>
		public CommonControlType ControlType {
			get { return (CommonControlType)GetValue(ControlTypeProperty); }
			set { SetValue(ControlTypeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the image that is displayed for the control.
		/// </summary>
		public ImageSource ImageSource {
			get { return (ImageSource)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}
		
		/// <summary>
		/// Determines whether the control is already in the list of items.
		/// </summary>
		/// <param name="items">The items to search for a matching control.</param>
		/// <returns>
		/// 	<see langword="true"/> if the control is already in the list of items; otherwise, <see langword="false"/>.
		/// </returns>
		public bool IsAlreadyAdded(DeferrableObservableCollection<RibbonControlReference> items) {
			foreach (RibbonControlReference item in items) {
				// Test object references
				if (item.Control == this.Control)
					return true;

				// Test for IDs match on the same type of items (handles items in a gallery)
				if ((RibbonControlService.GetId(this.Control) != null) &&
					(item.Control.GetType() == this.Control.GetType()) &&
					(RibbonControlService.GetId(item.Control) == RibbonControlService.GetId(this.Control)))
					return true;

				// Test for control cloned from
				if (CloneService.GetCloneSource(item.Control) == this.Control)
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Gets or sets the label that's displayed for the control.
		/// </summary>
		public string Label {
			get { return (string)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}

	}

	#endregion

}
