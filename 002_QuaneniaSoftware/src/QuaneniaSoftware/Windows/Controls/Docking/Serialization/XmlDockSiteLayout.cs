/*
 * XML-serializable layout types: an empty tool window collection type and a DockSiteLayout element
 * holding an auto-hide host, a content object, and collections of rafting hosts and tool windows.
 * XmlSerializer maps each attributed property to the element named in its attribute, and the
 * unattributed collections to elements named after their properties.
 */
using System.Resources;
using System.Xml.Serialization;
using System.Windows;
using System.Xml;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	public class XmlToolWindowCollection : DeferrableObservableCollection<XmlToolWindow> {
	}

	[XmlType("DockSiteLayout")]
	public class XmlDockSiteLayout : QuaneniaSoftware.Windows.Serialization.XmlObjectBase {
		private XmlAutoHideHost autoHideHosts__Field;
		private QuaneniaSoftware.Windows.Serialization.XmlObjectBase content__Field;

		/// <summary>
		/// Gets and sets the object's <see cref="XmlDockSiteLayout.AutoHideHost"/> value.
		/// </summary>
		[XmlElement("AutoHideHost")]
		public XmlAutoHideHost AutoHideHost {
			get { return this.autoHideHosts__Field; }
			set { this.autoHideHosts__Field = value; }
		}


		/// <summary>
		/// Gets and sets the object's <see cref="XmlDockSiteLayout.Content"/> value.
		/// </summary>
		[XmlElement("Content")]
		public QuaneniaSoftware.Windows.Serialization.XmlObjectBase Content {
			get { return this.content__Field; }
			set { this.content__Field = value; }
		}

		/// <summary>
		/// Created eagerly and exposed with no setter; XmlSerializer fills a get-only collection by
		/// adding to the existing instance, so this field must never be null.
		/// </summary>
		private XmlRaftingHostCollection __RaftingHosts__Field = new XmlRaftingHostCollection();

		public XmlRaftingHostCollection RaftingHosts {
			get { return this.__RaftingHosts__Field; }
		}

		/// <summary>
		/// Same get-only pattern as RaftingHosts; deserialized tool windows are added into this
		/// instance.
		/// </summary>
		private XmlToolWindowCollection __ToolWindows__Field = new XmlToolWindowCollection();

		public XmlToolWindowCollection ToolWindows {
			get { return this.__ToolWindows__Field; }
		}
	}
}
