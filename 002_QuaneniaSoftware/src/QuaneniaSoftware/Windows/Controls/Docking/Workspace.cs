using System;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Represents a dockable object that contains primary documents.
/// </summary>
public class Workspace : ContentControl, IHierarchyNode, IDockTarget
{
    WeakReference? weakContainer;
    static readonly DependencyPropertyKey isActivePropertyKey;
    static readonly DependencyPropertyKey workspacePropertyKey;

	/// <summary>
	/// Gets the IsActive attached property.
	/// </summary>
	public static readonly DependencyProperty IsActiveProperty;
	
	/// <summary>
	/// Gets the Workspace attached property.
	/// </summary>
	public static readonly DependencyProperty WorkspaceProperty;

	/// <summary>
	/// Initializes static members of the <see cref="Workspace"/> class.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	static Workspace()
	{
		// Register attached properties
		isActivePropertyKey = DependencyProperty.RegisterAttachedReadOnly("IsActive", typeof(bool), typeof(Workspace), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
		workspacePropertyKey = DependencyProperty.RegisterAttachedReadOnly("Workspace", typeof(Workspace), typeof(Workspace), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnWorkspaceChanged));
		IsActiveProperty = isActivePropertyKey.DependencyProperty;
		WorkspaceProperty = workspacePropertyKey.DependencyProperty;

		// Override metadata for dependency properties
		IsTabStopProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(false));
		DockSite.IsHostedRaftingWindowsDisabledProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(true));
		DockSite.IsFloatingWindowDragEnabledProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(false));
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(typeof(Workspace))); 
		
		// Make sure that the workspace is NEVER focusable
		UIElement.FocusableProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(false));
	}
    
	/// <summary>
	/// Initializes a new instance of the <see cref="Workspace"/> class.
	/// </summary>
	public Workspace() {
        DockingWindow.SetState(this, DockingWindowState.Document);
        SetWorkspace(this, this);
        UniqueId = Guid.NewGuid();
    }

	/// <summary>
	/// Gets the active container.
	/// </summary>
	internal IDockingWindowGroup? ActiveContainer => (weakContainer != null) && weakContainer.IsAlive ? weakContainer.Target as IDockingWindowGroup : null;

	/// <summary>
	/// Returns a collection of primary tool and document windows that are hosted inside the current <see cref="Workspace"/> instance.
	/// </summary>
	/// <returns>A <see cref="DockingWindowCollection"/> instance.</returns>
	internal DockingWindowCollection GetDockingWindows() {
        var result = new DockingWindowCollection();
        var mdiHost = Content as IDockingWindowHost;
        if ((mdiHost != null) && mdiHost.HasWindowGroups()) {
            var containers = mdiHost.GetWindowGroups();
            foreach (var container in containers)
                result.AddRange(container.GetWindows());
        }

        return result;
    }

	/// <summary>
	/// Gets the MDI host child.
	/// </summary>
	internal IDockingWindowHost? MdiHost => Content as IDockingWindowHost;

	/// <summary>
	/// Sets the <see cref="ActiveContainer"/> property.
	/// </summary>
	/// <param name="value">The new value.</param>
	internal void SetActiveContainer(IDockingWindowGroup? value) {
        if (weakContainer != null) {
            var oldContainer = weakContainer.IsAlive ? weakContainer.Target as DependencyObject : null;

            // Remove IsActive property value from the last container
            if (oldContainer != null) {
                if ((object?)value == oldContainer) return;
                SetIsActive(oldContainer, false);
            }

            weakContainer = null;
        }

        var newContainer = value as DependencyObject;
        if (newContainer == null) return;

        // Set IsActive property value for the new container and track
        SetIsActive(newContainer, true);
        weakContainer = new WeakReference(newContainer);
    }

	/// <summary>
	/// Notifies the old and new <see cref="Workspace"/> instances that an object has moved between them.
	/// </summary>
	/// <param name="target">The object on which the property value has changed.</param>
	/// <param name="args">The event arguments holding the old and new <see cref="Workspace"/>.</param>
	private static void OnWorkspaceChanged(DependencyObject target, DependencyPropertyChangedEventArgs args) {
        var oldWorkspace = args.OldValue as Workspace;
        var newWorkspace = args.NewValue as Workspace;
        
		if (oldWorkspace != null)
            oldWorkspace.OnDescendantRemoved(target);

        if (newWorkspace != null)
            newWorkspace.OnDescendantAdded(target);
    }

	/// <summary>
	/// Makes the object the <see cref="ActiveContainer"/> if it is a container and no container is active yet.
	/// </summary>
	/// <param name="value">The object that has entered the workspace.</param>
	private void OnDescendantAdded(DependencyObject value) {
        if ((weakContainer != null) && weakContainer.IsAlive)
            return;

        var container = value as IDockingWindowGroup;
        if (container == null) return;

        SetActiveContainer(container);
    }

	/// <summary>
	/// Moves the docking windows from the current MDI host to a new one.
	/// </summary>
	/// <param name="value">The new value.</param>
	private void SetMdiHost(IDockingWindowHost value) {
        var oldHost = Content as IDockingWindowHost;
        var containers = GetDockingWindows();
        if (oldHost != null) {
            foreach (var container in containers)
                oldHost.RemoveWindow(container);
        }

		// Copy the document windows to the new mdiHost
        Content = value;
        foreach (var container in containers)
            value.AddWindow(container);
    }

	/// <summary>
	/// Sets the <see cref="ActiveContainer"/> property to the first container in the visual tree if the active container has left the workspace.
	/// </summary>
	/// <param name="value">The object that has left the workspace.</param>
	private void OnDescendantRemoved(DependencyObject value) {
        if ((weakContainer == null) || !weakContainer.IsAlive)
            return;
        if (weakContainer.Target != value) return;

        var container = VisualTreeHelperExtended.GetFirstDescendant(this, typeof(IDockingWindowGroup)) as IDockingWindowGroup;
        SetActiveContainer(container);
    }

	/// <summary>
	/// Arranges and sizes the content of a <see cref="Workspace"/> object.
	/// </summary>
	/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
	/// <returns>The actual size that is used after the element is arranged in layout.</returns>
	protected override Size ArrangeOverride(Size finalSize) {
        DockSite.SetControlSize(this, finalSize);
        return base.ArrangeOverride(finalSize);
    }

	/// <summary>
	/// Gets the <see cref="DockSite"/>.
	/// </summary>
	public DockSite DockSite => DockSite.GetDockSite(this);

	/// <summary>
	/// Returns the active value for a <see cref="Workspace"/> object.
	/// </summary>
	/// <param name="obj">The object instance to evaluate the attached property on.</param>
	/// <returns>The value of the IsActiveProperty, which indicates if the current container is active.</returns>
	public static bool GetIsActive(DependencyObject obj) {
        if (obj == null) throw new ArgumentNullException(nameof(obj));

        return (bool)obj.GetValue(IsActiveProperty);
    }

	/// <summary>
	/// Sets the active value for a Workspace object.
	/// </summary>
	/// <param name="obj">The <see cref="DependencyObject"/> to set the value on.</param>
	/// <param name="value">The new value.</param>
	private static void SetIsActive(DependencyObject obj, bool value) {
        if (obj == null) throw new ArgumentNullException(nameof(obj));

        obj.SetValue(isActivePropertyKey, value);
    }

	/// <summary>
	/// Called when the <see cref="ContentControl.Content"/> property has changed.
	/// </summary>
	/// <param name="oldContent">The old value of the <see cref="ContentControl.Content"/> property. </param>
	/// <param name="newContent">The new value of the <see cref="ContentControl.Content"/> property. </param>
	protected override void OnContentChanged(object? oldContent, object? newContent) {
        base.OnContentChanged(oldContent, newContent);

        SetActiveContainer(null);
    }

	/// <summary>
	/// Sets the MDI host type to <see cref="StandardMdiHost"/>.
	/// </summary>
	public void SwitchToStandardMdi() {
        if (!(Content is StandardMdiHost))
            SetMdiHost(new StandardMdiHost());
    }

	/// <summary>
	/// Sets the MDI host type to <see cref="TabbedMdiHost"/>.
	/// </summary>
	public void SwitchToTabbedMdi() {
        if (!(Content is TabbedMdiHost))
            SetMdiHost(new TabbedMdiHost());
    }

	/// <summary>
	/// Gets/sets a unique id for the workspace.
	/// </summary>
	/// <remarks>
	/// This value can be used to map contained windows after loading a layout from persisted data.
	/// </remarks>
	public Guid UniqueId {
		get => (Guid)GetValue(DockSite.UniqueIdProperty);
		internal set => SetValue(DockSite.UniqueIdPropertyKey, value);
	}

	/// <summary>
	/// Returns the workspace for a <see cref="DockingWindow"/> object.
	/// </summary>
	/// <param name="obj">The object instance to evaluate the attached property on.</param>
	/// <returns>The workspace for an object.</returns>
	public static Workspace? GetWorkspace(DependencyObject obj) { 
        if (obj == null) throw new ArgumentNullException(nameof(obj));

        return (Workspace)obj.GetValue(WorkspaceProperty);
    }

	/// <summary>
	/// Sets the workspace value for a <see cref="Workspace"/> object.
	/// </summary>
	/// <param name="obj">The object to set the value on.</param>
	/// <param name="value">The new value.</param>
	private static void SetWorkspace(DependencyObject obj, Workspace value) {
        if (obj == null) throw new ArgumentNullException(nameof(obj));
        
        obj.SetValue(workspacePropertyKey, value);
    }
}
