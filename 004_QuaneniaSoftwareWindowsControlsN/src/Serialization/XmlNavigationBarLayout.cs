using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Serialization {
    /// <summary>
    /// Represents a <see cref="NavigationBar"/> serialized in XML.
    /// </summary>
    [XmlType("NavigationBarLayout")]
    public class XmlNavigationBarLayout : QuaneniaSoftware.Windows.Serialization.XmlObjectBase {
		private XmlNavigationPaneCollection items = new XmlNavigationPaneCollection();
        private int maxLargePaneCount = 5;
        private string selectedPaneName;

        /// <summary>
        /// Gets the collection of serialized <see cref="NavigationPane"/> objects.
        /// </summary>
        [XmlElement("NavigationPane")]
		public XmlNavigationPaneCollection Items {
            get { return items; }
        }

        /// <summary>
        /// Gets or sets the maximum number of large panes that will be displayed.
        /// </summary>
        /// <value>The maximum number of large panes that will be displayed.</value>
        [XmlAttribute]
        public int MaxLargePaneCount {
            get { return maxLargePaneCount; }
            set { maxLargePaneCount = value; }
        }

        /// <summary>
        /// Gets or sets the name of the selected pane.
        /// </summary>
        /// <value>The name of the selected pane.</value>
        [XmlAttribute]
        public string SelectedPaneName {
            get { return selectedPaneName; }
            set { selectedPaneName = value; }
        }
    }
}
