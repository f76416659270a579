using System;

namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Describes how a selection of a <see cref="WizardPage"/> is made.
	/// </summary>
	[Flags]
	public enum WizardPageSelectionFlags
	{
		/// <summary>A manual selection, in no particular direction.</summary>
		Default = 0x0,
		/// <summary>The selection moves forward through the wizard.</summary>
		ForwardProgress = 0x1,
		/// <summary>The selection moves backward through the wizard.</summary>
		BackwardProgress = 0x2,
		/// <summary>The selection is made by the <see cref="WizardCommands.NextPage"/> command.</summary>
		NextPageCommand = 0x4,
		/// <summary>The selection is made by the <see cref="WizardCommands.PreviousPage"/> command.</summary>
		PreviousPageCommand = 0x8,
		/// <summary>The selection is made by the <see cref="WizardCommands.GoToPage"/> command.</summary>
		GoToPageCommand = 0x10,
		/// <summary>The selection is made by the <see cref="WizardCommands.BacktrackToPage"/> command.</summary>
		BacktrackToPageCommand = 0x20,
	}
}
