using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {

	/// <summary>
	/// Represents a collection of serialized layout objects.
	/// </summary>
	public class XmlObjectCollection : DeferrableObservableCollection<XmlObjectBase> {
	}

	/// <summary>
	/// Represents a collection of <see cref="XmlRaftingHost"/> instances.
	/// </summary>
	public class XmlRaftingHostCollection : DeferrableObservableCollection<XmlRaftingHost> {
	}

	/// <summary>
	/// Represents a serialized layout object that records the sizes of an element in each state.
	/// </summary>
	public abstract class XmlSizedDockingObject : XmlObjectBase {

		/// <summary>Gets or sets the size when auto-hidden.</summary>
		public Size AutoHideSize { get; set; }

		/// <summary>Gets or sets the size when docked.</summary>
		public Size DockedSize { get; set; }

		/// <summary>Gets or sets the size when a document.</summary>
		public Size DocumentSize { get; set; }

		/// <summary>Gets or sets the current size.</summary>
		public Size Size { get; set; }

		/// <summary>Gets or sets the size when undocked or floating.</summary>
		public Size UndockedSize { get; set; }
	}

	/// <summary>
	/// Represents a serialized <see cref="Primitives.AutoHideHost"/>.
	/// </summary>
	[XmlType("AutoHideHost")]
	public class XmlAutoHideHost : XmlObjectBase {
		private readonly XmlObjectCollection children = new XmlObjectCollection();

		/// <summary>Gets the serialized tab strips of the host's sides.</summary>
		public XmlObjectCollection Children {
			get { return this.children; }
		}
	}

	/// <summary>
	/// Represents the serialized containers of one side of the <see cref="Primitives.AutoHideHost"/>.
	/// </summary>
	[XmlType("AutoHideTabStrip")]
	public class XmlAutoHideTabStrip : XmlObjectBase {
		private readonly XmlObjectCollection children = new XmlObjectCollection();

		/// <summary>Gets the serialized containers.</summary>
		public XmlObjectCollection Children {
			get { return this.children; }
		}

		/// <summary>Gets or sets the side of the host.</summary>
		[XmlAttribute]
		public Dock Side { get; set; }
	}

	/// <summary>
	/// Represents a serialized <see cref="RaftingHost"/>.
	/// </summary>
	[XmlType("RaftingHost")]
	public class XmlRaftingHost : XmlObjectBase {

		/// <summary>Gets or sets the serialized content.</summary>
		public XmlObjectBase Content { get; set; }

		/// <summary>Gets or sets the location of the floating window.</summary>
		public Point? Location { get; set; }

		/// <summary>Gets or sets the size of the host.</summary>
		public Size Size { get; set; }

		/// <summary>Gets or sets the state of the host.</summary>
		[XmlAttribute]
		public DockingWindowState State { get; set; }

		/// <summary>Gets or sets the unique ID of the host.</summary>
		[XmlAttribute]
		public Guid UniqueId { get; set; }
	}

	/// <summary>
	/// Represents a serialized <see cref="SplitContainer"/>.
	/// </summary>
	[XmlType("SplitContainer")]
	public class XmlSplitContainer : XmlSizedDockingObject {
		private readonly XmlObjectCollection children = new XmlObjectCollection();

		/// <summary>Gets the serialized children.</summary>
		public XmlObjectCollection Children {
			get { return this.children; }
		}

		/// <summary>Gets or sets the orientation.</summary>
		[XmlAttribute]
		public Orientation Orientation { get; set; }

		/// <summary>Gets or sets the unique ID.</summary>
		[XmlAttribute]
		public Guid UniqueId { get; set; }
	}

	/// <summary>
	/// Represents a serialized <see cref="StandardMdiHost"/>.
	/// </summary>
	[XmlType("StandardMdiHost")]
	public class XmlStandardMdiHost : XmlObjectBase {
		private readonly XmlObjectCollection children = new XmlObjectCollection();

		/// <summary>Gets the references to the windows of the host.</summary>
		public XmlObjectCollection Children {
			get { return this.children; }
		}
	}

	/// <summary>
	/// Represents a serialized <see cref="TabbedMdiContainer"/>.
	/// </summary>
	[XmlType("TabbedMdiContainer")]
	public class XmlTabbedMdiContainer : XmlSizedDockingObject {
		private readonly XmlObjectCollection children = new XmlObjectCollection();

		/// <summary>Gets the references to the windows and placeholders of the container.</summary>
		public XmlObjectCollection Children {
			get { return this.children; }
		}

		/// <summary>Gets or sets the unique ID.</summary>
		[XmlAttribute]
		public Guid UniqueId { get; set; }
	}

	/// <summary>
	/// Represents a serialized <see cref="TabbedMdiHost"/>.
	/// </summary>
	[XmlType("TabbedMdiHost")]
	public class XmlTabbedMdiHost : XmlObjectBase {

		/// <summary>Gets or sets the serialized content.</summary>
		public XmlObjectBase Content { get; set; }
	}

	/// <summary>
	/// Represents a serialized <see cref="ToolWindow"/>.
	/// </summary>
	[XmlType("ToolWindow")]
	public class XmlToolWindow : XmlSizedDockingObject {

		/// <summary>Gets or sets whether the window is open.</summary>
		[XmlAttribute]
		public bool IsOpen { get; set; }

		/// <summary>Gets or sets the last state that is neither floating nor undocked.</summary>
		[XmlAttribute]
		public DockingWindowState LastState { get; set; }

		/// <summary>Gets or sets the name of the window.</summary>
		[XmlAttribute]
		public string Name { get; set; }

		/// <summary>Gets or sets the last location of the window when floating.</summary>
		public Point? RaftingLocation { get; set; }

		/// <summary>Gets or sets the state.</summary>
		[XmlAttribute]
		public DockingWindowState State { get; set; }

		/// <summary>Gets or sets the title.</summary>
		[XmlAttribute]
		public string Title { get; set; }

		/// <summary>Gets or sets the unique ID.</summary>
		[XmlAttribute]
		public Guid UniqueId { get; set; }
	}

	/// <summary>
	/// Represents a serialized <see cref="ToolWindowContainer"/>.
	/// </summary>
	[XmlType("ToolWindowContainer")]
	public class XmlToolWindowContainer : XmlSizedDockingObject {
		private readonly XmlObjectCollection children = new XmlObjectCollection();

		/// <summary>Gets the references to the windows and placeholders of the container.</summary>
		public XmlObjectCollection Children {
			get { return this.children; }
		}

		/// <summary>Gets or sets the unique ID.</summary>
		[XmlAttribute]
		public Guid UniqueId { get; set; }
	}

	/// <summary>
	/// Represents a reference to a serialized <see cref="ToolWindow"/>.
	/// </summary>
	[XmlType("ToolWindowRef")]
	public class XmlToolWindowRef : XmlObjectBase {

		/// <summary>Gets or sets the name of the window.</summary>
		[XmlAttribute]
		public string Name { get; set; }

		/// <summary>Gets or sets the unique ID of the window.</summary>
		[XmlAttribute]
		public Guid UniqueId { get; set; }
	}

	/// <summary>
	/// Represents a serialized placeholder that keeps a closed or moved window's place.
	/// </summary>
	[XmlType("Track")]
	public class XmlTrack : XmlObjectBase {

		/// <summary>Gets or sets the unique ID of the window the placeholder stands for.</summary>
		[XmlAttribute]
		public Guid UniqueId { get; set; }
	}

	/// <summary>
	/// Represents a serialized <see cref="Docking.Workspace"/>.
	/// </summary>
	[XmlType("Workspace")]
	public class XmlWorkspace : XmlSizedDockingObject {

		/// <summary>Gets or sets the serialized content.</summary>
		public XmlObjectBase Content { get; set; }

		/// <summary>Gets or sets the unique ID.</summary>
		[XmlAttribute]
		public Guid UniqueId { get; set; }
	}
}
