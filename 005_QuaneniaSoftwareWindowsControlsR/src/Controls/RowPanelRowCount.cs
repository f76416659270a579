namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Specifies the method used to determine the number of rows for a variant.</summary>
	public enum RowPanelRowCount
	{
		/// <summary>The number of rows should be two.</summary>
		Two,
		/// <summary>The number of rows should be three.</summary>
		Three
	}
}
