using QuaneniaSoftware.Windows.Controls.Ribbon.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>Provides information about why a command was executed.</summary>
	/// <filterpriority>1</filterpriority>
	public enum ExecuteReason
	{
		/// <summary>The command was executed using a mouse.</summary>
		/// <filterpriority>1</filterpriority>
		Mouse = 0,
		/// <summary>The command was executed using a keyboard.</summary>
		/// <filterpriority>1</filterpriority>
		Keyboard = 1,
		/// <summary>The command was executed using a key tip.</summary>
		/// <filterpriority>1</filterpriority>
		KeyTip = 2,
		/// <summary>The command was executed after the popup lost keyboard focus.</summary>
		/// <filterpriority>1</filterpriority>
		LostKeyboardFocus = 3,
		/// <summary>The source of the invocation is unknown.</summary>
		/// <filterpriority>1</filterpriority>
		Unknown = 4
	}
}
