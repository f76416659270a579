using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking
{
    /// <summary>
    /// Represents a docking window that is docked in a document window group.
    /// </summary>
    public class DocumentWindow : DockingWindow
    {

        private static Cursor _draggingCursor;
        private static Cursor _noDroppingCursor;

        private static readonly DependencyPropertyKey CanEditTitleResolvedPropertyKey;
        /// <summary>
        /// Identifies the <see cref="CanEditTitle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanEditTitleProperty;
        /// <summary>
        /// Identifies the <see cref="CanEditTitleResolved"/> read-only dependency property.
        /// </summary>
        public static readonly DependencyProperty CanEditTitleResolvedProperty;
        /// <summary>
        /// Identifies the <see cref="FileName"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FileNameProperty;
        /// <summary>
        /// Identifies the <see cref="IsReadOnly"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty;
        /// <summary>
        /// Identifies the <see cref="ReadOnlyContextImageSource"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ReadOnlyContextImageSourceProperty;

        /// <summary>
        /// Initializes the <see cref="DocumentWindow"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static DocumentWindow() {
            // Docking window properties
            CanEditTitleResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanEditTitleResolved", typeof(bool), typeof(DocumentWindow), new FrameworkPropertyMetadata(false));
            CanEditTitleProperty = DependencyProperty.Register("CanEditTitle", typeof(bool?), typeof(DocumentWindow), new FrameworkPropertyMetadata(null, OnCanEditTitlePropertyChanged));
            CanEditTitleResolvedProperty = CanEditTitleResolvedPropertyKey.DependencyProperty;

            FileNameProperty = DependencyProperty.Register("FileName", typeof(string), typeof(DocumentWindow), new FrameworkPropertyMetadata(default(PropertyChangedCallback)));
            IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(DocumentWindow), new FrameworkPropertyMetadata(false));
            ReadOnlyContextImageSourceProperty = DependencyProperty.Register("ReadOnlyContextImageSource", typeof(ImageSource), typeof(DocumentWindow), new FrameworkPropertyMetadata(default(PropertyChangedCallback)));
            DockingWindowStateProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(DockingWindowState.Document));
            DockingWindowLastNonFloatingStateProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(DockingWindowState.Document));

            // Docking site
            DockSite.CanDocumentWindowsEditTitlesProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(false, OnCanEditTitlePropertyChanged));

            // Control
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(typeof(DocumentWindow)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentWindow"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DocumentWindow() : this(null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentWindow"/> class.
        /// </summary>
        /// <param name="dockSite">A <see cref="DockSite" /> that contains the object.</param>
        public DocumentWindow(DockSite dockSite) : this(dockSite, null, null, null, null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentWindow"/> class.
        /// </summary>
        /// <param name="dockSite">A <see cref="DockSite" /> that contains the object.</param>
        /// <param name="name">The name of the <see cref="DocumentWindow" />.</param>
        /// <param name="title">The text that is displayed in the title element of the <see cref="DocumentWindow" />.</param>
        /// <param name="imageSource">The icon that is displayed in the <see cref="DocumentWindow" />'s header.</param>
        /// <param name="content">The content that should be displayed within the <see cref="DocumentWindow" />.</param>
        public DocumentWindow(DockSite dockSite, string name, string title, ImageSource imageSource, object content) : this(false) {
            Name = name;
            Title = title;
            ImageSource = imageSource;
            Content = content;

            if (dockSite != null) dockSite.DocumentWindows.Add(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentWindow"/> class.
        /// </summary>
        internal DocumentWindow(bool doNotQueryVisualStateOfReference) : base(doNotQueryVisualStateOfReference) { }

        /// <summary>
        /// Loads the primary cursor from the assembly resources, unless it is already loaded or the application is browser hosted.
        /// </summary>
        /// <returns>The loaded cursor, if any.</returns>
        internal static Cursor LoadPrimaryCursor() {
            if ((_draggingCursor == null) && (!BrowserInteropHelper.IsBrowserHosted)) {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(""))
                    _draggingCursor = new Cursor(stream);
            }
            return _draggingCursor;
        }

        /// <summary>
        /// Loads the secondary cursor from the assembly resources, unless it is already loaded or the application is browser hosted.
        /// </summary>
        /// <returns>The loaded cursor, if any.</returns>
        internal static Cursor LoadSecondaryCursor() {
            if ((_noDroppingCursor == null) && (!BrowserInteropHelper.IsBrowserHosted)) {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(""))
                    _noDroppingCursor = new Cursor(stream);
            }
            return _noDroppingCursor;
        }

        /// <summary>
        /// Gets or sets whether the user can edit the document window title.  When <c>null</c>, this value is derived from the
        /// <see cref="QuaneniaSoftware.Windows.Controls.Docking.DockSite.CanDocumentWindowsEditTitles"/> value of the dock site.
        /// </summary>
        public bool? CanEditTitle {
            get { return (bool?)GetValue(CanEditTitleProperty); }
            set { SetValue(CanEditTitleProperty, value); }
        }

        /// <summary>
        /// Gets whether the user can edit document window titles.
        /// </summary>
        public bool CanEditTitleResolved {
            get { return (bool)GetValue(CanEditTitleResolvedProperty); }
            private set { SetValue(CanEditTitleResolvedPropertyKey, value); }
        }

        /// <summary>
        /// Gets or sets the name of the file this window represents.
        /// </summary>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string FileName {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the content within the <see cref="DocumentWindow"/> is read-only.  This value is intended for use by content that would like
        /// to be notified when an associated document window enters read-only mode.  The content may elect to hide editing capabilities or perform some other
        /// action when this value is <c>true</c>.  However, no specific type of operation is typically performed when this value is <c>true</c>.
        /// </summary>
        public bool IsReadOnly {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Called to resolve the <see cref="CanEditTitle"/> dependency property when it is changed.
        /// </summary>
        /// <param name="d">The object that received the change.</param>
        /// <param name="e">A <see cref="DependencyPropertyChangedEventArgs" /> that contains the event data.</param>
        private static void OnCanEditTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var me = (DocumentWindow)d;
            me.ResolveCanEditTitle();
        }

        /// <summary>
        /// Resolves the <see cref="CanEditTitle"/> dependency property.
        /// </summary>
        private void ResolveCanEditTitle() {
            if (CanEditTitle.HasValue == false) {
                var dockSite = DockSite;
                if (dockSite != null)
                    CanEditTitleResolved  = dockSite.CanDocumentWindowsEditTitles;
                else
                    CanEditTitleResolved = false;
            }
            else {
                CanEditTitleResolved = CanEditTitle.Value;
            }
        }

        /// <summary>
        /// Called before the <see cref="UIElement.MouseLeftButtonDown" /> event
        /// occurs.
        /// </summary>
        /// <param name="e">A <see cref="MouseButtonEventArgs" /> that contains the event data.</param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonDown(e);
            if (e.Handled) return;

            if (e.Source != this)
                return;
            if (ParentContainer == null)
                return;

            var dockSite = DockSite;
            if (dockSite != null) {
                if (e.ClickCount == 1) {
                    if (CanDragResolved) {
                        var previewWindow = dockSite.CreatePreviewWindow(this);
                        previewWindow.EnterMove += new EventHandler<Preview.DockingPreviewEventArgs>(this.OnRaftPreviewEnterMove);
                        previewWindow.Moving += new EventHandler<Preview.DockingPreviewEventArgs>(this.OnRaftPreviewMoving);
                        previewWindow.ExitMove += new EventHandler<Preview.DockingPreviewEventArgs>(this.OnRaftPreviewExitMove);
                        previewWindow.SetupByControl(this, new Preview.DocumentRaftingDropTarget());
                        previewWindow.StartPreview();
                    }
                }
                else if (e.ClickCount == 2) {
                    if (CanEditTitleResolved) {
                        if (IsSelected)
                            IsEditingTitle = true;
                    }
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Gets or sets the image to display in the context menu represented by the <see cref="ContextMenu" /> property
        /// when the <see cref="DocumentWindow" /> is read-only.
        /// </summary>
        public ImageSource ReadOnlyContextImageSource {
            get { return (ImageSource)GetValue(ReadOnlyContextImageSourceProperty); }
            set { SetValue(ReadOnlyContextImageSourceProperty, value); }
        }
    }
}
