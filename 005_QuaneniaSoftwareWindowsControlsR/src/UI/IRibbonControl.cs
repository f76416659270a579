namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;

	/// <summary>
	/// Defines a control of the Ribbon: a command source whose command, label, images and context the
	/// <see cref="RibbonControlService"/> keeps up to date.
	/// </summary>
	public interface IRibbonControl : ICommandSource, ILabelProvider {

		/// <summary>Gets or sets whether the control has an image.</summary>
		bool HasImage { get; set; }

		/// <summary>Gets or sets whether the control has a label.</summary>
		bool HasLabel { get; set; }

		/// <summary>Gets whether the control is visible.</summary>
		bool IsVisible { get; }

		/// <summary>Gets the cache of the control's routed event states.</summary>
		RibbonControlService.RoutedEventCache RoutedEventCache { get; }

		/// <summary>Coerces the command parameter.</summary>
		object CoerceCommandParameter(DependencyObject dependencyObject, object baseValue);

		/// <summary>Called when the can-execute state of the command may have changed.</summary>
		void OnCanExecuteChanged(object sender, EventArgs e);

		/// <summary>Called when the command has changed.</summary>
		void OnCommandChanged(ICommand oldCommand, ICommand newCommand);

		/// <summary>Called when a key tip of the control is accessed; returns whether key tip mode ends.</summary>
		bool OnKeyTipAccessed(string keyTipAccessText);

		/// <summary>Called when a property of the command's UI provider has changed.</summary>
		void OnPropertyChanged(object sender, PropertyChangedEventArgs e);

		/// <summary>Updates the control from the can-execute state of its command.</summary>
		void UpdateCanExecute();
	}
}
