namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input
{
	/// <summary>Specifies the action of a value command parameter.</summary>
	public enum ValueCommandParameterAction
	{
		/// <summary>The value is committed.</summary>
		Commit,
		/// <summary>The value is previewed.</summary>
		Preview,
		/// <summary>The preview of the value is cancelled.</summary>
		CancelPreview
	}
}
