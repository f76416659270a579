using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {
	/// <summary>
	/// Represents a command parameter that that indicates the UI element's value has changed by the end-user.
	/// </summary>
    /// <typeparam name="T">The type of data the value command parameter exposes.</typeparam>
	public class ValueCommandParameter<T> : DependencyObject, IValueCommandParameter {
		
		/// <summary>
		/// Identifies the <see cref="Action"/> dependency property.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        public static readonly DependencyProperty ActionProperty = DependencyProperty.Register("Action", typeof(ValueCommandParameterAction), typeof(ValueCommandParameter<T>), new FrameworkPropertyMetadata(ValueCommandParameterAction.Commit));
        
		/// <summary>
		/// Identifies the <see cref="ConversionException"/> dependency property.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        public static readonly DependencyProperty ConversionExceptionProperty = DependencyProperty.Register("ConversionException", typeof(Exception), typeof(ValueCommandParameter<T>), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Handled"/> dependency property.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        public static readonly DependencyProperty HandledProperty = DependencyProperty.Register("Handled", typeof(bool), typeof(ValueCommandParameter<T>), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="PreviewValue"/> dependency property.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        public static readonly DependencyProperty PreviewValueProperty = DependencyProperty.Register("PreviewValue", typeof(T), typeof(ValueCommandParameter<T>), new FrameworkPropertyMetadata(default(T)));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(T), typeof(ValueCommandParameter<T>), new FrameworkPropertyMetadata(default(T)));

		[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
		public static readonly DependencyProperty UpdatedValueProperty = DependencyProperty.Register("UpdatedValue", typeof(T), typeof(ValueCommandParameter<T>), new FrameworkPropertyMetadata(default(T)));

		#region Properties

		/// <summary>
		/// Gets or sets what the command is to do.
		/// </summary>
		/// <value>A <see cref="ValueCommandParameterAction"/> indicating what the command is to do.</value>
		public ValueCommandParameterAction Action {
			get { return (ValueCommandParameterAction)GetValue(ValueCommandParameter<T>.ActionProperty); }
			set { SetValue(ValueCommandParameter<T>.ActionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the conversion exception the caused the conversion to failed.
		/// </summary>
		/// <value>An <see cref="Exception"/> that containes the actual conversion failure exception.</value>
		public Exception ConversionException {
			get { return (Exception)GetValue(ValueCommandParameter<T>.ConversionExceptionProperty); }
			set { SetValue(ValueCommandParameter<T>.ConversionExceptionProperty, value); }
		}

        /// <summary>
		/// Gets or sets whether the event should be considered handled and not passed to the command target at all.
		/// </summary>
		/// <value><c>true</c> if the event should be considered handled and not passed to the command target at all; otherwise <c>false</c>.</value>
		public bool Handled {
			get { return (bool)GetValue(ValueCommandParameter<T>.HandledProperty); }
			set { SetValue(ValueCommandParameter<T>.HandledProperty, value); }
		}

		/// <summary>
		/// Gets the preview value.
		/// </summary>
		/// <value>A <typeparamref name="T"/> instance containing the preview value.</value>
		public T PreviewValue {
			get { return (T)GetValue(ValueCommandParameter<T>.PreviewValueProperty); }
			set { SetValue(ValueCommandParameter<T>.PreviewValueProperty, value); }
		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>A <typeparamref name="T"/> instance containing the value.</value>
		[SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public T Value {
			get { return (T)GetValue(ValueCommandParameter<T>.ValueProperty); }
			set { SetValue(ValueCommandParameter<T>.ValueProperty, value); }
		}

		public T UpdatedValue {
			get { return (T)GetValue(ValueCommandParameter<T>.UpdatedValueProperty); }
			set { SetValue(ValueCommandParameter<T>.UpdatedValueProperty, value); }
		}

		#endregion

		#region IValueCommandParameter Members

		object IValueCommandParameter.PreviewValue {
			get { return this.PreviewValue; }
			set { this.PreviewValue = (T)value; }
		}

		object IValueCommandParameter.Value {
			get { return this.Value; }
			set { this.Value = (T)value; }
		}

		object IValueCommandParameter.UpdatedValue {
			get { return this.UpdatedValue; }
			set { this.UpdatedValue = (T)value; }
		}

		#endregion

	}

	/// <summary>
	/// Represents a command parameter that that indicates the UI element's value has changed by the end-user.
	/// </summary>
	public class BrushValueCommandParameter : ValueCommandParameter<Brush> { }
	
	/// <summary>
    /// Represents a command parameter that that indicates the UI element's value has changed by the end-user.
    /// </summary>
    public class StringValueCommandParameter : ValueCommandParameter<string> { }
	
	/// <summary>
	/// Represents a command parameter that that indicates the UI element's value has changed by the end-user.
	/// </summary>
    public class DoubleValueCommandParameter : ValueCommandParameter<double> { }

	/// <summary>
	/// Represents a command parameter that that indicates the UI element's value has changed by the end-user.
	/// </summary>
	public class FontFamilyValueCommandParameter : ValueCommandParameter<FontFamily> { }

	/// <summary>
	/// Represents a command parameter that that indicates the UI element's value has changed by the end-user.
	/// </summary>
	public class ObjectValueCommandParameter : ValueCommandParameter<object> { }

}
