using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents the preview control for the floating tool window rafting drop target.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ToolWindowRaftingDropTarget : PreviewControl {

		/// <summary>
		/// Identifies the <see cref="ToolWindowRaftingDropTarget.Content"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ToolWindowRaftingDropTarget), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Initializes the <see cref="ToolWindowRaftingDropTarget"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ToolWindowRaftingDropTarget() {
			Control.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindowRaftingDropTarget), new FrameworkPropertyMetadata(typeof(ToolWindowRaftingDropTarget)));
		}

		/// <summary>
		/// Gets/sets the drop target content.
		/// </summary>
		/// <value>An <see cref="Object"/> value.</value>
		public object Content {
			get { return (object)this.GetValue(ToolWindowRaftingDropTarget.ContentProperty); }
			set { this.SetValue(ToolWindowRaftingDropTarget.ContentProperty, value); }
		}

	}

}
