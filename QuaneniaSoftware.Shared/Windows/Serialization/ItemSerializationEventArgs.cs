using System;

namespace QuaneniaSoftware.Windows.Serialization {

	/// <summary>
	/// Provides data for the handlers that an <see cref="XmlSerializerBase{TObject, TRoot}"/> calls when it has
	/// written an object to a node or applied a node to an object.
	/// </summary>
	public class ItemSerializationEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemSerializationEventArgs"/> class.
		/// </summary>
		/// <param name="item">The object that was serialized or deserialized.</param>
		/// <param name="node">The XML node that stands for the object.</param>
		public ItemSerializationEventArgs(object item, XmlObjectBase node) {
			this.Item = item;
			this.Node = node;
		}

		/// <summary>
		/// Gets the object that was serialized or deserialized.
		/// </summary>
		public object Item { get; private set; }

		/// <summary>
		/// Gets the XML node that stands for the object; a handler may add its own data to it.
		/// </summary>
		public XmlObjectBase Node { get; private set; }
	}
}
