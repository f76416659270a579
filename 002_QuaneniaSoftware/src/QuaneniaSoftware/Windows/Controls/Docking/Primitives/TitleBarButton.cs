using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {

	/// <summary>
	/// Represents a button on the title bar or tab strip of a docking container, which can open a popup menu.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class TitleBarButton : PopupButton {

		/// <summary>
		/// Identifies the <c>IsActive</c> attached dependency property: whether the container the button is on is the
		/// active one, which has the keyboard focus or an open menu.
		/// </summary>
		public static readonly DependencyProperty IsActiveProperty = DependencyProperty.RegisterAttached("IsActive", typeof(bool), typeof(TitleBarButton),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Initializes the <see cref="TitleBarButton"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TitleBarButton() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(TitleBarButton), new FrameworkPropertyMetadata(typeof(TitleBarButton)));
			FocusableProperty.OverrideMetadata(typeof(TitleBarButton), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Returns whether the specified element is within the active container.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <returns><c>true</c> if the container is active; otherwise, <c>false</c>.</returns>
		public static bool GetIsActive(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsActiveProperty);
		}

		/// <summary>
		/// Sets whether the specified container is the active one.
		/// </summary>
		/// <param name="obj">The container.</param>
		/// <param name="value">Whether the container is active.</param>
		internal static void SetIsActive(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(IsActiveProperty, value);
		}
	}
}
