using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents the preview control for the document rafting drop target.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DocumentRaftingDropTarget : PreviewControl {

		/// <summary>
		/// Initializes the <see cref="DocumentRaftingDropTarget"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DocumentRaftingDropTarget() {
			Control.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentRaftingDropTarget), new FrameworkPropertyMetadata(typeof(DocumentRaftingDropTarget)));
		}

	}

}
