using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives{
	/// <summary>
	/// Represents an interface for the common properties of <see cref="Breadcrumb"/> and <see cref="BreadcrumbMenuItem"/> controls.
	/// </summary>
	public interface IBreadcrumbCommon {
		/// <summary>
		/// Gets or sets the <see cref="Style"/> that is applied to the container element generated for each item of the
		/// <see cref="Breadcrumb"/>.
		/// </summary>
		/// <value>The <see cref="Style"/> that is applied to the container element generated for each item of the <see cref="Breadcrumb"/>. The default is <c>null</c>.</value>
		/// <remarks>
		/// Use this property for providing different <see cref="Style"/> based on custom logic. This property will override <see cref="ItemContainerStyleSelector"/> if both are set. For most cases,
		/// the <see cref="ItemContainerStyle"/> property provides the necessary flexibility.
		/// </remarks>
		/// <seealso cref="ItemContainerStyleSelector"/>
		Style ItemContainerStyle { get; set; }
		
		/// <summary>
		/// Gets or sets the custom style selector to support the <see cref="ItemContainerStyle"/> setting selection logic for
		/// <see cref="Breadcrumb"/>.
		/// </summary>
		/// <value>The custom <see cref="StyleSelector"/>. The default is <c>null</c>.</value>
		/// <remarks>
		/// Use this property for providing different <see cref="Style"/> based on custom logic. The <see cref="ItemContainerStyle"/> property will be ignored if both are set. For most cases,
		/// the <see cref="ItemContainerStyle"/> property provides the necessary flexibility.
		/// </remarks>
		/// <seealso cref="ItemContainerStyle"/>
		StyleSelector ItemContainerStyleSelector { get; set; }
		
		/// <summary>
		/// Gets or sets the minimized <see cref="DataTemplate"/> used to display items in control.
		/// </summary>
		/// <value>The minimized <see cref="DataTemplate"/> used to display items in the control. The default is <c>null</c>.</value>
		/// <seealso cref="ItemTemplateSelector"/>
		/// <seealso cref="ItemTemplate"/>
		/// <seealso cref="MenuItemTemplate"/>
		/// <seealso cref="MenuItemTemplateSelector"/>
		/// <seealso cref="MenuItemExpandedTemplate"/>
		/// <seealso cref="MenuItemExpandedTemplateSelector"/>
		/// <seealso cref="ItemMinimizedTemplateSelector"/>
		DataTemplate ItemMinimizedTemplate { get; set; }

		/// <summary>
		/// Gets or sets the minimized <see cref="DataTemplateSelector"/> that can be used to customize item template logic for <see cref="Breadcrumb"/>.
		/// </summary>
		/// <value>The minimized <see cref="DataTemplateSelector"/> that is used to display items in the control. The default is <c>null</c>.</value>
		/// <seealso cref="ItemTemplateSelector"/>
		/// <seealso cref="ItemTemplate"/>
		/// <seealso cref="MenuItemTemplate"/>
		/// <seealso cref="MenuItemTemplateSelector"/>
		/// <seealso cref="MenuItemExpandedTemplate"/>
		/// <seealso cref="MenuItemExpandedTemplateSelector"/>
		/// <seealso cref="ItemMinimizedTemplate"/>
		DataTemplateSelector ItemMinimizedTemplateSelector { get; set; }

		/// <summary>
		/// Gets or sets the expanded <see cref="DataTemplate"/> used to display items in control.
		/// </summary>
		/// <value>The expanded <see cref="DataTemplate"/> used to display items in the control. The default is <c>null</c>.</value>
		/// <seealso cref="ItemTemplateSelector"/>
		/// <seealso cref="MenuItemTemplate"/>
		/// <seealso cref="MenuItemTemplateSelector"/>
		/// <seealso cref="MenuItemExpandedTemplateSelector"/>
		/// <seealso cref="ItemMinimizedTemplate"/>
		/// <seealso cref="ItemMinimizedTemplateSelector"/>
		DataTemplate ItemTemplate { get; set; }

		/// <summary>
		/// Gets or sets the expanded <see cref="DataTemplateSelector"/> that can be used to customize item template logic for <see cref="Breadcrumb"/>.
		/// </summary>
		/// <value>The expanded <see cref="DataTemplateSelector"/> that is used to display items in the control. The default is <c>null</c>.</value>
		/// <seealso cref="ItemTemplate"/>
		/// <seealso cref="MenuItemTemplate"/>
		/// <seealso cref="MenuItemExpandedTemplate"/>
		/// <seealso cref="MenuItemExpandedTemplateSelector"/>
		/// <seealso cref="ItemMinimizedTemplate"/>
		/// <seealso cref="ItemMinimizedTemplateSelector"/>
		DataTemplateSelector ItemTemplateSelector { get; set; }
		
		/// <summary>
		/// Gets or sets the horizontal distance between the target corner of a <see cref="Breadcrumb"/> item and
		/// the origin corner of the <see cref="BreadcrumbMenuItem"/>.
		/// </summary>
		/// <value>The horizontal distance between the target corner of a <see cref="Breadcrumb"/> item and the origin corner of the <see cref="BreadcrumbMenuItem"/>. The default is 0.</value>
		double MenuHorizontalOffset { get; set; }

		/// <summary>
		/// Gets or sets the <see langword="Style"/> that is applied to the container of a
		/// <see cref="BreadcrumbMenuItem"/> when the <see cref="BreadcrumbMenuItem"/> displays in expanded mode.
		/// </summary>
		/// <value>A <see cref="Style"/> that is applied to the container of a <see cref="BreadcrumbMenuItem"/> when the <see cref="BreadcrumbMenuItem"/> displays in expanded mode. The default is an empty style.</value>
		/// <remarks>
		/// Use this property to customize the appearance of the <see cref="BreadcrumbMenuItem"/> for <see cref="Breadcrumb"/> when it displays in expanded mode.
		/// <note>
		/// For most use cases, this property should not be used in conjunction with the appearance-related properties of <see cref="BreadcrumbMenuItem"/> such as <see cref="Control.Background"/>, <see cref="Control.BorderBrush"/>, and so forth as this may result in clashing UI elements.
		/// </note>
		/// </remarks>
		/// <seealso cref="MenuItemContainerExpandedStyleSelector"/>
		Style MenuItemContainerExpandedStyle { get; set; }
		
		/// <summary>
		/// Gets or sets the custom style selector to support the <see cref="MenuItemContainerExpandedStyle"/>
		/// setting selection logic for <see cref="BreadcrumbMenuItem"/>.
		/// </summary>
		/// <value>A <see cref="StyleSelector"/> that is applied to the container of a <see cref="BreadcrumbMenuItem"/> when the <see cref="BreadcrumbMenuItem"/> displays in expanded mode. The default is an empty style.</value>
		/// <remarks>
		/// Use this property for providing different styles based on custom logic. The
		/// <see cref="MenuItemContainerExpandedStyle"/> property will be ignored if both are set. For most cases,
		/// the <see cref="MenuItemContainerExpandedStyle"/> property provides the necessary flexibility.
		/// </remarks>
		/// <seealso cref="MenuItemContainerExpandedStyle"/>
		StyleSelector MenuItemContainerExpandedStyleSelector { get; set; }

		/// <summary>
		/// Gets or sets the <see langword="Style"/> that is applied to the container of a <see cref="Breadcrumb"/> item.
		/// </summary>
		/// <value>A <see cref="Style"/> that is applied to the container of a <see cref="Breadcrumb"/> item. The default is an empty style.</value>
		/// <remarks>
		/// Use this property to customize the appearance of the <see cref="BreadcrumbMenuItem"/> for <see cref="Breadcrumb"/>.
		/// <note>
		/// For most use cases, this property should not be used in conjunction with the appearance-related properties of <see cref="BreadcrumbMenuItem"/> such as <see cref="Control.Background"/>, <see cref="Control.BorderBrush"/>, and so forth as this may result in clashing UI elements.
		/// </note>
		/// </remarks>
		/// <seealso cref="MenuItemContainerStyleSelector"/>
		Style MenuItemContainerStyle { get; set; }
		
		/// <summary>
		/// Gets or sets the custom style selector to support the <see cref="MenuItemContainerStyle"/> setting selection logic for
		/// <see cref="BreadcrumbMenuItem"/>.
		/// </summary>
		/// <value>A <see cref="StyleSelector"/> that is applied to the container of a <see cref="Breadcrumb"/> item. The default is an empty style.</value>
		/// <remarks>
		/// Use this property for providing different styles based on custom logic. The
		/// <see cref="MenuItemContainerStyle"/> property will be ignored if both are set. For most cases,
		/// the <see cref="MenuItemContainerStyle"/> property provides the necessary flexibility.
		/// </remarks>
		/// <seealso cref="MenuItemContainerStyle"/>
		StyleSelector MenuItemContainerStyleSelector { get; set; }
		
		/// <summary>
		/// Gets or sets the expanded <see cref="DataTemplate"/> used to display <see cref="BreadcrumbMenuItem"/> items in control.
		/// </summary>
		/// <value>The expanded <see cref="DataTemplate"/> used to display the <see cref="BreadcrumbMenuItem"/> items in the control. The default is <c>null</c>.</value>
		/// <seealso cref="ItemTemplate"/>
		/// <seealso cref="ItemTemplateSelector"/>
		/// <seealso cref="MenuItemTemplate"/>
		/// <seealso cref="MenuItemTemplateSelector"/>
		/// <seealso cref="MenuItemExpandedTemplateSelector"/>
		DataTemplate MenuItemExpandedTemplate { get; set; }
		
		/// <summary>
		/// Gets or sets the expanded <see cref="DataTemplateSelector"/> that can be used to customize
		/// <see cref="BreadcrumbMenuItem"/> display template logic for <see cref="Breadcrumb"/>.
		/// </summary>
		/// <value>The expanded <see cref="DataTemplateSelector"/> that is used to display items in the control and its sub-items. The default is <c>null</c>.</value>
		/// <seealso cref="ItemTemplate"/>
		/// <seealso cref="ItemTemplateSelector"/>
		/// <seealso cref="MenuItemTemplate"/>
		/// <seealso cref="MenuItemTemplateSelector"/>
		/// <seealso cref="MenuItemExpandedTemplate"/>
		DataTemplateSelector MenuItemExpandedTemplateSelector { get; set; }
		
		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> used to display <see cref="BreadcrumbMenuItem"/> items in control.
		/// </summary>
		/// <value>The <see cref="DataTemplate"/> used to display the <see cref="BreadcrumbMenuItem"/> items in the control. The default is <c>null</c>.</value>
		/// <seealso cref="ItemTemplate"/>
		/// <seealso cref="ItemTemplateSelector"/>
		/// <seealso cref="MenuItemTemplateSelector"/>
		/// <seealso cref="MenuItemExpandedTemplate"/>
		/// <seealso cref="MenuItemExpandedTemplateSelector"/>
		DataTemplate MenuItemTemplate { get; set; }
		
		/// <summary>
		/// Gets or sets the <see cref="DataTemplateSelector"/> that can be used to customize
		/// <see cref="BreadcrumbMenuItem"/> display template logic for <see cref="Breadcrumb"/>.
		/// </summary>
		/// <value>The <see cref="DataTemplateSelector"/> that is used to display items in the control and its sub-items. The default is <c>null</c>.</value>
		/// <seealso cref="ItemTemplate"/>
		/// <seealso cref="ItemTemplateSelector"/>
		/// <seealso cref="MenuItemTemplate"/>
		/// <seealso cref="MenuItemExpandedTemplate"/>
		/// <seealso cref="MenuItemExpandedTemplateSelector"/>
		DataTemplateSelector MenuItemTemplateSelector { get; set; }

		/// <summary>
		/// Gets or sets the vertical distance between the target corner of a <see cref="Breadcrumb"/> item and
		/// the origin corner of the <see cref="BreadcrumbMenuItem"/>.
		/// </summary>
		/// <value>The distance between the target corner of a <see cref="Breadcrumb"/> item and the origin corner of the <see cref="BreadcrumbMenuItem"/>. The default is 0.</value>
		double MenuVerticalOffset { get; set; }
	}
}
