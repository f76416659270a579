using System.Windows.Controls;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Docking.Themes
{
	/// <summary>
	/// Serves as the base class for all Docking theme resource dictionaries.
	/// </summary>
	public abstract class DockingBaseDictionary : ThemedResourceDictionary
	{
		
		/// <summary>
		/// The name of the theme group.
		/// </summary>
		public const string GroupName = "Docking";
		
		/// <summary>
		/// Returns the group name for the theme.
		/// </summary>
		public override string Group { get { return GroupName; } }

		protected DockingBaseDictionary()
		{
		}

	}

}
