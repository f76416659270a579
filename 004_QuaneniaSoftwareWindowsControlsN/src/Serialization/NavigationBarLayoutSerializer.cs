using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows;
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Serialization {
	
    /// <summary>
    /// Represents a collection of <see cref="XmlNavigationPane"/> instances.
    /// </summary>
    public class XmlNavigationPaneCollection : DeferrableObservableCollection<XmlNavigationPane> {}
	
	/// <summary>
	/// Represents an XML serializable <see cref="NavigationPane"/>.
	/// </summary>
	[XmlType("NavigationPane")]
	public class XmlNavigationPane : XmlObjectBase {
		private string name;
		private Visibility visibility;

		/// <summary>
		/// Gets or sets the <see cref="Name"/> of the associated <see cref="NavigationPane"/>.
		/// </summary>
		/// <value>A <see cref="String"/>.</value>
		[XmlAttribute]
		public string Name { get { return name; } set { name = value; } }
    
		/// <summary>
		/// Gets or sets the <see cref="Visibility"/> of the associated <see cref="NavigationPane"/>.
		/// </summary>
		/// <value>
		/// A <see cref="Visibility"/> value.  The default value is <see cref="Visibility.Visible"/>.
		/// </value>
		[XmlAttribute]
		public Visibility Visibility { get { return visibility; } set { visibility = value; } }
	}
    
	/// <summary>
	/// Provides the ability to serialize/deserialize <see cref="NavigationBar"/> layout information in XML format.
	/// </summary>
	public class NavigationBarLayoutSerializer : XmlSerializerBase<NavigationBar, XmlNavigationBarLayout> {
		
		/// <summary>
		/// Initializes a new instance of the <c>NavigationBarLayoutSerializer</c> class.
		/// </summary>
		public NavigationBarLayoutSerializer() : base() {}
		
		/// <summary>
		/// Initializes a new instance of the <c>NavigationBarLayoutSerializer</c> class.
		/// </summary>
		/// <param name="layout">An <see cref="XmlNavigationBarLayout"/> to use as the root node.</param>
		public NavigationBarLayoutSerializer(XmlNavigationBarLayout layout) : base(layout) {}

		private void ApplyToBar(NavigationBar currentBar, XmlNavigationBarLayout layout) {
			// Check if serialized collection has same count
			if (currentBar.Items.Count != layout.Items.Count)
				throw new SerializationException("The layout does not contain the same number of panes as the navigation bar.");
				
			// Build a list of the panes in the serialized order
			int newSelectedIndex = -1;
			List<NavigationPane> panes = new List<NavigationPane>();
			foreach (XmlNavigationPane xmlPane in layout.Items) {
			
				// Locate the pane
				NavigationPane newPane = CreatePane(currentBar, xmlPane);

				// If we have a pane to add...
				if (newPane != null) {

					// Check if this should be the selected pane
					if (newPane.Name == layout.SelectedPaneName) newSelectedIndex = panes.Count;
					
					panes.Add(newPane);
				}
			}
			
			// Apply the panes
			if (currentBar.ItemsSource == null) currentBar.Items.Clear();
			currentBar.ItemsSource = panes;
			currentBar.MaxLargePaneCount = layout.MaxLargePaneCount;
			if (newSelectedIndex != -1) currentBar.SelectedIndex = newSelectedIndex;
			
			if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(currentBar, layout));
		}
		
		private NavigationPane CreatePane(NavigationBar currentBar, XmlNavigationPane pane) {
				
			// Locate the pane in the UI
			NavigationPane result = null;
			for (int i = 0; i < currentBar.Items.Count; i++) {
				NavigationPane uiPane = currentBar.ItemContainerGenerator.ContainerFromIndex(i) as NavigationPane;
				if (uiPane != null) {
					if (uiPane.Name == pane.Name) {
						result = uiPane;
						break;
					}
				}
			}

			// ... Not found
			if (result == null)
				throw new SerializationException(string.Format(CultureInfo.CurrentCulture, "Failed to find a pane with the name '{0}'.", pane.Name));
		
			result.Visibility = pane.Visibility;
			
			if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(result, pane));
			
			return result;
		}

		private XmlNavigationBarLayout CreateLayout(NavigationBar currentBar) {
			if (currentBar == null) throw new ArgumentNullException("currentBar");

			// Create a new layout to fill
			XmlNavigationBarLayout result = new XmlNavigationBarLayout();
			result.MaxLargePaneCount = currentBar.MaxLargePaneCount;
			
			// Get the pane that is currently active
			NavigationPane selectedPane = currentBar.SelectedItem as NavigationPane;
			if (selectedPane != null) {
				if (String.IsNullOrEmpty(selectedPane.Name))
					throw new SerializationException("The selected pane must have a name to be serialized.");
				result.SelectedPaneName = selectedPane.Name;
			}
			
			// Iterate through panes in the UI
			for (int i = 0; i < currentBar.Items.Count; i++) {
				NavigationPane pane = currentBar.ItemContainerGenerator.ContainerFromIndex(i) as NavigationPane;
				if (pane != null) {
					// Add the Xml of this pane to the collection
					result.Items.Add(CreatePane(pane));
				}
			}
			
			if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(currentBar, result));
			
			return result;
		}
		
		private XmlNavigationPane CreatePane(NavigationPane pane) {
			if (pane == null) throw new ArgumentNullException("pane");
			
			XmlNavigationPane result = null;

			if (!String.IsNullOrEmpty(pane.Name)) {
				result = new XmlNavigationPane();
				result.Name = pane.Name;
				result.Visibility = pane.Visibility;
			}
			else
				throw new SerializationException("A pane must have a name to be serialized.");
			
			if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(pane, result));
			
			return result;
		}

		/// <summary>
		/// Applies the layout information contained in the root <see cref="XmlNavigationBarLayout"/> node to the specified <see cref="NavigationBar"/>.
		/// </summary>
		/// <param name="obj">The <see cref="NavigationBar"/> to manipulate.</param>
		public override void ApplyTo(NavigationBar obj) {
			if (base.RootNode != null) 
				this.ApplyToBar(obj, base.RootNode);
		}

		/// <summary>
		/// Creates and returns a new root node for the specified <see cref="NavigationBar"/>.
		/// </summary>
		/// <param name="obj">The <see cref="NavigationBar"/> to represent in a new root node.</param>
		/// <returns><see cref="XmlNavigationBarLayout"/>.</returns>
		public override XmlNavigationBarLayout CreateRootNodeFor(NavigationBar obj) {
			return this.CreateLayout(obj);
	    }

		/// <summary>
		/// Returns the XML serializer instance associated with this object.
		/// </summary>
		/// <returns>A <see cref="System.Xml.Serialization.XmlSerializer"/> object.</returns>
		protected override System.Xml.Serialization.XmlSerializer GetXmlSerializer() {
		    return new System.Xml.Serialization.XmlSerializer(typeof(XmlNavigationBarLayout), new Type[] {typeof(XmlNavigationPane)});
		}
	}
}
