using System;
using System.Globalization;

namespace QuaneniaSoftware.Products.Docking {

	/// <summary>
	/// Provides the part's strings: command texts, tooltips and exception messages.
	/// </summary>
	internal static class SR {

		/// <summary>
		/// Returns the string of the specified key, formatted with the specified arguments.
		/// </summary>
		/// <param name="name">The <see cref="SRName"/> of the string.</param>
		/// <param name="args">The arguments that replace the string's format items.</param>
		/// <returns>The string.</returns>
		public static string GetString(SRName name, params object[] args) {
			string text = GetText(name);
			if ((args == null) || (args.Length == 0))
				return text;
			return String.Format(CultureInfo.CurrentCulture, text, args);
		}

		private static string GetText(SRName name) {
			switch (name) {
				case SRName.UICommandActivateNextDocumentText: return "Next Document";
				case SRName.UICommandActivatePreviousDocumentText: return "Previous Document";
				case SRName.UICommandActivatePrimaryDocumentText: return "Activate Document";
				case SRName.UICommandAutoHideWindowText: return "Auto Hide";
				case SRName.UICommandClosePrimaryDocumentText: return "Close Document";
				case SRName.UICommandCloseWindowText: return "Close";
				case SRName.UICommandMakeDockableWindowText: return "Dockable";
				case SRName.UICommandMakeDocumentWindowText: return "Tabbed Document";
				case SRName.UICommandMakeFloatingWindowText: return "Floating";
				case SRName.UICommandMaximizeWindowText: return "Maximize";
				case SRName.UICommandMinimizeWindowText: return "Minimize";
				case SRName.UICommandMoveToNewHorizontalContainerText: return "New Horizontal Tab Group";
				case SRName.UICommandMoveToNewVerticalContainerText: return "New Vertical Tab Group";
				case SRName.UICommandMoveToNextContainerText: return "Move to Next Tab Group";
				case SRName.UICommandMoveToPreviousContainerText: return "Move to Previous Tab Group";
				case SRName.UICommandOpenDocumentsMenuText: return "Documents";
				case SRName.UICommandOpenOptionsMenuText: return "Options";
				case SRName.UICommandOpenWindowText: return "Open";
				case SRName.UICommandRestoreWindowText: return "Restore";
				case SRName.UICommandToggleWindowAutoHideStateText: return "Auto Hide";
				case SRName.UIStandardSwitcherDocumentsText: return "Active Files";
				case SRName.UIStandardSwitcherToolWindowsText: return "Active Tool Windows";
				case SRName.UITabbedMdiContainerDocumentsButtonToolTip: return "Active Files";
				case SRName.UITabbedMdiContainerCloseButtonToolTip: return "Close";
				case SRName.UIToolWindowContainerAutoHideButtonToolTip: return "Auto Hide";
				case SRName.UIToolWindowContainerCloseButtonToolTip: return "Close";
				case SRName.UIToolWindowContainerOptionsButtonToolTip: return "Window Position";
				case SRName.UIWindowControlCloseButtonToolTip: return "Close";
				case SRName.UIWindowControlMaximizeButtonToolTip: return "Maximize";
				case SRName.UIWindowControlMinimizeButtonToolTip: return "Minimize";
				case SRName.UIWindowControlRestoreButtonToolTip: return "Restore Down";
				case SRName.ExAutoHideHostControlNotFound: return "The control is not contained in the auto-hide host.";
				case SRName.ExDockingWindowContainerInvalidItemType: return "A docking window container cannot hold an item of type '{0}'.";
				case SRName.ExDockingWindowNoDockSiteRegistered: return "The docking window '{0}' is not registered with a dock site.";
				case SRName.ExDockSiteAutoHideItemCollectionReset: return "The auto-hide container collections cannot be reset.";
				case SRName.ExDockSiteAutoHideUnknownControl: return "An element of type '{0}' cannot be auto-hidden.";
				case SRName.ExDockSiteDockingWindowAlreadyRegistered: return "The docking window '{0}' is already registered with another dock site.";
				case SRName.ExDockSiteDockTargetNotSupportedForContent: return "An element cannot be docked into the content of a target of type '{0}'.";
				case SRName.ExDockSiteExtractUnknownContent: return "An element of type '{0}' cannot be taken out of the layout.";
				case SRName.ExDockSiteMultipleWorkspaces: return "A dock site can hold only one workspace.";
				case SRName.ExDockSiteNoMdiHost: return "The dock site has no MDI host.";
				case SRName.ExDockSiteRegistryAlreadyContainsDockingWindow: return "A docking window with the unique ID '{0}' is already registered.";
				case SRName.ExDockSiteRemoveFromUnknownParent: return "An element cannot be removed from a parent of type '{0}'.";
				case SRName.ExDockSiteRemoveUnknownAutoHideType: return "An element of type '{0}' cannot be removed from the auto-hide host.";
				case SRName.ExDockSiteReplaceWithinUnknownParent: return "An element cannot be replaced within a parent of type '{0}'.";
				case SRName.ExDockSiteTargetMustBeDependencyObject: return "The dock target '{0}' must be a DependencyObject.";
				case SRName.ExDockSiteUnexpectedTargetParentType: return "A dock target cannot have a parent of type '{0}'.";
				case SRName.ExMiscNotImplemented: return "The operation is not implemented.";
				case SRName.ExSplitContainerAlreadyInChildrenCollection: return "The element '{0}' is already a child of the split container.";
				case SRName.ExSplitContainerChildrenCollectionReset: return "The children collection of a split container cannot be reset.";
				case SRName.ExSplitContainerNotInChildrenCollection: return "The element '{0}' is not a child of the split container.";
				case SRName.ExStandardMdiHostCannotOpenDockingWindow: return "The docking window '{0}' is already open in another host.";
				case SRName.ExTrackArgumentInvalid: return "The tracked element is invalid.";
				case SRName.ExTabbedMdiHostCannotOpenDockingWindow: return "The docking window '{0}' is open in another host and cannot be moved into this one.";
				case SRName.ExWorkspaceCannotRemoveFromParent: return "The workspace cannot be removed from its parent.";
				case SRName.DockSite_CannotSerializeUnnamedToolWindow: return "A tool window without a name cannot be serialized.";
				case SRName.DockSite_DeserializationFoundContainerPriorToWorkspace: return "The workspace's parent '{0}' is not a split container.";
				default: return name.ToString();
			}
		}
	}
}
