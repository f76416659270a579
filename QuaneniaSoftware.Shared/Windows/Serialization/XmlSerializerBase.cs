using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Serialization {

	/// <summary>
	/// The base of a serializer that saves the layout of an object as XML and applies saved XML to an object.
	/// </summary>
	/// <typeparam name="TObject">The type of the object whose layout is saved.</typeparam>
	/// <typeparam name="TRoot">The type of the root XML node.</typeparam>
	/// <remarks>
	/// Saving builds the <see cref="RootNode"/> with <see cref="CreateRootNodeFor"/> and writes it; loading reads the
	/// <see cref="RootNode"/> and applies it with <see cref="ApplyTo"/>.
	/// </remarks>
	public abstract class XmlSerializerBase<TObject, TRoot> where TRoot : XmlObjectBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlSerializerBase{TObject, TRoot}"/> class.
		/// </summary>
		protected XmlSerializerBase() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlSerializerBase{TObject, TRoot}"/> class with a root node.
		/// </summary>
		/// <param name="rootNode">The root node to apply.</param>
		protected XmlSerializerBase(TRoot rootNode) {
			this.RootNode = rootNode;
		}

		/// <summary>
		/// Gets or sets the handler called after each node has been applied to an object.
		/// </summary>
		public EventHandler<ItemSerializationEventArgs> ObjectDeserializedHandler { get; set; }

		/// <summary>
		/// Gets or sets the handler called after each object has been written to a node.
		/// </summary>
		public EventHandler<ItemSerializationEventArgs> ObjectSerializedHandler { get; set; }

		/// <summary>
		/// Gets or sets the root node last created, read or given.
		/// </summary>
		public TRoot RootNode { get; set; }

		/// <summary>
		/// Applies the <see cref="RootNode"/> to an object.
		/// </summary>
		/// <param name="obj">The object to change.</param>
		public abstract void ApplyTo(TObject obj);

		/// <summary>
		/// Creates a root node that stands for an object.
		/// </summary>
		/// <param name="obj">The object to represent.</param>
		/// <returns>The root node.</returns>
		public abstract TRoot CreateRootNodeFor(TObject obj);

		/// <summary>
		/// Reads a layout from a string and applies it to an object.
		/// </summary>
		/// <param name="text">The XML text.</param>
		/// <param name="obj">The object to change.</param>
		public void LoadFromString(string text, TObject obj) {
			using (StringReader reader = new StringReader(text))
				this.Load(reader, obj);
		}

		/// <summary>
		/// Returns the layout of an object as XML text.
		/// </summary>
		/// <param name="obj">The object whose layout is saved.</param>
		/// <returns>The XML text.</returns>
		public string SaveToString(TObject obj) {
			using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture)) {
				this.Save(writer, obj);
				return writer.ToString();
			}
		}

		/// <summary>
		/// Returns the <see cref="XmlSerializer"/> for the root node type and every node type it may hold.
		/// </summary>
		protected abstract XmlSerializer GetXmlSerializer();

		private void Load(TextReader reader, TObject obj) {
			this.RootNode = (TRoot)this.GetXmlSerializer().Deserialize(reader);
			this.ApplyTo(obj);
		}

		private void Save(TextWriter writer, TObject obj) {
			this.RootNode = this.CreateRootNodeFor(obj);
			this.GetXmlSerializer().Serialize(writer, this.RootNode);
		}
	}
}
