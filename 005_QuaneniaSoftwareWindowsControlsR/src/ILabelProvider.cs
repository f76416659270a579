namespace QuaneniaSoftware.Windows.Controls.Ribbon {

	/// <summary>Defines an element that has a label, which automation clients use as its name.</summary>
	public interface ILabelProvider {

		/// <summary>Gets the label.</summary>
		string Label { get; }
	}
}
