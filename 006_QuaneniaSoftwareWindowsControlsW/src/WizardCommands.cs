/*
 * Defines the seven routed commands of the Wizard control and, in the static constructor,
 * registers class-level command bindings so that every Wizard instance handles them without
 * per-instance bindings. Each CanExecute handler first takes the selected page's nullable setting,
 * falls back to the wizard's setting, and for some commands then falls back to a computed rule.
 * Navigation handlers accept an int or numeric string as an index into Items, another string as a
 * name resolved by GetPageStackItemAsPage, or a WizardPage, and finish by calling SetSelectedPage
 * with a direction flag and a command flag. Cancel, Finish and Help raise a preview event, then
 * the page's event, then the wizard's event, skipping later events once Handled is set. The
 * CODE_ANALYSIS symbol keeps the conditional SuppressMessage attribute on the static constructor.
 */
#define CODE_ANALYSIS

namespace QuaneniaSoftware.Windows.Controls.Wizard {
	using System;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Interop;

	/// <summary>
	/// Manages the commands for an <see cref="Wizard"/> control.
	/// </summary>
	public static class WizardCommands {

		// Fields
		private static RoutedCommand backtrackToPage = new RoutedCommand(Module.a("BacktrackToPage", 13), typeof(Wizard));
		/// <summary>
		/// Every command is owned by Wizard, and these single shared instances are the ones the
		/// class bindings in the static constructor are registered for, so the bindings match by
		/// identity.
		/// </summary>
		private static RoutedCommand cancel = new RoutedCommand(Module.a("Cancel2", 13), typeof(Wizard));
		private static RoutedCommand finish = new RoutedCommand(Module.a("Finish2", 13), typeof(Wizard));
		private static RoutedCommand goToPage = new RoutedCommand(Module.a("GoToPage", 13), typeof(Wizard));
		private static RoutedCommand help = new RoutedCommand(Module.a("Help2", 13), typeof(Wizard));
		private static RoutedCommand nextPage = new RoutedCommand(Module.a("NextPage", 13), typeof(Wizard));
		private static RoutedCommand previousPage = new RoutedCommand(Module.a("PreviousPage", 13), typeof(Wizard));
		
		/// <summary>
		/// Initializes the <see cref="WizardCommands"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static WizardCommands() {
			
			// Register the BacktrackToPage handlers
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(WizardCommands.backtrackToPage, OnBacktrackToPageExecuted, OnBacktrackToPageCanExecute));
			
			// Register the Cancel handlers
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(WizardCommands.cancel, OnCancelClosingPageExecuted, OnCancelCanExecute));
			
			// Register the Finish handlers
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(WizardCommands.finish, OnFinishClosingPageExecuted, OnFinishCanExecute));
			
			// Register the GoToPage handlers
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(WizardCommands.goToPage, OnGoToPageExecuted, OnGoToPageCanExecute));
			
			// Register the Help handlers
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(WizardCommands.help, OnHelpExecuted, OnHelpCanExecute));
			
			// Register the NextPage handlers
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(WizardCommands.nextPage, OnNextPageExecuted, OnNextPageCanExecute));
			
			// Register the PreviousPage handlers
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(WizardCommands.previousPage, OnPreviousPageExecuted, OnPreviousPageCanExecute));
		}

		#region Properties

		/// <summary>
		/// Gets the RoutedCommand associated with the WizardCommands.BacktrackToPage command.
		/// </summary>
		/// <value>The <see cref="RoutedCommand"/> associated with the WizardCommands.BacktrackToPage command.</value>
		public static RoutedCommand BacktrackToPage {
      // Reading any of these properties is a static member access, so it runs the static
      // constructor first; the class bindings therefore exist before a command obtained here can
      // route to a Wizard.
      get {
        return backtrackToPage;
      }
		}

		/// <summary>
		/// Gets the RoutedCommand associated with the WizardCommands.Cancel command.
		/// </summary>
		/// <value>The <see cref="RoutedCommand"/> associated with the WizardCommands.Cancel command.</value>
		public static RoutedCommand Cancel {
      get {
        return cancel;
      }
		}

		/// <summary>
		/// Gets the RoutedCommand associated with the WizardCommands.Finish command.
		/// </summary>
		/// <value>The <see cref="RoutedCommand"/> associated with the WizardCommands.Finish command.</value>
		public static RoutedCommand Finish {
      get {
        return finish;
      }
		}

		/// <summary>
		/// Gets the RoutedCommand associated with the WizardCommands.GoToPage command.
		/// </summary>
		/// <value>The <see cref="RoutedCommand"/> associated with the WizardCommands.GoToPage command.</value>
		public static RoutedCommand GoToPage {
      get {
        return goToPage;
      }
		}

		/// <summary>
		/// Gets the RoutedCommand associated with the WizardCommands.Help command.
		/// </summary>
		/// <value>The <see cref="RoutedCommand"/> associated with the WizardCommands.Help command.</value>
		public static RoutedCommand Help {
      get {
        return help;
      }
		}

		/// <summary>
		/// Gets the RoutedCommand associated with the WizardCommands.NextPage command.
		/// </summary>
		/// <value>The <see cref="RoutedCommand"/> associated with the WizardCommands.NextPage command.</value>
		public static RoutedCommand NextPage {
      get {
        return nextPage;
      }
		}

		/// <summary>
		/// Gets the RoutedCommand associated with the WizardCommands.PreviousPage command.
		/// </summary>
		/// <value>The <see cref="RoutedCommand"/> associated with the WizardCommands.PreviousPage command.</value>
		public static RoutedCommand PreviousPage {
      get {
        return previousPage;
      }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Enabled only when the sender is a Wizard with a selected page. For example, with three
		/// items, 2 or "2" gives true and "5" gives false. A non-numeric string is true only if it
		/// names a page, a WizardPage must be in Items, and any other parameter, including null,
		/// gives false.
		/// </summary>
		private static void OnBacktrackToPageCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null))
				if ((e.Parameter is string) || (e.Parameter is int)) {
					int index = -1;
					// An int always survives the ToString and TryParse round trip, so only a
					// string that is not a number reaches the else branch, which is why casting
					// the parameter to string there is valid.
					if (int.TryParse(e.Parameter.ToString(), out index))
						e.CanExecute = ((index >= 0) && (index < wizard.Items.Count));
					else
						e.CanExecute = (!object.ReferenceEquals(wizard.GetPageStackItemAsPage((string)e.Parameter), null));
				}
				else if (e.Parameter is WizardPage)
					e.CanExecute = wizard.Items.Contains(e.Parameter);
				else
					e.CanExecute = false;
			else
				e.CanExecute = false;
		}

		/// <summary>
		/// Resolves the target in the same three ways as the CanExecute handler, but does not check
		/// the selected page and does not compare the index with Items.Count.
		/// </summary>
		private static void OnBacktrackToPageExecuted(object sender, ExecutedRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if (wizard != null) {
				WizardPage page = null;
				if ((e.Parameter is string) || (e.Parameter is int)) {
					int index = -1;
					if (int.TryParse(e.Parameter.ToString(), out index))
						page = (WizardPage)wizard.Items[index];
					else
						page = wizard.GetPageStackItemAsPage((string)e.Parameter);
				}
				else if (e.Parameter is WizardPage)
					page = (WizardPage)e.Parameter;
				// An unrecognised parameter leaves page null, and the command then does nothing.
				if (page != null) {
					// Remove the pages that were visited after the target page from the stack
					if ((wizard.PageSequenceType == WizardPageSequenceType.Stack) && (wizard.PageStack.Count > 0)) {
						// PageStack is used with its newest entry at index 0, so the target's
						// position equals the number of entries above it. For example, with [C, B,
						// A] and target A, IndexOf gives 2, and C and B are removed, leaving [A].
						// A name not on the stack gives -1, and the post-decrement loop then runs
						// zero times.
						int count = wizard.PageStack.IndexOf(page.Name);
						while (count-- > 0)
							wizard.PageStack.RemoveAt(0);
					}
					// Selection is reported as backward progress even though the target is found
					// the same way as for GoToPage.
					wizard.SetSelectedPage(page, WizardPageSelectionFlags.BackwardProgress | WizardPageSelectionFlags.BacktrackToPageCommand);
				}
			}
		}

		/// <summary>
		/// The page's nullable CancelButtonEnabled wins when it has a value; otherwise the
		/// wizard-wide setting decides.
		/// </summary>
		private static void OnCancelCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null))
        e.CanExecute = wizard.SelectedPage.CancelButtonEnabled ?? wizard.CancelButtonEnabled;
			else
				e.CanExecute = false;
		}

		private static void OnCancelClosingPageExecuted(object sender, ExecutedRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if (wizard != null) {
				// One args instance is reused for all three stages, so Handled set by any stage
				// carries over and suppresses the later ones.
				RoutedEventArgs args = new RoutedEventArgs(Wizard.PreviewCancelEvent, wizard);
				wizard.RaiseEvent(args);
				if (!args.Handled) {

					// Raise the page Cancel event
					if (wizard.SelectedPage != null) {
						args.RoutedEvent = WizardPage.CancelEvent;
						args.Source = wizard.SelectedPage;
						// The page's handler is called directly through OnCancel, with the args
						// retargeted to the page event and page source, instead of being raised as
						// a routed event from the wizard.
						wizard.SelectedPage.OnCancel(args);
					}

					// Raise the Cancel event
					if (!args.Handled) {
						// Reached only when neither the preview handlers nor the page marked the
						// args handled.
						args.RoutedEvent = Wizard.CancelEvent;
						args.Source = wizard;
						wizard.RaiseEvent(args);
					}
				}

				// Close the window
				if ((wizard.CancelButtonClosesWindow) && (!BrowserInteropHelper.IsBrowserHosted)) {
					// Window closing runs whether or not the events were handled. It is skipped
					// when CancelButtonClosesWindow is false, when the wizard is hosted in a
					// browser, or when no parent window is found.
					Window parentWindow = wizard.GetParentWindow();
					if (parentWindow != null) {
						if (wizard.IsWindowDialogResultUpdatingEnabled)
							try {
								// WPF throws InvalidOperationException when DialogResult is set on
								// a window not shown with ShowDialog. The exception is swallowed
								// so the window still closes, and a modal caller sees false.
								parentWindow.DialogResult = false;
							}
							catch (InvalidOperationException) { }
						parentWindow.Close();
					}
				}
			}
		}
		
		/// <summary>
		/// A three-level fallback: the page setting, then the wizard's nullable setting, and
		/// finally true only on the last item. For example, with four items, SelectedIndex 3
		/// enables Finish and SelectedIndex 2 does not.
		/// </summary>
		private static void OnFinishCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null))
        e.CanExecute = wizard.SelectedPage.FinishButtonEnabled ?? wizard.FinishButtonEnabled ?? (wizard.SelectedIndex == wizard.Items.Count - 1);
			else
				e.CanExecute = false;
		}

		/// <summary>
		/// Follows the same preview, page, wizard sequence as Cancel, but raises the Finish events
		/// and sets DialogResult to true before closing.
		/// </summary>
		private static void OnFinishClosingPageExecuted(object sender, ExecutedRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if (wizard != null) {
				RoutedEventArgs args = new RoutedEventArgs(Wizard.PreviewFinishEvent, wizard);
				wizard.RaiseEvent(args);
				if (!args.Handled) {

					// Raise the page Finish event
					if (wizard.SelectedPage != null) {
						args.RoutedEvent = WizardPage.FinishEvent;
						args.Source = wizard.SelectedPage;
						wizard.SelectedPage.OnFinish(args);
					}

					// Raise the Finish event
					if (!args.Handled) {
						args.RoutedEvent = Wizard.FinishEvent;
						args.Source = wizard;
						wizard.RaiseEvent(args);
					}
				}

				// Close the window
				if ((wizard.FinishButtonClosesWindow) && (!BrowserInteropHelper.IsBrowserHosted)) {
					// The close step again ignores Handled and depends only on
					// FinishButtonClosesWindow, browser hosting and finding a parent window.
					Window parentWindow = wizard.GetParentWindow();
					if (parentWindow != null) {
						if (wizard.IsWindowDialogResultUpdatingEnabled)
							try {
								parentWindow.DialogResult = true;
							}
							catch (InvalidOperationException) { }
						parentWindow.Close();
					}
				}
			}
		}
		
		/// <summary>
		/// Uses the same parameter rules as the BacktrackToPage check: an in-range index, a name
		/// that resolves to a page, or a WizardPage contained in Items.
		/// </summary>
		private static void OnGoToPageCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null))
				if ((e.Parameter is string) || (e.Parameter is int)) {
					int index = -1;
					if (int.TryParse(e.Parameter.ToString(), out index))
						e.CanExecute = ((index >= 0) && (index < wizard.Items.Count));
					else
						e.CanExecute = (!object.ReferenceEquals(wizard.GetPageStackItemAsPage((string)e.Parameter), null));
				}
				else if (e.Parameter is WizardPage)
					e.CanExecute = wizard.Items.Contains(e.Parameter);
				else
					e.CanExecute = false;
			else
				e.CanExecute = false;
		}

		/// <summary>
		/// Unlike BacktrackToPage, this leaves PageStack untouched and always reports forward
		/// progress, even when the target lies before the current page.
		/// </summary>
		private static void OnGoToPageExecuted(object sender, ExecutedRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if (wizard != null) {
				WizardPage page = null;
				if ((e.Parameter is string) || (e.Parameter is int)) {
					int index = -1;
					if (int.TryParse(e.Parameter.ToString(), out index))
						page = (WizardPage)wizard.Items[index];
					else
						page = wizard.GetPageStackItemAsPage((string)e.Parameter);
				}
				else if (e.Parameter is WizardPage)
					page = (WizardPage)e.Parameter;
				if (page != null)
					wizard.SetSelectedPage(page, WizardPageSelectionFlags.ForwardProgress | WizardPageSelectionFlags.GoToPageCommand);
			}
		}

		/// <summary>
		/// Requires a selected page; the page's nullable HelpButtonEnabled overrides the
		/// wizard-wide HelpButtonEnabled.
		/// </summary>
		private static void OnHelpCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if (wizard != null) {
        if (wizard.SelectedPage != null) {
          e.CanExecute = wizard.SelectedPage.HelpButtonEnabled ?? wizard.HelpButtonEnabled;
        }
        else
          e.CanExecute = false;
			}
			else
				e.CanExecute = false;
		}

		/// <summary>
		/// Raises the preview, page and wizard Help events with one shared args object. No window
		/// is closed afterwards.
		/// </summary>
		private static void OnHelpExecuted(object sender, ExecutedRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if (wizard != null) {
				RoutedEventArgs args = new RoutedEventArgs(Wizard.PreviewHelpEvent, wizard);
				wizard.RaiseEvent(args);
				if (!args.Handled) {

          // Raise the page Help event
          if (wizard.SelectedPage != null) {
            args.RoutedEvent = WizardPage.HelpEvent;
            args.Source = wizard.SelectedPage;
            wizard.SelectedPage.OnHelp(args);
          }
          // Returning early here has the same effect as the Handled checks in Cancel and Finish:
          // the wizard-level Help event is skipped.
          if (args.Handled)
            return;

          // Raise the Help event
				  args.RoutedEvent = Wizard.HelpEvent;
				  args.Source = wizard;
				  wizard.RaiseEvent(args);
				}
			}
		}

		private static void OnNextPageCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				// An explicit true or false from the page, or else from the wizard, overrides
				// every check on NextPage. Only when both are null is availability derived from
				// the selected page's NextPage value.
				bool? enabled = wizard.SelectedPage.NextButtonEnabled ?? wizard.NextButtonEnabled;
				if (enabled.HasValue)
					e.CanExecute = enabled.Value;
				else if ((wizard.SelectedPage.NextPage is string) || (wizard.SelectedPage.NextPage is int)) {
					int pageIndex = -1;
					// For example, NextPage = "1" with three items is enabled, NextPage = 3 with
					// three items is not, and NextPage = "Summary" depends on whether
					// GetPageStackItemAsPage finds that name.
					if (int.TryParse(wizard.SelectedPage.NextPage.ToString(), out pageIndex))
						e.CanExecute = (pageIndex >= 0) && (pageIndex < wizard.Items.Count);
					else
						// Returns the next page titled parameter if found
						e.CanExecute = (wizard.GetPageStackItemAsPage((string)wizard.SelectedPage.NextPage) != null);
				}
				else if (wizard.SelectedPage.NextPage is WizardPage) {
					// Returns the next page if it exists in the page collection
					e.CanExecute = wizard.Items.Contains(wizard.SelectedPage.NextPage);
				}
				else {
					// Returns the next page sequentially if it exists
					e.CanExecute = (wizard.GetTargetPageRecursive(wizard.SelectedIndex, true, false) != null);
				}
			}
			else
				e.CanExecute = false;
		}

		/// <summary>
		/// The enabled settings are not consulted here. The target comes only from the selected
		/// page's NextPage, or, when that is none of the handled types, from GetTargetPageRecursive
		/// searching forward from SelectedIndex.
		/// </summary>
		private static void OnNextPageExecuted(object sender, ExecutedRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				WizardPage pageToGoTo = null;
        if ((wizard.SelectedPage.NextPage is string) || (wizard.SelectedPage.NextPage is int)) {
          // Returns the next page at the given index or with the given name
          int pageIndex = -1;
          if (int.TryParse(wizard.SelectedPage.NextPage.ToString(), out pageIndex))
            pageToGoTo = (WizardPage)wizard.Items[pageIndex];
          else
            pageToGoTo = wizard.GetPageStackItemAsPage((string)wizard.SelectedPage.NextPage);
        }
        else if (wizard.SelectedPage.NextPage is WizardPage) {
          // Returns the next page if it exists in the page collection
          pageToGoTo = (WizardPage)wizard.SelectedPage.NextPage;
        }
        else {
          // Returns the next page sequentially if it exists
          pageToGoTo = wizard.GetTargetPageRecursive(wizard.SelectedIndex, true, false);
        }
        // A null target, such as an unknown name or no later page, leaves the selection unchanged.
        if (pageToGoTo != null)
          wizard.SetSelectedPage(pageToGoTo, WizardPageSelectionFlags.ForwardProgress | WizardPageSelectionFlags.NextPageCommand);
      }
		}

		private static void OnPreviousPageCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
        // Stack mode is tested before PreviousPage, so in that mode the page's PreviousPage value
        // plays no part in the result.
        bool? enabled = wizard.SelectedPage.BackButtonEnabled ?? wizard.BackButtonEnabled;
        if (enabled.HasValue)
          e.CanExecute = enabled.Value;
			  else if (wizard.PageSequenceType == WizardPageSequenceType.Stack)
				  e.CanExecute = wizard.PageStack.Count > 1;
			  else if ((wizard.SelectedPage.PreviousPage is string) || (wizard.SelectedPage.PreviousPage is int)) {
				  int pageIndex = -1;
				  if (int.TryParse(wizard.SelectedPage.PreviousPage.ToString(), out pageIndex))
					  e.CanExecute = (pageIndex >= 0) && (pageIndex < wizard.Items.Count);
				  else
					  e.CanExecute = wizard.GetPageStackItemAsPage((string)wizard.SelectedPage.PreviousPage) != null;
			  }
			  else if (wizard.SelectedPage.PreviousPage is WizardPage)
				  e.CanExecute = (wizard.Items.Contains(wizard.SelectedPage.PreviousPage));
			  else
				  e.CanExecute = wizard.GetTargetPageRecursive(wizard.SelectedIndex, false, false) != null;
			}
			else
				e.CanExecute = false;
		}

		/// <summary>
		/// Mirrors the CanExecute handler's precedence, checking Stack mode before PreviousPage,
		/// but ignores the BackButtonEnabled settings.
		/// </summary>
		private static void OnPreviousPageExecuted(object sender, ExecutedRoutedEventArgs e) {
			Wizard wizard = sender as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				WizardPage pageToGoTo = null;
			  if (wizard.PageSequenceType == WizardPageSequenceType.Stack) {
          // Pops the newest entry, which is treated as the current page, so the new top is the
          // page to return to. For example, [C, B, A] becomes [B, A] and B is selected.
          if (wizard.PageStack.Count > 0)
				    wizard.PageStack.RemoveAt(0);
          pageToGoTo = (wizard.PageStack.Count > 0 ? wizard.GetPageStackItemAsPage(wizard.PageStack[0]) : null);
          // If popping empties the stack or the top name does not resolve, the first item is
          // selected instead. For example, a stack of [C] becomes empty and Items[0] is chosen.
          if ((pageToGoTo == null) && (wizard.Items.Count > 0))
				    pageToGoTo = (WizardPage)wizard.Items[0];
			  }
        else if ((wizard.SelectedPage.PreviousPage is string) || (wizard.SelectedPage.PreviousPage is int)) {
          int pageIndex = -1;
          if (int.TryParse(wizard.SelectedPage.PreviousPage.ToString(), out pageIndex))
            pageToGoTo = (WizardPage)wizard.Items[pageIndex];
          else
            pageToGoTo = wizard.GetPageStackItemAsPage((string)wizard.SelectedPage.PreviousPage);
		    }
        else if (wizard.SelectedPage.PreviousPage is WizardPage)
          pageToGoTo = (WizardPage)wizard.SelectedPage.PreviousPage;
			  else
				  pageToGoTo = wizard.GetTargetPageRecursive(wizard.SelectedIndex, false, false);
        // The flags mark backward progress through the PreviousPage command. A null target,
        // possible when Items is empty in Stack mode, leaves the selection as it is.
        if (pageToGoTo != null)
          wizard.SetSelectedPage(pageToGoTo, WizardPageSelectionFlags.BackwardProgress | WizardPageSelectionFlags.PreviousPageCommand);
      }
		}

		#endregion

	}
}
