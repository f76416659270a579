using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {
	/// <summary>
	/// Exposes helper methods used for setting and getting a command's associated command UI data.
	/// </summary>
	public static class RibbonCommandUIManager {
		private static Dictionary<ICommand, IRibbonCommandUIProvider> linkData;

		private static Dictionary<ICommand, IRibbonCommandUIProvider> LinkData {
			get {
				if (linkData == null) linkData = new Dictionary<ICommand, IRibbonCommandUIProvider>();
				return linkData;
			}
		}

		/// <summary>
		/// Returns the UI provider for a specific command, using the command itself when it is a UI provider.
		/// </summary>
		/// <param name="command">The command instance.</param>
		/// <returns>A <see cref="IRibbonCommandUIProvider"/> instance, if found; otherwise <c>null</c>.</returns>
		internal static IRibbonCommandUIProvider FindUIProvider(ICommand command) {
			if (command == null) return null;
			IRibbonCommandUIProvider uiProvider = (command as IRibbonCommandUIProvider);
			if (uiProvider != null) return uiProvider;
			if (LinkData.TryGetValue(command, out uiProvider)) return uiProvider;
			return null;
		}
		
		/// <summary>
		/// Returns the UI provider for a specific command.
		/// </summary>
		/// <param name="command">The command instance.</param>
		/// <returns>A <see cref="IRibbonCommandUIProvider"/> instance, if found; otherwise <c>null</c>.</returns>
		public static IRibbonCommandUIProvider GetUIProvider(ICommand command) {
			IRibbonCommandUIProvider uiProvider;
			if ((command != null) && LinkData.TryGetValue(command, out uiProvider)) return uiProvider;
			return null;
		}

		/// <summary>
		/// Registers a UI provider for the specified command.
		/// </summary>
		/// <param name="command">The command instance.</param>
		/// <param name="uiProvider">The UI Provider.</param>
		public static void Register(ICommand command, IRibbonCommandUIProvider uiProvider) {
			RoutedUICommand routedUICommand = (command as RoutedUICommand);
			RibbonCommandUIProvider ribbonCommandUIProvider = (uiProvider as RibbonCommandUIProvider);
			if ((uiProvider.Label == null) && (routedUICommand != null) && (ribbonCommandUIProvider != null))
				ribbonCommandUIProvider.Label = routedUICommand.Text;

			LinkData[command] = uiProvider;
		}

		/// <summary>
		/// Unregisters a UI provider for the specified command.
		/// </summary>
		/// <param name="command">The command instance.</param>
		public static void Unregister(ICommand command) {
			LinkData.Remove(command);
		}

		/// <summary>
		/// Unregisters all UI providers.
		/// </summary>
		public static void UnregisterAll() {
			LinkData.Clear();
		}
	}
}
