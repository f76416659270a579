using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents the preview control for the floating tool window docked drop target.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ToolWindowDockedDropTarget : PreviewControl {

		/// <summary>
		/// Identifies the <see cref="ToolWindowDockedDropTarget.IsTabVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTabVisibleProperty = DependencyProperty.Register("IsTabVisible", typeof(bool), typeof(ToolWindowDockedDropTarget), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Initializes the <see cref="ToolWindowDockedDropTarget"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ToolWindowDockedDropTarget() {
			Control.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindowDockedDropTarget), new FrameworkPropertyMetadata(typeof(ToolWindowDockedDropTarget)));
		}

		/// <summary>
		/// Gets/sets whether the document tab is visible in the drop target.
		/// </summary>
		/// <value><b>true</b> if the tab is visible; otherwise <b>false</b>.</value>
		public bool IsTabVisible {
			get { return (bool)this.GetValue(IsTabVisibleProperty); }
			set { this.SetValue(IsTabVisibleProperty, value); }
		}

	}

}
