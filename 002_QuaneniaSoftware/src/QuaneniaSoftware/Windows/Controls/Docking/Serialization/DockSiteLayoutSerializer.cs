/*
 * Converts a DockSite's docking layout to and from a tree of Xml* node objects that an
 * XmlSerializer writes and reads. Serializing walks the live tree from the dock site in a fixed
 * order: a full record for each tool window, then the dock host content, the auto-hide host and
 * the rafting windows. Containers nest their children and refer to tool windows only by name and
 * unique ID. Deserializing rebuilds the dock hosts and restores each known tool window by name. It
 * then recreates the containers, resolves their tool window references by unique ID and reuses the
 * site's existing workspace. Each node converted in either direction raises the matching
 * serialized or deserialized event with the live object and its node.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows;
    using System.Windows.Controls;
    using QuaneniaSoftware.Products.Docking;
    using QuaneniaSoftware.Windows;
    using QuaneniaSoftware.Windows.Serialization;
    using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System.Xml.Serialization;
    
    /// <summary>
    /// Represents the serializer base for a <see cref="DockSite"/> instance.
    /// </summary>
    public class DockSiteLayoutSerializer : XmlSerializerBase<DockSite, XmlDockSiteLayout> {
        /// <summary>
        /// Captured from the dock site when a layout is applied and cleared in a finally block
        /// afterwards, so the workspace node reuses that instance instead of creating one; while it
        /// is null the workspace node yields null.
        /// </summary>
        private Workspace workspace;                // The workspace that is being deserialized
        /// <summary>
        /// Reset to false at the start of each layout application and set to true once open
        /// document tool windows have been reopened.
        /// </summary>
        private bool isDeserializingToolWindows;    // Identifies if open document windows have already been reopened

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DockSiteLayoutSerializer"/> class.
        /// </summary>
        public DockSiteLayoutSerializer() : base() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DockSiteLayoutSerializer"/> class.
        /// </summary>
        /// <param name="layout">The root <see cref="XmlDockSiteLayout"/>.</param>
        public DockSiteLayoutSerializer(XmlDockSiteLayout layout)
            : base(layout) {
        }

        #endregion

        #region Methods

        #region Deserializing

        /// <summary>
        /// Rebuilds the four edges of the auto-hide host. Each tab strip's containers are
        /// deserialized, and those left with no items, for example when none of their tool window
        /// references resolve, are dropped. The remaining containers are appended to the edge named
        /// by the strip's side.
        /// </summary>
        private void DeserializeAutoHideHost(DockSite dockSite, XmlAutoHideHost xmlAutoHideHost) {
            foreach (XmlAutoHideTabStrip xmlAutoHideTabStrip in xmlAutoHideHost.Children) {
                ToolWindowContainerCollection containers = new ToolWindowContainerCollection();
                foreach (XmlToolWindowContainer xmlToolWindowContainer in xmlAutoHideTabStrip.Children) {
                    ToolWindowContainer container = DeserializeToolWindowContainer(dockSite, xmlToolWindowContainer);
                    if ((container != null) && (container.Items.Count > 0)) containers.Add(container);
                }

                // A side outside the four listed values matches no case, so that strip's
                // containers are discarded.
                switch (xmlAutoHideTabStrip.Side) {
                    case Dock.Left:
                        dockSite.AutoHideHost.LeftContainers.AddRange(containers);
                        break;
                    case Dock.Top:
                        dockSite.AutoHideHost.TopContainers.AddRange(containers);
                        break;
                    case Dock.Right:
                        dockSite.AutoHideHost.RightContainers.AddRange(containers);
                        break;
                    case Dock.Bottom:
                        dockSite.AutoHideHost.BottomContainers.AddRange(containers);
                        break;
                }
            }

            // Runs after every strip has been added, so it sees the complete set of auto-hide
            // containers.
            dockSite.SetAutoHideDockDefaults();

            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(dockSite.AutoHideHost, xmlAutoHideHost));
        }

        /// <summary>
        /// Copies the five sizes held by a sized node onto the element: one size per docking state
        /// through DockSite.SetControlSizeForState, plus the current ControlSize. The static
        /// serializing helper reads the same five values back, so the two must change together.
        /// </summary>
        private static void DeserializeLayoutObject(DependencyObject dependencyObject, XmlSizedDockingObject xmlSizedDockingObject) {
            // Set the control size
            DockSite.SetControlSizeForState(dependencyObject, xmlSizedDockingObject.AutoHideSize, DockingWindowState.AutoHide);
            DockSite.SetControlSizeForState(dependencyObject, xmlSizedDockingObject.DockedSize, DockingWindowState.Docked);
            DockSite.SetControlSizeForState(dependencyObject, xmlSizedDockingObject.DocumentSize, DockingWindowState.Document);
            DockSite.SetControlSizeForState(dependencyObject, xmlSizedDockingObject.UndockedSize, DockingWindowState.Undocked);
            dependencyObject.SetValue(DockSite.ControlSizeProperty, xmlSizedDockingObject.Size);
        }

        /// <summary>
        /// Dispatches a layout node to its typed overload by testing its runtime type in a fixed
        /// order. A node of any other type, including a tool window reference or a track at this
        /// level, yields null, which callers store as empty content or skip.
        /// </summary>
        private object DeserializeLayoutObject(DockSite dockSite, XmlObjectBase xmlObject) {
            // Workspaces
            XmlWorkspace xmlWorkspace = xmlObject as XmlWorkspace;
            if (xmlWorkspace != null) return this.DeserializeLayoutObject(dockSite, xmlWorkspace);

            // Split containers
            XmlSplitContainer xmlSplitContainer = xmlObject as XmlSplitContainer;
            if (xmlSplitContainer != null) return this.DeserializeLayoutObject(dockSite, xmlSplitContainer);

            // Standard MDI hosts
            XmlStandardMdiHost xmlStandardMdiHost = xmlObject as XmlStandardMdiHost;
            if (xmlStandardMdiHost != null) return this.DeserializeLayoutObject(dockSite, xmlStandardMdiHost);

            // Tabbed MDI containers
            XmlTabbedMdiContainer xmlTabbedMdiContainer = xmlObject as XmlTabbedMdiContainer;
            if (xmlTabbedMdiContainer != null) return this.DeserializeLayoutObject(dockSite, xmlTabbedMdiContainer);

            // Tabbed MDI hosts
            XmlTabbedMdiHost xmlTabbedMdiHost = xmlObject as XmlTabbedMdiHost;
            if (xmlTabbedMdiHost != null) return this.DeserializeLayoutObject(dockSite, xmlTabbedMdiHost);

            // Tool window containers
            XmlToolWindowContainer xmlToolWindowContainer = xmlObject as XmlToolWindowContainer;
            if (xmlToolWindowContainer != null) return this.DeserializeToolWindowContainer(dockSite, xmlToolWindowContainer);

            return null;
        }

        /// <summary>
        /// Applies a whole layout to the dock site, and the order matters. Tool window records are
        /// applied first because that gives each window the unique ID saved with the layout, and
        /// the container references, tracks and rafting hosts restored afterwards find tool windows
        /// by that ID. Auto-hide edges, the main content and rafting hosts follow. Then open
        /// document windows are reopened, the registry raises its layout change and the
        /// deserialized event fires.
        /// </summary>
        private void DeserializeLayoutObject(DockSite dockSite, XmlDockSiteLayout xmlDockSiteLayout) {
            // Handed to RebuildDockHosts and used at the end to raise the layout change for the
            // rebuilt hosts.
            DockHostRegistry registry = new DockHostRegistry();

            // Set temporary state
            this.workspace = dockSite.Workspace;
            // Both fields are set before anything is rebuilt: the workspace must be captured while
            // the dock site still holds it, since the workspace node later reattaches that same
            // instance.
            this.isDeserializingToolWindows = false;

            // The finally block clears the captured workspace even when a node throws, such as a
            // workspace found outside a split container.
            try {
                // Rebuild the dock hosts
                dockSite.RebuildDockHosts(registry);

                Dictionary<Guid, XmlToolWindow> xmlToolWindowCache = new Dictionary<Guid, XmlToolWindow>();

                // Deserialize tool windows
                foreach (XmlToolWindow xmlToolWindow in xmlDockSiteLayout.ToolWindows) {
                    // Records are matched to the dock site's tool windows by name, not by unique
                    // ID, because the unique ID is one of the values restored from the record.
                    ToolWindow toolWindow = dockSite.ToolWindows[xmlToolWindow.Name];
                    if (toolWindow != null) {
                        this.DeserializeToolWindow(xmlToolWindow, toolWindow);
                    } else {
                        // Two unmatched records with the same unique ID would make Add throw
                        // ArgumentException and stop the whole layout application.
                        xmlToolWindowCache.Add(xmlToolWindow.UniqueId, xmlToolWindow);
                    }
                }

                // Deserialize auto-hide host
                if (xmlDockSiteLayout.AutoHideHost != null) this.DeserializeAutoHideHost(dockSite, xmlDockSiteLayout.AutoHideHost);

                // Deserialize the content
                if (xmlDockSiteLayout.Content != null) dockSite.Content = this.DeserializeLayoutObject(dockSite, xmlDockSiteLayout.Content);

                // Deserialize rafting hosts
                foreach (XmlRaftingHost xmlRaftingHost in xmlDockSiteLayout.RaftingHosts) {
                    // Each rafting host floats itself onto the dock site, so the returned host is
                    // not needed here.
                    this.DeserializeRaftingHost(dockSite, xmlRaftingHost);
                }

                // Reopen tool windows that were open as documents
                if ((!this.isDeserializingToolWindows) && (dockSite.Workspace != null) && (dockSite.Workspace.Content is IDockingWindowHost)) {
                    // Only windows saved as open in the Document state are reopened, and only when
                    // the workspace content is an IDockingWindowHost. Each window is found again
                    // by name, and a record with no matching tool window is skipped.
                    foreach (XmlToolWindow xmlToolWindow in xmlDockSiteLayout.ToolWindows) {
                        if ((xmlToolWindow.IsOpen) && (xmlToolWindow.State == DockingWindowState.Document)) {
                            ToolWindow window = dockSite.ToolWindows[xmlToolWindow.Name];
                            if (window != null)
                                window.Open();
                        }
                    }
                    this.isDeserializingToolWindows = true;
                }

                // Raised only after the main tree, the auto-hide edges and the rafting hosts are
                // all in place, so it runs against the finished layout.
                registry.RaiseLayoutChanged();

                // Raise an event
                if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(dockSite, xmlDockSiteLayout));
            }
            finally {
                // Clear temporary state
                this.workspace = null;
            }
        }

        /// <summary>
        /// Creates a rafting host on the dock site and restores its undocked size, location, unique
        /// ID and content. A host whose content resolves to nothing has its DockSite reference
        /// cleared and is returned without raising the event or being floated. Otherwise it is
        /// floated at the saved location, with a flag saying whether the saved state was Undocked.
        /// </summary>
        private RaftingHost DeserializeRaftingHost(DockSite dockSite, XmlRaftingHost xmlRaftingHost) {
            // Create an instance of the dockHost
            RaftingHost raftingHost = dockSite.CreateRaftingHost();

            // Transfer properties
            DockSite.SetControlSizeForState(raftingHost, xmlRaftingHost.Size, DockingWindowState.Undocked);
            // The location is stored on the host because Float reads it back from there.
            raftingHost.Location = xmlRaftingHost.Location;
            raftingHost.UniqueId = xmlRaftingHost.UniqueId;

            // Deserialize content
            if (xmlRaftingHost.Content != null) raftingHost.Content = this.DeserializeLayoutObject(dockSite, xmlRaftingHost.Content) as DependencyObject;

            // Discard rafting hosts without content
            if (raftingHost.Content == null) {
                ((DockHost)raftingHost).DockSite = null;
                return raftingHost;
            }

            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(raftingHost, xmlRaftingHost));

            dockSite.Float(raftingHost, xmlRaftingHost.State == DockingWindowState.Undocked, raftingHost.Location, false);
            return raftingHost;
        }

        /// <summary>
        /// Recreates a split container with its orientation, unique ID and sizes, then appends its
        /// children in their saved order. Children that do not deserialize to a FrameworkElement
        /// are skipped, so the remaining ones keep their relative order.
        /// </summary>
        private SplitContainer DeserializeLayoutObject(DockSite dockSite, XmlSplitContainer xmlSplitContainer) {

            SplitContainer splitContainer = new SplitContainer();
            splitContainer.Orientation = xmlSplitContainer.Orientation;
            splitContainer.UniqueId = xmlSplitContainer.UniqueId;
            DeserializeLayoutObject(splitContainer, xmlSplitContainer);

            // Deserialize children
            foreach (XmlObjectBase child in xmlSplitContainer.Children) {
                // Any FrameworkElement the dispatcher returns is accepted, including the reused
                // workspace detached from its old place.
                FrameworkElement element = this.DeserializeLayoutObject(dockSite, child) as FrameworkElement;
                if (element == null) continue;
                
                // Adjust the size if necessary
                if (splitContainer.Orientation == System.Windows.Controls.Orientation.Horizontal) {
                    // The preferred size is the element's control size along the split axis. For a
                    // horizontal split with a child whose control size is 200 by 300, the
                    // preferred size is 200; for a vertical split it would be 300. For children
                    // that carry sized nodes, that control size was restored during the child's
                    // own deserialization.
                    SplitContainer.SetPreferredSize(element, DockSite.GetControlSize(element).Width);
                } else {
                    SplitContainer.SetPreferredSize(element, DockSite.GetControlSize(element).Height);
                }
                splitContainer.Children.Add(element);
            }

            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(splitContainer, xmlSplitContainer));

            return splitContainer;
        }

        /// <summary>
        /// Builds a standard MDI host whose items are the tool windows its references resolve to.
        /// Children that are not references, and references with no matching tool window, are
        /// dropped, and no sizes or unique ID are restored for this host.
        /// </summary>
        private StandardMdiHost DeserializeLayoutObject(DockSite dockSite, XmlStandardMdiHost xmlStandardMdiHost) {

            StandardMdiHost standardMdiHost = new StandardMdiHost();
            foreach (XmlObjectBase child in xmlStandardMdiHost.Children) {
                XmlToolWindowRef xmlToolWindowRef = child as XmlToolWindowRef;
                if (xmlToolWindowRef != null) {
                    ToolWindow toolWindow = this.DeserializeLayoutObject(dockSite, xmlToolWindowRef);
                    if (toolWindow != null) standardMdiHost.Items.Add(toolWindow);
                }
            }

            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(standardMdiHost, xmlStandardMdiHost));

            return standardMdiHost;
        }

        /// <summary>
        /// Recreates a tabbed MDI container with its unique ID and sizes. Each child is tried both
        /// as a tool window reference and as a track, and unresolved children are left out, so
        /// items follow the saved order minus whatever was dropped.
        /// </summary>
        private TabbedMdiContainer DeserializeLayoutObject(DockSite dockSite, XmlTabbedMdiContainer xmlTabbedMdiContainer) {

            TabbedMdiContainer tabbedMdiContainer = new TabbedMdiContainer();
            tabbedMdiContainer.UniqueId = xmlTabbedMdiContainer.UniqueId;
            DeserializeLayoutObject(tabbedMdiContainer, xmlTabbedMdiContainer);

            // Deserialize children
            foreach (XmlObjectBase child in xmlTabbedMdiContainer.Children) {

                XmlToolWindowRef xmlToolWindowRef = child as XmlToolWindowRef;
                if (xmlToolWindowRef != null) {
                    ToolWindow toolWindow = this.DeserializeLayoutObject(dockSite, xmlToolWindowRef);
                    if (toolWindow != null) tabbedMdiContainer.Items.Add(toolWindow);
                }

                XmlTrack xmlTrack = child as XmlTrack;
                if (xmlTrack != null) {
                    ControlSizeTarget track = this.DeserializeLayoutObject(dockSite, xmlTrack);
                    if (track != null) tabbedMdiContainer.Items.Add(track);
                }
            }

            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(tabbedMdiContainer, xmlTabbedMdiContainer));

            return tabbedMdiContainer;
        }

        /// <summary>
        /// Builds a tabbed MDI host and fills its single content from the nested node, which may
        /// come back null.
        /// </summary>
        private TabbedMdiHost DeserializeLayoutObject(DockSite dockSite, XmlTabbedMdiHost xmlTabbedMdiHost) {
            TabbedMdiHost tabbedMdiHost = new TabbedMdiHost();
            if (xmlTabbedMdiHost.Content != null) tabbedMdiHost.Content = this.DeserializeLayoutObject(dockSite, xmlTabbedMdiHost.Content) as DependencyObject;

            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(tabbedMdiHost, xmlTabbedMdiHost));

            return tabbedMdiHost;
        }

        /// <summary>
        /// Applies a saved record to an existing tool window: its state, last state, rafting
        /// location, title, unique ID and sizes. Assigning the unique ID here is what lets the
        /// references and tracks restored later find this window.
        /// </summary>
        private ToolWindow DeserializeToolWindow(XmlToolWindow xmlToolWindow, ToolWindow toolWindow) {
            // Transfer properties
            toolWindow.State = xmlToolWindow.State;
            toolWindow.LastState = xmlToolWindow.LastState;
            toolWindow.RaftingLocation = xmlToolWindow.RaftingLocation;
            toolWindow.Title = xmlToolWindow.Title;
            toolWindow.UniqueId = xmlToolWindow.UniqueId;
            DeserializeLayoutObject(toolWindow, xmlToolWindow);

            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(toolWindow, xmlToolWindow));
            return toolWindow;
        }

        /// <summary>
        /// Recreates a tool window container, used both in the main tree and on auto-hide edges.
        /// Like the tabbed MDI container, it keeps resolved references and tracks in their saved
        /// order. A container whose children all fail to resolve is still returned, with zero
        /// items.
        /// </summary>
        private ToolWindowContainer DeserializeToolWindowContainer(DockSite dockSite, XmlToolWindowContainer xmlToolWindowContainer) {
            ToolWindowContainer toolWindowContainer = new ToolWindowContainer();
            toolWindowContainer.UniqueId = xmlToolWindowContainer.UniqueId;
            DeserializeLayoutObject(toolWindowContainer, xmlToolWindowContainer);

            // Deserialize children
            foreach (XmlObjectBase child in xmlToolWindowContainer.Children) {

                XmlToolWindowRef xmlToolWindowRef = child as XmlToolWindowRef;
                if (xmlToolWindowRef != null) {
                    ToolWindow toolWindow = this.DeserializeLayoutObject(dockSite, xmlToolWindowRef);
                    if (toolWindow != null) toolWindowContainer.Items.Add(toolWindow);
                }

                XmlTrack xmlTrack = child as XmlTrack;
                if (xmlTrack != null) {
                    ControlSizeTarget track = this.DeserializeLayoutObject(dockSite, xmlTrack);
                    if (track != null) toolWindowContainer.Items.Add(track);
                }
            }

            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(toolWindowContainer, xmlToolWindowContainer));

            return toolWindowContainer;
        }

        /// <summary>
        /// Resolves a reference by unique ID only; the saved name is not consulted. No new tool
        /// window is created, and a reference to an unknown ID yields null, which callers leave
        /// out.
        /// </summary>
        private ToolWindow DeserializeLayoutObject(DockSite dockSite, XmlToolWindowRef xmlToolWindowRef) {
            // Find the corresponding tool window
            ToolWindow toolWindow = dockSite.ToolWindows[xmlToolWindowRef.UniqueId];

            // If the tool window was not found, quit
            if (toolWindow == null) return null;
            
            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(toolWindow, xmlToolWindowRef));

            // Return the tool window
            return toolWindow;
        }

        /// <summary>
        /// Deserializes an <see cref="XmlTrack"/> onto the specified <see cref="DockSite"/>.
        /// </summary>
        /// <param name="dockSite">The <see cref="DockSite"/> to which the <see cref="XmlTrack"/> is being deserialized.</param>
        /// <param name="xmlTrack">The <see cref="XmlTrack"/> being deserialized.</param>
        /// <returns>The deserialized <see cref="ControlSizeTarget"/>.</returns>
        private ControlSizeTarget DeserializeLayoutObject(DockSite dockSite, XmlTrack xmlTrack) {
            // Only create a track if a tool window with the same unique ID exists
            if (dockSite.ToolWindows[xmlTrack.UniqueId] == null) return null;

            // The track holds only the unique ID; no size or other state is read from the node.
            ControlSizeTarget track = new ControlSizeTarget();
            track.SetUniqueId(xmlTrack.UniqueId);
			
            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(track, xmlTrack));

            return track;
        }

        /// <summary>
        /// Deserializes the specified <see cref="XmlWorkspace"/>.
        /// </summary>
        /// <param name="dockSite">The <see cref="DockSite"/> to which the <see cref="XmlWorkspace"/> is being deserialized.</param>
        /// <param name="xmlWorkspace">The root <see cref="XmlWorkspace"/> representing the <see cref="DockSite"/> layout.</param>
        /// <returns>The deserialized <see cref="Workspace"/>.</returns>
        private Workspace DeserializeLayoutObject(DockSite dockSite, XmlWorkspace xmlWorkspace) {
            
            // Reuse the existing workspace
            if (this.workspace == null) return null;
            // The node's unique ID and sizes are applied to the captured workspace instance.
            this.workspace.UniqueId = xmlWorkspace.UniqueId;
            DeserializeLayoutObject(this.workspace, xmlWorkspace);

            // If the existing workspace isn't the current workspace
            if (dockSite.Content != this.workspace) {

                // If the existing workspace's parent isn't a split container, raise an exception
                SplitContainer splitContainer = this.workspace.Parent as SplitContainer;
                // When the workspace is not the dock site's direct content, it must sit inside a
                // split container of the current tree. Any other parent, including none, throws
                // ArgumentException with that parent in the message.
                if (splitContainer == null) throw new ArgumentException(SR.GetString(SRName.DockSite_DeserializationFoundContainerPriorToWorkspace, this.workspace.Parent));

                // Remove the workspace from its parent
                splitContainer.RemoveChild(this.workspace);
            }
            else {
                // When the workspace is the dock site's direct content, clearing that content
                // detaches it, and the caller then assigns it at its new position.
                dockSite.Content = null;
            }
            
            // Raise an event
            if (this.ObjectDeserializedHandler != null) this.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(this.workspace, xmlWorkspace));

            return this.workspace;
        }

        #endregion

        #region Serializing

        /// <summary>
        /// Writes one tab strip per non-empty edge in the order left, top, right, bottom. Edges
        /// with no containers produce no strip, so an empty auto-hide host yields a node with no
        /// children.
        /// </summary>
        private XmlAutoHideHost SerializeLayoutObject(AutoHideHost autoHideHost) {
            XmlAutoHideHost xmlAutoHideHost = new XmlAutoHideHost();

            if (autoHideHost == null) throw new ArgumentNullException("autoHideHost");

            if (autoHideHost.LeftContainers.Count > 0 ) {
                XmlAutoHideTabStrip xmlAutoHideTabStrip = SerializeAutoHideTabStrip(autoHideHost.LeftContainers, Dock.Left);
                xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip);
            }
            if (autoHideHost.TopContainers.Count > 0) {
                XmlAutoHideTabStrip xmlAutoHideTabStrip = SerializeAutoHideTabStrip(autoHideHost.TopContainers, Dock.Top);
                xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip);
            }
            if (autoHideHost.RightContainers.Count > 0) {
                XmlAutoHideTabStrip xmlAutoHideTabStrip = SerializeAutoHideTabStrip(autoHideHost.RightContainers, Dock.Right);
                xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip);
            }
            if (autoHideHost.BottomContainers.Count > 0) {
                XmlAutoHideTabStrip xmlAutoHideTabStrip = SerializeAutoHideTabStrip(autoHideHost.BottomContainers, Dock.Bottom);
                xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip);
            }

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(autoHideHost, xmlAutoHideHost));

            return xmlAutoHideHost;
        }

        /// <summary>
        /// Serializes one edge's containers in order and tags the strip with that edge, which
        /// deserialization uses to pick the edge again. The event receives the container collection
        /// as the live object.
        /// </summary>
        private XmlAutoHideTabStrip SerializeAutoHideTabStrip(ToolWindowContainerCollection containers, Dock dock) {
            XmlAutoHideTabStrip xmlAutoHideTabStrip = new XmlAutoHideTabStrip();
            if (containers == null) throw new ArgumentNullException("containers");

            xmlAutoHideTabStrip.Side = dock;
            foreach (ToolWindowContainer container in containers) {
                XmlToolWindowContainer xmlToolWindowContainer = SerializeLayoutObject(container);
                if (xmlToolWindowContainer != null) xmlAutoHideTabStrip.Children.Add(xmlToolWindowContainer);
            }

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(containers, xmlAutoHideTabStrip));
            return xmlAutoHideTabStrip;
        }

        /// <summary>
        /// Mirror of the static deserializing helper: reads the four per-state sizes and the
        /// current control size into the node.
        /// </summary>
        private static void SerializeLayoutObject(XmlSizedDockingObject xmlSizedDockingObject, DependencyObject dependencyObject) {
            // Set the control size
            xmlSizedDockingObject.AutoHideSize = DockSite.GetControlSizeForState(dependencyObject, DockingWindowState.AutoHide);
            xmlSizedDockingObject.DockedSize = DockSite.GetControlSizeForState(dependencyObject, DockingWindowState.Docked);
            xmlSizedDockingObject.DocumentSize = DockSite.GetControlSizeForState(dependencyObject, DockingWindowState.Document);
            xmlSizedDockingObject.UndockedSize = DockSite.GetControlSizeForState(dependencyObject, DockingWindowState.Undocked);
            xmlSizedDockingObject.Size = DockSite.GetControlSize(dependencyObject);
        }

        /// <summary>
        /// Dispatches a live layout element to its typed overload by runtime type. Null or an
        /// element of any other type yields null, so such content is written as empty or left out
        /// of a split container.
        /// </summary>
        private XmlObjectBase SerializeLayoutObject(object obj) {
            // Workspaces
            Workspace workspace = obj as Workspace;
            if (workspace != null) return this.SerializeLayoutObject(workspace);

            // Split containers
            SplitContainer splitContainer = obj as SplitContainer;
            if (splitContainer != null) return this.SerializeLayoutObject(splitContainer);

            // Standard MDI hosts
            StandardMdiHost standardMdiHost = obj as StandardMdiHost;
            if (standardMdiHost != null) return this.SerializeLayoutObject(standardMdiHost);

            // Tabbed MDI containers
            TabbedMdiContainer tabbedMdiContainer = obj as TabbedMdiContainer;
            if (tabbedMdiContainer != null) return this.SerializeLayoutObject(tabbedMdiContainer);

            // Tabbed MDI hosts
            TabbedMdiHost tabbedMdiHost = obj as TabbedMdiHost;
            if (tabbedMdiHost != null) return this.SerializeLayoutObject(tabbedMdiHost);

            // Tool window containers
            ToolWindowContainer toolWindowContainer = obj as ToolWindowContainer;
            if (toolWindowContainer != null) return this.SerializeLayoutObject(toolWindowContainer);

            return null;
        }

        /// <summary>
        /// Builds the root layout node: a full record for each non-null tool window, then the dock
        /// host content, the auto-hide host and one node per rafting window. Tool windows inside
        /// containers are written only as references, so their properties live solely in these
        /// records.
        /// </summary>
        private XmlDockSiteLayout SerializeLayoutObject(DockSite dockSite) {
            XmlDockSiteLayout xmlDockSiteLayout = new XmlDockSiteLayout();
            if (dockSite == null) throw new ArgumentNullException("dockSite");

            // Add the ToolWindow elements
            foreach (ToolWindow toolWindow in dockSite.ToolWindows) {
                // Any unnamed tool window makes the whole serialization throw, since records are
                // matched by name when the layout is applied.
                if (toolWindow != null) xmlDockSiteLayout.ToolWindows.Add(SerializeToolWindow(toolWindow));
            }

            // Serialize the content of the DockSite
            xmlDockSiteLayout.Content = this.SerializeLayoutObject(dockSite.DockHost.Content);
            xmlDockSiteLayout.AutoHideHost = this.SerializeLayoutObject(dockSite.AutoHideHost);

            // Add rafted host
            foreach (IFloatingWindow floatingWindow in dockSite.GetRaftingWindows()) {
                // A floating window whose rafting host is null makes the overload throw
                // ArgumentNullException.
                XmlRaftingHost xmlRaftingHost = this.SerializeLayoutObject(floatingWindow.GetRaftingHost());
                if (xmlRaftingHost != null) xmlDockSiteLayout.RaftingHosts.Add(xmlRaftingHost);
            }

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(dockSite, xmlDockSiteLayout));

            // Return the XmlDockSiteLayout element
            return xmlDockSiteLayout;
        }

        /// <summary>
        /// Records the host's location, its rendered size, its docking state, its unique ID and its
        /// content. When the layout is applied, the rendered size is restored as the host's
        /// Undocked control size.
        /// </summary>
        private XmlRaftingHost SerializeLayoutObject(RaftingHost raftingHost) {
            if (raftingHost == null) throw new ArgumentNullException("raftingHost");
            XmlRaftingHost xmlRaftingHost = new XmlRaftingHost();

            // Set properties
            xmlRaftingHost.Location = raftingHost.Location;
            xmlRaftingHost.Size = raftingHost.RenderSize;
            xmlRaftingHost.State = DockingWindow.GetState(raftingHost);
            xmlRaftingHost.UniqueId = raftingHost.UniqueId;
            xmlRaftingHost.Content = this.SerializeLayoutObject(raftingHost.Content);

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(raftingHost, xmlRaftingHost));

            return xmlRaftingHost;
        }

        /// <summary>
        /// Writes orientation, unique ID and sizes, then each child in order. Children of types the
        /// dispatcher does not handle are left out.
        /// </summary>
        private XmlSplitContainer SerializeLayoutObject(SplitContainer splitContainer) {

            if (splitContainer == null) throw new ArgumentNullException("splitContainer");
            XmlSplitContainer xmlSplitContainer = new XmlSplitContainer();
            xmlSplitContainer.Orientation = splitContainer.Orientation;
            xmlSplitContainer.UniqueId = splitContainer.UniqueId;
            SerializeLayoutObject(xmlSplitContainer, splitContainer);

            // Recurse to serialize children
            foreach (FrameworkElement element in splitContainer.Children) {
                XmlObjectBase child = this.SerializeLayoutObject((object)element);
                if (child != null) xmlSplitContainer.Children.Add(child);
            }
            
            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(splitContainer, xmlSplitContainer));

            return xmlSplitContainer;
        }

        /// <summary>
        /// Writes only tool window references; items that are not tool windows are skipped, and the
        /// host itself carries no unique ID or sizes.
        /// </summary>
        private XmlStandardMdiHost SerializeLayoutObject(StandardMdiHost standardMdiHost) {

            if (standardMdiHost == null) throw new ArgumentNullException("standardMdiHost");
            XmlStandardMdiHost xmlStandardMdiHost = new XmlStandardMdiHost();

            // Recurse to serialize children
            foreach (object child in standardMdiHost.Items) {
                ToolWindow toolWindow = child as ToolWindow;
                if (toolWindow != null) xmlStandardMdiHost.Children.Add(SerializeLayoutObject(toolWindow));
            }

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(standardMdiHost, xmlStandardMdiHost));
            
            return xmlStandardMdiHost;
        }

        /// <summary>
        /// Each item is written as a reference if it is a tool window and as a track if it is a
        /// ControlSizeTarget, preserving item order; other items are skipped.
        /// </summary>
        private XmlTabbedMdiContainer SerializeLayoutObject(TabbedMdiContainer tabbedMdiContainer) {
            if (tabbedMdiContainer == null) throw new ArgumentNullException("tabbedMdiContainer");
            XmlTabbedMdiContainer xmlTabbedMdiContainer = new XmlTabbedMdiContainer();
            xmlTabbedMdiContainer.UniqueId = tabbedMdiContainer.UniqueId;
            SerializeLayoutObject(xmlTabbedMdiContainer, tabbedMdiContainer);

            // Recurse to serialize children
            foreach (object child in tabbedMdiContainer.Items) {

                ToolWindow toolWindow = child as ToolWindow;
                if (toolWindow != null) {
                    xmlTabbedMdiContainer.Children.Add(this.SerializeLayoutObject(toolWindow));
                }

                ControlSizeTarget track = child as ControlSizeTarget;
                if (track != null) {
                    xmlTabbedMdiContainer.Children.Add(this.SerializeLayoutObject(track));
                }
            }

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(tabbedMdiContainer, xmlTabbedMdiContainer));
            
            return xmlTabbedMdiContainer;
        }

        /// <summary>
        /// The host has only content, and that content node is null when the content is empty or of
        /// an unhandled type.
        /// </summary>
        private XmlTabbedMdiHost SerializeLayoutObject(TabbedMdiHost tabbedMdiHost) {
            if (tabbedMdiHost == null) throw new ArgumentNullException("tabbedMdiHost");
            XmlTabbedMdiHost xmlTabbedMdiHost = new XmlTabbedMdiHost();
            xmlTabbedMdiHost.Content = this.SerializeLayoutObject(tabbedMdiHost.Content);

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(tabbedMdiHost, xmlTabbedMdiHost));
            
            return xmlTabbedMdiHost;
        }

        /// <summary>
        /// Builds the full record for a tool window: open flag, states, rafting location, title,
        /// unique ID and sizes. A null or empty name throws SerializationException because applying
        /// the layout finds tool windows by this name.
        /// </summary>
        private XmlToolWindow SerializeToolWindow(ToolWindow toolWindow) {
            if (toolWindow == null) throw new ArgumentNullException("toolWindow");
            if (String.IsNullOrEmpty(toolWindow.Name)) throw new SerializationException(SR.GetString(SRName.DockSite_CannotSerializeUnnamedToolWindow));
            XmlToolWindow xmlToolWindow = new XmlToolWindow();
            xmlToolWindow.Name = toolWindow.Name;
            xmlToolWindow.IsOpen = toolWindow.IsOpen;
            xmlToolWindow.LastState = toolWindow.LastState;
            xmlToolWindow.RaftingLocation = toolWindow.RaftingLocation;
            xmlToolWindow.State = toolWindow.State;
            xmlToolWindow.Title = toolWindow.Title;
            xmlToolWindow.UniqueId = toolWindow.UniqueId;
            SerializeLayoutObject(xmlToolWindow, toolWindow);

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(toolWindow, xmlToolWindow));

            return xmlToolWindow;
        }

        private XmlToolWindowContainer SerializeLayoutObject(ToolWindowContainer toolWindowContainer) {
            if (toolWindowContainer == null) throw new ArgumentNullException("toolWindowContainer");
            XmlToolWindowContainer xmlToolWindowContainer = new XmlToolWindowContainer();
            xmlToolWindowContainer.UniqueId = toolWindowContainer.UniqueId;
            SerializeLayoutObject(xmlToolWindowContainer, toolWindowContainer);

            // Recurse to serialize children
            foreach (object child in toolWindowContainer.Items) {

                ToolWindow toolWindow = child as ToolWindow;
                if (toolWindow != null) {
                    xmlToolWindowContainer.Children.Add(this.SerializeLayoutObject(toolWindow));
                }

                ControlSizeTarget track = child as ControlSizeTarget;
                if (track != null) {
                    xmlToolWindowContainer.Children.Add(this.SerializeLayoutObject(track));
                }
            }

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(toolWindowContainer, xmlToolWindowContainer));

            return xmlToolWindowContainer;
        }

        /// <summary>
        /// Writes a reference holding the tool window's name and unique ID; only the unique ID is
        /// used when it is resolved again.
        /// </summary>
        private XmlToolWindowRef SerializeLayoutObject(ToolWindow toolWindow) {
            if (toolWindow == null) throw new ArgumentNullException("toolWindow");
            XmlToolWindowRef xmlToolWindowRef = new XmlToolWindowRef();
            xmlToolWindowRef.Name = toolWindow.Name;
            xmlToolWindowRef.UniqueId = toolWindow.UniqueId;

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(toolWindow, xmlToolWindowRef));

            return xmlToolWindowRef;
        }

        /// <summary>
        /// Serializes the specified <see cref="ControlSizeTarget"/> to an <see cref="XmlTrack"/>.
        /// </summary>
        /// <param name="track">The <see cref="ControlSizeTarget"/> to serialize.</param>
        /// <returns>An <see cref="XmlTrack"/> that represents the serialized <see cref="ControlSizeTarget"/>.</returns>
        private XmlTrack SerializeLayoutObject(ControlSizeTarget track) {
            if (track == null) throw new ArgumentNullException("track");
            XmlTrack xmlTrack = new XmlTrack();
            // Only the unique ID is written for a track, matching what deserialization reads.
            xmlTrack.UniqueId = track.GetUniqueId();

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(track, xmlTrack));

            return xmlTrack;
        }

        /// <summary>
        /// Writes the workspace's unique ID, sizes and content subtree.
        /// </summary>
        private XmlWorkspace SerializeLayoutObject(Workspace workspace) {
            if (workspace == null) throw new ArgumentNullException("workspace");
            XmlWorkspace xmlWorkspace = new XmlWorkspace();
            xmlWorkspace.UniqueId = workspace.UniqueId;
            SerializeLayoutObject(xmlWorkspace, workspace);

            // Serialize the content
            xmlWorkspace.Content = this.SerializeLayoutObject(workspace.Content);

            // Raise an event
            if (this.ObjectSerializedHandler != null) this.ObjectSerializedHandler(this, new ItemSerializationEventArgs(workspace, xmlWorkspace));

            return xmlWorkspace;
        }

        #endregion

        /// <summary>
        /// Applies the layout serialization to the specified object.
        /// </summary>
        /// <param name="obj">The object to apply the layout serialization to.</param>
        public override void ApplyTo(DockSite obj) {
            // With no root node the dock site is left unchanged.
            if (this.RootNode == null) return;

            this.DeserializeLayoutObject(obj, this.RootNode);
        }
        
        /// <summary>
        /// Creates the root node for the specified object.
        /// </summary>
        /// <param name="obj">The object to use to create the root node.</param>
        /// <returns>The root node.</returns>
        public override XmlDockSiteLayout CreateRootNodeFor(DockSite obj) {
            // Throws ArgumentNullException for a null dock site and SerializationException when
            // any tool window is unnamed.
            return this.SerializeLayoutObject(obj);
        }
        
        /// <summary>
        /// Returns the <see cref="XmlSerializer"/> to use.
        /// </summary>
        /// <returns>The <see cref="XmlSerializer"/> to use.</returns>
        protected override System.Xml.Serialization.XmlSerializer GetXmlSerializer() {
            // XmlSerializer can read and write members declared as a base node type, such as
            // children and content, only when every derived node type it may meet is listed here.
            // A new node type must be added to this array.
            return new System.Xml.Serialization.XmlSerializer(typeof(XmlDockSiteLayout), new Type[] {

                // We need to include all concrete types
                typeof(XmlAutoHideHost),
                typeof(XmlAutoHideTabStrip),
                typeof(XmlRaftingHost),
                typeof(XmlSplitContainer),
                typeof(XmlStandardMdiHost),
                typeof(XmlTabbedMdiContainer),
                typeof(XmlTabbedMdiHost),
                typeof(XmlToolWindow),
                typeof(XmlToolWindowContainer),
                typeof(XmlToolWindowRef),
                typeof(XmlTrack),
                typeof(XmlWorkspace)
            } );
        }
        #endregion
    }
}
