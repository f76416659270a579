using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Provides data for a SelectedPageChange or PreviewSelectedPageChange event.
	/// </summary>
	public class WizardSelectedPageChangeEventArgs : CancelRoutedEventArgs
	{
		private WizardPage oldSelectedPage;
		private WizardPage newSelectedPage;
		private WizardPageSelectionFlags selectionFlags;

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardSelectedPageChangeEventArgs" /> class.
		/// </summary>
		/// <param name="oldSelectedPage">The old <see cref="WizardPage" />.</param>
		/// <param name="newSelectedPage">The new <see cref="WizardPage" />.</param>
		/// <param name="selectionFlags">The current <see cref="WizardPageSelectionFlags"/>.</param>
		/// <param name="routedEvent">The event associated with this data.</param>
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		public WizardSelectedPageChangeEventArgs(WizardPage oldSelectedPage, WizardPage newSelectedPage, WizardPageSelectionFlags selectionFlags, RoutedEvent routedEvent)
			: base(routedEvent)
		{
			this.oldSelectedPage = oldSelectedPage;
			this.newSelectedPage = newSelectedPage;
			this.selectionFlags = selectionFlags;
		}

		/// <summary>
		/// Invokes a typed EventHandler.
		/// </summary>
		/// <param name="genericHandler">A System.Delegate that represents the RaiseEvent event handler.</param>
		/// <param name="genericTarget">The System.Object that handles the event at the element instance level.</param>
		protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
		{
			EventHandler<WizardSelectedPageChangeEventArgs> handler = (EventHandler<WizardSelectedPageChangeEventArgs>)genericHandler;
			handler(genericTarget, this);
		}

		/// <summary>
		/// Gets the <see cref="WizardPage" /> that is going to be made the SelectedPage.
		/// </summary>
		/// <value>The new <see cref="WizardPage" />.</value>
		public WizardPage NewSelectedPage
		{
			get { return this.newSelectedPage; }
		}

		/// <summary>
		/// Gets the <see cref="WizardPage" /> that was previously the SelectedPage.
		/// </summary>
		/// <value>The old <see cref="WizardPage" />.</value>
		public WizardPage OldSelectedPage
		{
			get { return this.oldSelectedPage; }
		}

		/// <summary>
		/// Gets the associated <see cref="WizardPageSelectionFlags"/> leading to the current event action.
		/// </summary>
		/// <value>The <see cref="WizardPageSelectionFlags"/>.</value>
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		public WizardPageSelectionFlags SelectionFlags
		{
			get { return this.selectionFlags; }
		}
	}
}
