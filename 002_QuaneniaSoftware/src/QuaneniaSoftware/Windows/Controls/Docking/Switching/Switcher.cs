using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Docking.Switching {

	/// <summary>
	/// Represents the base class of the switchers that Ctrl+Tab opens over a <see cref="DockSite"/> to move between its
	/// open windows, most recently focused first. Releasing Ctrl activates the selected window.
	/// </summary>
	public abstract class Switcher : Control {

		private static readonly DependencyPropertyKey DocumentsPropertyKey = DependencyProperty.RegisterReadOnly("Documents", typeof(DockingWindow[]), typeof(Switcher), new FrameworkPropertyMetadata(new DockingWindow[0]));
		private static readonly DependencyPropertyKey IsOpenPropertyKey = DependencyProperty.RegisterReadOnly("IsOpen", typeof(bool), typeof(Switcher), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey ToolWindowsPropertyKey = DependencyProperty.RegisterReadOnly("ToolWindows", typeof(DockingWindow[]), typeof(Switcher), new FrameworkPropertyMetadata(new DockingWindow[0]));

		/// <summary>Identifies the <see cref="Documents"/> dependency property.</summary>
		public static readonly DependencyProperty DocumentsProperty = DocumentsPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="IsOpen"/> dependency property.</summary>
		public static readonly DependencyProperty IsOpenProperty = IsOpenPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="SelectedWindow"/> dependency property.</summary>
		public static readonly DependencyProperty SelectedWindowProperty = DependencyProperty.Register("SelectedWindow", typeof(DockingWindow), typeof(Switcher), new FrameworkPropertyMetadata(null, OnSelectedWindowPropertyChanged));

		/// <summary>Identifies the <see cref="ToolWindows"/> dependency property.</summary>
		public static readonly DependencyProperty ToolWindowsProperty = ToolWindowsPropertyKey.DependencyProperty;

		private DockSite dockSite;
		private Popup popup;
		private DockingWindow[] windows = new DockingWindow[0];

		/// <summary>
		/// Initializes the <see cref="Switcher"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static Switcher() {
			EventManager.RegisterClassHandler(typeof(Switcher), Selector.SelectionChangedEvent, new SelectionChangedEventHandler(OnListSelectionChanged));
		}

		/// <summary>Gets the open document windows, most recently focused first.</summary>
		public DockingWindow[] Documents {
			get { return (DockingWindow[])this.GetValue(DocumentsProperty); }
			private set { this.SetValue(DocumentsPropertyKey, value); }
		}

		/// <summary>Gets whether the switcher is open.</summary>
		public bool IsOpen {
			get { return (bool)this.GetValue(IsOpenProperty); }
			private set { this.SetValue(IsOpenPropertyKey, value); }
		}

		/// <summary>Gets or sets the window that is activated when the switcher closes.</summary>
		public DockingWindow SelectedWindow {
			get { return (DockingWindow)this.GetValue(SelectedWindowProperty); }
			set { this.SetValue(SelectedWindowProperty, value); }
		}

		/// <summary>Gets the open tool windows, most recently focused first.</summary>
		public DockingWindow[] ToolWindows {
			get { return (DockingWindow[])this.GetValue(ToolWindowsProperty); }
			private set { this.SetValue(ToolWindowsPropertyKey, value); }
		}

		/// <summary>
		/// Closes the switcher and activates the selected window.
		/// </summary>
		public void Close() {
			this.Close(true);
		}

		/// <summary>
		/// Called when the <see cref="SelectedWindow"/> changes.
		/// </summary>
		/// <param name="oldValue">The window that was selected.</param>
		/// <param name="newValue">The window that is selected.</param>
		protected abstract void OnSelectedWindowChanged(DockingWindow oldValue, DockingWindow newValue);

		/// <summary>
		/// Handles the keys that move the selection or close the switcher while it is open.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPreviewKeyDown(KeyEventArgs e) {
			base.OnPreviewKeyDown(e);
			if (!e.Handled && (this.dockSite != null))
				this.ProcessKeyDown(this.dockSite, e);
		}

		/// <summary>
		/// Opens the switcher on Ctrl+Tab, moves the selection on each further Tab (backwards with Shift), closes it
		/// on Enter and cancels it on Escape.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> the key was pressed in.</param>
		/// <param name="e">The event data.</param>
		internal void ProcessKeyDown(DockSite dockSite, KeyEventArgs e) {
			bool isControlDown = ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control);
			if ((e.Key == Key.Tab) && isControlDown) {
				if (!this.IsOpen && !this.Open(dockSite))
					return;
				this.SelectNext((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift);
				e.Handled = true;
			}
			else if (this.IsOpen && (e.Key == Key.Escape)) {
				this.Close(false);
				e.Handled = true;
			}
			else if (this.IsOpen && (e.Key == Key.Enter)) {
				this.Close(true);
				e.Handled = true;
			}
		}

		private void Close(bool activate) {
			if (!this.IsOpen)
				return;
			this.IsOpen = false;
			InputManager.Current.PostProcessInput -= this.OnPostProcessInput;
			this.popup.IsOpen = false;
			this.popup.Child = null;
			this.popup = null;

			DockingWindow window = this.SelectedWindow;
			DockSite site = this.dockSite;
			this.dockSite = null;
			if (activate && (window != null) && (site != null))
				site.ActivateWindow(window);
		}

		private bool Open(DockSite dockSite) {
			// The order is taken once, so that activating windows while the switcher is open does not change it
			List<DockingWindow> toolWindows = new List<DockingWindow>();
			List<DockingWindow> documents = new List<DockingWindow>();
			List<DockingWindow> all = new List<DockingWindow>();
			foreach (ToolWindow toolWindow in dockSite.ToolWindows) {
				if (toolWindow.IsOpen)
					all.Add(toolWindow);
			}
			foreach (DocumentWindow document in dockSite.DocumentWindows) {
				if (document.IsOpen)
					all.Add(document);
			}
			DockingWindow[] ordered = all.ToArray();
			Array.Sort(ordered, new DockingWindow.LastFocusedDateTimeComparer(all));
			if (ordered.Length == 0)
				return false;
			foreach (DockingWindow window in ordered) {
				if ((window is ToolWindow) && (window.State != DockingWindowState.Document))
					toolWindows.Add(window);
				else
					documents.Add(window);
			}

			this.dockSite = dockSite;
			this.windows = ordered;
			this.ToolWindows = toolWindows.ToArray();
			this.Documents = documents.ToArray();
			this.SelectedWindow = (dockSite.ActiveWindow ?? ordered[0]);
			this.IsOpen = true;
			this.popup = new Popup() {
				Child = this,
				PlacementTarget = dockSite,
				Placement = PlacementMode.Center,
				AllowsTransparency = true,
				StaysOpen = true,
			};
			this.popup.IsOpen = true;
			InputManager.Current.PostProcessInput += this.OnPostProcessInput;
			return true;
		}

		private void OnPostProcessInput(object sender, ProcessInputEventArgs e) {
			// Releasing Ctrl, wherever the focus is, ends the switch
			KeyEventArgs keyEventArgs = e.StagingItem.Input as KeyEventArgs;
			if ((keyEventArgs != null) && (keyEventArgs.RoutedEvent == Keyboard.KeyUpEvent) && ((keyEventArgs.Key == Key.LeftCtrl) || (keyEventArgs.Key == Key.RightCtrl)))
				this.Close(true);
		}

		private void SelectNext(bool backwards) {
			int index = Array.IndexOf(this.windows, this.SelectedWindow);
			int count = this.windows.Length;
			index = (backwards ? index - 1 + count : index + 1) % count;
			this.SelectedWindow = this.windows[index];
		}

		private static void OnListSelectionChanged(object sender, SelectionChangedEventArgs e) {
			// A window chosen in one of the lists becomes the selected window
			Switcher switcher = (Switcher)sender;
			if ((e.AddedItems.Count > 0) && (e.AddedItems[0] is DockingWindow))
				switcher.SelectedWindow = (DockingWindow)e.AddedItems[0];
		}

		private static void OnSelectedWindowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Switcher switcher = (Switcher)d;
			switcher.OnSelectedWindowChanged(e.OldValue as DockingWindow, e.NewValue as DockingWindow);
		}
	}
}
