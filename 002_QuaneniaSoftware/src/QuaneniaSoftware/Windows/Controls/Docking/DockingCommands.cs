using System.Windows.Input;
using QuaneniaSoftware.Products.Docking;

namespace QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Represents commands that operate on the WPF Docking system.  This object cannot be inherited.
/// </summary>
public static class DockingCommands
{
    // Member variables
    static RoutedUICommand? g_activateNextDocument;
    static RoutedUICommand? g_activatePreviousDocument;
    static RoutedUICommand? g_activatePrimaryDocument;
    static RoutedCommand? g_activateWindow;
    static RoutedUICommand? g_closePrimaryDocument;
    static RoutedCommand? g_closeWindow;
    static RoutedCommand? g_destroyWindow;
    static RoutedUICommand? g_makeDockable;
    static RoutedUICommand? g_makeDocument;
    static RoutedUICommand? g_makeFloating;
    static RoutedCommand? g_moveToNewHorizontalContainer;
    static RoutedCommand? g_moveToNewVerticalContainer;
    static RoutedCommand? g_moveToNextContainer;
    static RoutedCommand? g_moveToPreviousContainer;
    static RoutedCommand? g_openDocumentsMenu;
    static RoutedCommand? g_openOptionsMenu;
    static RoutedCommand? g_openWindow;
    static RoutedUICommand? g_toggleWindowAutoHideState;

    /// <summary>
    /// Gets the ActivateNextDocument command.
    /// </summary>
    public static RoutedUICommand ActivateNextDocument {
        get => g_activateNextDocument ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandActivateNextDocumentText), "ActivateNextDocument", typeof(DockSite));
    }

    /// <summary>
    /// Gets the ActivatePreviousDocument command.
    /// </summary>
    public static RoutedUICommand ActivatePreviousDocument {
        get => g_activatePreviousDocument ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandActivatePreviousDocumentText), "ActivatePreviousDocument", typeof(DockSite));
    }

    /// <summary>
    /// Gets the ActivatePrimaryDocument command.
    /// </summary>
    public static RoutedUICommand ActivatePrimaryDocument {
        get => g_activatePrimaryDocument ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandActivatePrimaryDocumentText), "ActivatePrimaryDocument", typeof(DockSite));
    }

    /// <summary>
    /// Gets the ActivateWindow command.
    /// </summary>
    public static RoutedCommand ActivateWindow {
        get => g_activateWindow ??= new RoutedCommand("ActivateWindow", typeof(DockSite));
    }

    /// <summary>
    /// Gets the ClosePrimaryDocument command.
    /// </summary>
    public static RoutedUICommand ClosePrimaryDocument {
        get => g_closePrimaryDocument ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandClosePrimaryDocumentText), "ClosePrimaryDocument", typeof(DockSite));
    }

    /// <summary>
    /// Gets the CloseWindow command.
    /// </summary>
    public static RoutedCommand CloseWindow {
        get => g_closeWindow ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandCloseWindowText), "CloseWindow", typeof(DockSite));
    }

    /// <summary>
    /// Gets the DestroyWindow command.
    /// </summary>
    public static RoutedCommand DestroyWindow {
        get => g_destroyWindow ??= new RoutedCommand("DestroyWindow", typeof(DockSite));
    }

    /// <summary>
    /// Gets the MakeDockable command.
    /// </summary>
    public static RoutedUICommand MakeDockable {
        get => g_makeDockable ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandMakeDockableWindowText), "MakeDockable", typeof(DockSite));
    }

    /// <summary>
    /// Gets the MakeDocument command.
    /// </summary>
    public static RoutedUICommand MakeDocument {
        get => g_makeDocument ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandMakeDocumentWindowText), "MakeDocument", typeof(DockSite));
    }

    /// <summary>
    /// Gets the MakeFloating command.
    /// </summary>
    public static RoutedUICommand MakeFloating {
        get => g_makeFloating ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandMakeFloatingWindowText), "MakeFloating", typeof(DockSite));
    }

    /// <summary>
    /// Gets the MoveToNewHorizontalContainer command.
    /// </summary>
    public static RoutedCommand MoveToNewHorizontalContainer {
        get => g_moveToNewHorizontalContainer ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandMoveToNewHorizontalContainerText), "MoveToNewHorizontalContainer", typeof(DockSite));
    }

    /// <summary>
    /// Gets the MoveToNewVerticalContainer command.
    /// </summary>
    public static RoutedCommand MoveToNewVerticalContainer {
        get => g_moveToNewVerticalContainer ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandMoveToNewVerticalContainerText), "MoveToNewVerticalContainer", typeof(DockSite));
    }

    /// <summary>
    /// Gets the MoveToNextContainer command.
    /// </summary>
    public static RoutedCommand MoveToNextContainer {
        get => g_moveToNextContainer ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandMoveToNextContainerText), "MoveToNextContainer", typeof(DockSite));
    }

    /// <summary>
    /// Gets the MoveToPreviousContainer command.
    /// </summary>
    public static RoutedCommand MoveToPreviousContainer {
        get => g_moveToPreviousContainer ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandMoveToPreviousContainerText), "MoveToPreviousContainer", typeof(DockSite));
    }

    /// <summary>
    /// Gets the OpenDocumentsMenu command.
    /// </summary>
    public static RoutedCommand OpenDocumentsMenu {
        get => g_openDocumentsMenu ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandOpenDocumentsMenuText), "OpenDocumentsMenu", typeof(DockSite));
    }

    /// <summary>
    /// Gets the OpenOptionsMenu command.
    /// </summary>
    public static RoutedCommand OpenOptionsMenu {
        get => g_openOptionsMenu ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandOpenOptionsMenuText), "OpenOptionsMenu", typeof(DockSite));
    }

    /// <summary>
    /// Gets the OpenWindow command.
    /// </summary>
    public static RoutedCommand OpenWindow {
        get => g_openWindow ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandOpenWindowText), "OpenWindow", typeof(DockSite));
    }

    /// <summary>
    /// Gets the ToggleWindowAutoHideState command.
    /// </summary>
    public static RoutedUICommand ToggleWindowAutoHideState {
        get => g_toggleWindowAutoHideState ??= new RoutedUICommand(
			SR.GetString(SRName.UICommandToggleWindowAutoHideStateText), "ToggleWindowAutoHideState", typeof(DockSite));
    }
}
