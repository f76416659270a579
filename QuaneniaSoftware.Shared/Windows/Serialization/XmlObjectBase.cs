namespace QuaneniaSoftware.Windows.Serialization {

	/// <summary>
	/// The base of the objects that an <see cref="XmlSerializerBase{TObject, TRoot}"/> writes to XML and reads back,
	/// so that a node may hold any kind of layout object.
	/// </summary>
	public abstract class XmlObjectBase {
	}
}
