namespace QuaneniaSoftware.Windows.DocumentManagement {

	/// <summary>Defines a reference to a document, as listed among the recent documents.</summary>
	public interface IDocumentReference {

		/// <summary>Gets or sets whether the document is pinned to the recent document list.</summary>
		bool IsPinnedRecentDocument { get; set; }
	}
}
