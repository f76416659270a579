using System.Windows;


namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {
    /// <summary>
    /// Represents a command parameter that that indicates whether the command is in a "checked" state.
    /// </summary>
	public class CheckableCommandParameter : DependencyObject, ICheckableCommandParameter {
		
		/// <summary>
		/// Identifies the <see cref="Handled"/> dependency property.
		/// </summary>
        public static readonly DependencyProperty HandledProperty = DependencyProperty.Register("Handled", typeof(bool), typeof(CheckableCommandParameter), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="IsChecked"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckableCommandParameter), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="Tag"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag", typeof(object), typeof(CheckableCommandParameter), new FrameworkPropertyMetadata(null));

		#region Properties

        /// <summary>
		/// Gets or sets whether the event should be considered handled and not passed to the command target at all.
		/// </summary>
		/// <value><c>true</c> if the event should be considered handled and not passed to the command target at all; otherwise <c>false</c>.</value>
		public bool Handled {
			get { return (bool)GetValue(HandledProperty); }
			set { SetValue(HandledProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the command is checked.
		/// </summary>
		/// <value><c>true</c> if the command is checked; otherwise <c>false</c>.</value>
		public bool? IsChecked {
			get { return (bool?)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}

		/// <summary>
		/// Gets or sets custom user defined data.
		/// </summary>
		/// <value>An object that contains data to associate with this value command parameter.</value>
		public object Tag {
			get { return GetValue(TagProperty); }
			set { SetValue(TagProperty, value); }
		}
		
        #endregion

    }
}
