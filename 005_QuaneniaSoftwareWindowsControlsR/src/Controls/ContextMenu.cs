namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System.Windows;
	using System.Windows.Input;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

	/// <summary>
	/// Represents a context menu that can show a <see cref="MiniToolBar"/> with it: the toolbar first
	/// appears as <see cref="AdditionalContent"/> above or below the menu, and becomes interactive
	/// when the mouse moves onto it.
	/// </summary>
	public class ContextMenu : System.Windows.Controls.ContextMenu {

		/// <summary>Identifies the <see cref="AdditionalContent"/> dependency property.</summary>
		public static readonly DependencyProperty AdditionalContentProperty = DependencyProperty.Register("AdditionalContent", typeof(object), typeof(ContextMenu), new FrameworkPropertyMetadata(null));
		/// <summary>Identifies the <see cref="IsAdditionalContentBelow"/> dependency property.</summary>
		public static readonly DependencyProperty IsAdditionalContentBelowProperty = DependencyProperty.Register("IsAdditionalContentBelow", typeof(bool), typeof(ContextMenu), new FrameworkPropertyMetadata(false));
		/// <summary>Identifies the <see cref="MiniToolBar"/> dependency property.</summary>
		public static readonly DependencyProperty MiniToolBarProperty = DependencyProperty.Register("MiniToolBar", typeof(MiniToolBar), typeof(ContextMenu), new FrameworkPropertyMetadata(null));

		static ContextMenu() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ContextMenu), new FrameworkPropertyMetadata(typeof(ContextMenu)));
		}

		/// <summary>Gets or sets the content shown above or below the menu.</summary>
		public object AdditionalContent { get { return this.GetValue(AdditionalContentProperty); } set { this.SetValue(AdditionalContentProperty, value); } }
		/// <summary>Gets or sets whether the additional content is below the menu.</summary>
		public bool IsAdditionalContentBelow { get { return (bool)this.GetValue(IsAdditionalContentBelowProperty); } set { this.SetValue(IsAdditionalContentBelowProperty, value); } }
		/// <summary>Gets or sets the mini toolbar shown with the menu.</summary>
		public MiniToolBar MiniToolBar { get { return (MiniToolBar)this.GetValue(MiniToolBarProperty); } set { this.SetValue(MiniToolBarProperty, value); } }

		/// <summary>Shows the mini toolbar with the opened menu.</summary>
		protected override void OnOpened(RoutedEventArgs e) {
			base.OnOpened(e);
			MiniToolBarService.ShowContextMenuMiniToolBar(this);
		}

		/// <summary>Turns the picture of the mini toolbar into the interactive toolbar when the mouse reaches it.</summary>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			UIElement additionalContent = this.AdditionalContent as UIElement;
			if ((this.MiniToolBar != null) && (additionalContent != null) && additionalContent.IsMouseOver)
				MiniToolBarService.Current.PopupContextMenuMiniToolBar(this);
		}
	}
}
