namespace QuaneniaSoftware.Windows.DocumentManagement {
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;

	/// <summary>
	/// Keeps the recent documents (most recent first) and the filtered list shown to the user: the
	/// pinned documents first, then the others, at most <see cref="MaxFilteredDocumentCount"/> of them.
	/// </summary>
	public class RecentDocumentManager {

		/// <summary>The most documents shown in the recent document list.</summary>
		public const int MaxFilteredDocumentCount = 9;

		private readonly ObservableCollection<IDocumentReference> documents = new ObservableCollection<IDocumentReference>();
		private readonly ObservableCollection<IDocumentReference> filteredDocuments = new ObservableCollection<IDocumentReference>();
		private readonly ReadOnlyObservableCollection<IDocumentReference> readOnlyFilteredDocuments;

		/// <summary>Initializes a new instance of the <see cref="RecentDocumentManager"/> class.</summary>
		public RecentDocumentManager() {
			this.readOnlyFilteredDocuments = new ReadOnlyObservableCollection<IDocumentReference>(this.filteredDocuments);
			this.documents.CollectionChanged += (sender, e) => this.RebindFilteredDocuments();
		}

		/// <summary>Gets the recent documents, the most recent first.</summary>
		public IList<IDocumentReference> Documents {
			get { return this.documents; }
		}

		/// <summary>Gets the documents shown in the recent document list.</summary>
		public ReadOnlyObservableCollection<IDocumentReference> FilteredDocuments {
			get { return this.readOnlyFilteredDocuments; }
		}

		/// <summary>Rebuilds the filtered document list from the recent documents.</summary>
		public void RebindFilteredDocuments() {
			List<IDocumentReference> ordered = this.documents
				.OrderByDescending(document => document.IsPinnedRecentDocument)
				.Take(MaxFilteredDocumentCount).ToList();
			this.filteredDocuments.Clear();
			foreach (IDocumentReference document in ordered)
				this.filteredDocuments.Add(document);
		}
	}
}
