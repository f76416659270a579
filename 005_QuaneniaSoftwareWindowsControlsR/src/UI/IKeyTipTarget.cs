namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {

	/// <summary>Defines an element that a key tip accesses.</summary>
	public interface IKeyTipTarget {

		/// <summary>Performs the access of the key tip; returns whether key tip mode ends.</summary>
		bool PerformKeyTipAccess(string keyTipAccessText);
	}
}
