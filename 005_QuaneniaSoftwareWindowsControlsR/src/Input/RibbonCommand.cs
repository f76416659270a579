using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {
	/// <summary>
	/// Represents a command class with additional associated ribbon object data.
	/// </summary>
	/// <remarks>
	/// <p>The command instance can be passed to the <c>Command</c> property of a Ribbon
	/// control type.</p>
	/// </remarks>
	public class RibbonCommand : RoutedCommand, IRibbonCommandUIProvider {
		
		#region Constructors

		/// <overloads>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </overloads>
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		public RibbonCommand() : base() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">The name of the command.</param>
		/// <param name="ownerType">The owner type that is registering the command.</param>
		/// <exception cref="InvalidOperationException">
		/// There is already a command registered for the given <paramref name="ownerType"/>
		/// with the same <paramref name="name"/>.
		/// </exception>
		public RibbonCommand(string name, Type ownerType) :
			this(name, ownerType, null, (ImageSource)null, (ImageSource)null, (object)null, (InputGestureCollection)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">The name of the command.</param>
		/// <param name="ownerType">The owner type that is registering the command.</param>
		/// <param name="label">The label text for the command.</param>
		/// <exception cref="InvalidOperationException">
		/// There is already a command registered for the given <paramref name="ownerType"/>
		/// with the same <paramref name="name"/>.
		/// </exception>
		public RibbonCommand(string name, Type ownerType, string label) :
			this(name, ownerType, label, (ImageSource)null, (ImageSource)null, (object)null, (InputGestureCollection)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">The name of the command.</param>
		/// <param name="ownerType">The owner type that is registering the command.</param>
		/// <param name="label">The label text for the command.</param>
		/// <param name="imageSourceLarge">The large image source path for the command.</param>
		/// <param name="imageSourceSmall">The small image source path for the command.</param>
		/// <exception cref="InvalidOperationException">
		/// There is already a command registered for the given <paramref name="ownerType"/>
		/// with the same <paramref name="name"/>.
		/// </exception>
		public RibbonCommand(string name, Type ownerType, string label, string imageSourceLarge, string imageSourceSmall) :
			this(name, ownerType, label, imageSourceLarge, imageSourceSmall, (object)null, (InputGestureCollection)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">The name of the command.</param>
		/// <param name="ownerType">The owner type that is registering the command.</param>
		/// <param name="label">The label text for the command.</param>
		/// <param name="imageSourceLarge">The large image source path for the command.</param>
		/// <param name="imageSourceSmall">The small image source path for the command.</param>
		/// <param name="screenTipDescription">
		/// An UIElement, which can be a string, to use as the description (body) of the screen tip.
		/// </param>
		/// <exception cref="InvalidOperationException">
		/// There is already a command registered for the given <paramref name="ownerType"/>
		/// with the same <paramref name="name"/>.
		/// </exception>
		public RibbonCommand(string name, Type ownerType, string label, string imageSourceLarge, string imageSourceSmall, object screenTipDescription) :
			this(name, ownerType, label, imageSourceLarge, imageSourceSmall, screenTipDescription, (InputGestureCollection)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">The name of the command.</param>
		/// <param name="ownerType">The owner type that is registering the command.</param>
		/// <param name="label">The label text for the command.</param>
		/// <param name="imageSourceLarge">The large image source path for the command.</param>
		/// <param name="imageSourceSmall">The small image source path for the command.</param>
		/// <param name="screenTipDescription">
		/// An UIElement, which can be a string, to use as the description (body) of the screen tip.
		/// </param>
		/// <param name="inputGestures">The collection of input gestures associated with the command.</param>
		/// <exception cref="InvalidOperationException">
		/// There is already a command registered for the given <paramref name="ownerType"/>
		/// with the same <paramref name="name"/>.
		/// </exception>
		public RibbonCommand(string name, Type ownerType, string label, string imageSourceLarge, string imageSourceSmall, object screenTipDescription, InputGestureCollection inputGestures)
			: this(name, ownerType, label, (string.IsNullOrEmpty(imageSourceLarge) ? null : new BitmapImage(new Uri(imageSourceLarge, UriKind.RelativeOrAbsolute))), (string.IsNullOrEmpty(imageSourceSmall) ? null : new BitmapImage(new Uri(imageSourceSmall, UriKind.RelativeOrAbsolute))), screenTipDescription, inputGestures) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">The name of the command.</param>
		/// <param name="ownerType">The owner type that is registering the command.</param>
		/// <param name="label">The label text for the command.</param>
		/// <param name="imageSourceLarge">The image source for the large image used by the associated ribbon object.</param>
		/// <param name="imageSourceSmall">The image source for the small image used by the associated ribbon object.</param>
		/// <exception cref="InvalidOperationException">
		/// There is already a command registered for the given <paramref name="ownerType"/>
		/// with the same <paramref name="name"/>.
		/// </exception>
		public RibbonCommand(string name, Type ownerType, string label, ImageSource imageSourceLarge, ImageSource imageSourceSmall) :
			this(name, ownerType, label, imageSourceLarge, imageSourceSmall, (object)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">The name of the command.</param>
		/// <param name="ownerType">The owner type that is registering the command.</param>
		/// <param name="label">The label text for the command.</param>
		/// <param name="imageSourceLarge">The image source for the large image used by the associated ribbon object.</param>
		/// <param name="imageSourceSmall">The image source for the small image used by the associated ribbon object.</param>
		/// <param name="screenTipDescription">
		/// An UIElement, which can be a string, to use as the description (body) of the screen tip.
		/// </param>
		/// <exception cref="InvalidOperationException">
		/// There is already a command registered for the given <paramref name="ownerType"/>
		/// with the same <paramref name="name"/>.
		/// </exception>
		public RibbonCommand(string name, Type ownerType, string label, ImageSource imageSourceLarge, ImageSource imageSourceSmall, object screenTipDescription) :
			this(name, ownerType, label, imageSourceLarge, imageSourceSmall, screenTipDescription, (InputGestureCollection)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">The name of the command.</param>
		/// <param name="ownerType">The owner type that is registering the command.</param>
		/// <param name="label">The label text for the command.</param>
		/// <param name="imageSourceLarge">The large image source for the command.</param>
		/// <param name="imageSourceSmall">The small image source for the command.</param>
		/// <param name="screenTipDescription">
		/// An UIElement, which can be a string, to use as the description (body) of the screen tip.
		/// </param>
		/// <param name="inputGestures">The collection of input gestures associated with the command.</param>
		/// <exception cref="InvalidOperationException">
		/// There is already a command registered for the given <paramref name="ownerType"/>
		/// with the same <paramref name="name"/>.
		/// </exception>
		public RibbonCommand(string name, Type ownerType, string label, ImageSource imageSourceLarge, ImageSource imageSourceSmall, object screenTipDescription, InputGestureCollection inputGestures)
			: base(name, ownerType, inputGestures) {
			this.Label = label;
			this.ImageSourceLarge = imageSourceLarge;
			this.ImageSourceSmall = imageSourceSmall;
			this.ScreenTipDescription = screenTipDescription;
		}

		#endregion
		
		#region Methods
		
		internal static bool InternalCanExecute(ICommandSource commandSource) {
			ICommand command = commandSource.Command;
			if (command == null) return true;
			object commandParameter = commandSource.CommandParameter;
			RoutedCommand routedCommand = (command as RoutedCommand);
			if (routedCommand != null) {
				IInputElement commandTarget = commandSource.CommandTarget;
				if (commandTarget == null)
					commandTarget = commandSource as IInputElement;
				return routedCommand.CanExecute(commandParameter, commandTarget);
			}
			else return command.CanExecute(commandParameter);
		}

		internal static void InternalExecute(ICommandSource commandSource) {
			ICommand command = commandSource.Command;
			if (command == null) return;
			object commandParameter = commandSource.CommandParameter;
			RoutedCommand routedCommand = (command as RoutedCommand);
			if (routedCommand != null) {
				IInputElement commandTarget = commandSource.CommandTarget;
				if (commandTarget == null)
					commandTarget = commandSource as IInputElement;
				if (routedCommand.CanExecute(commandParameter, commandTarget)) {
					routedCommand.Execute(commandParameter, commandTarget);
				}
			}
			else if (command.CanExecute(commandParameter)) {
				command.Execute(commandParameter);
			}
		}

		#endregion

		#region IRibbonCommandUIProvider Members

		/// <summary>
		/// Occurs when a property value is changed.
		/// </summary>
		[Description("Occurs when a property value is changed.")]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = null;

		/// <summary>
		/// Notifies listeners of a property change.
		/// </summary>
		/// <param name="name">Name of the property.</param>
		protected void NotifyPropertyChanged(string name) {
			if (this.PropertyChanged != null) 
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
		}

		// ImageSourceLarge
		private ImageSource imageSourceLarge = null;
		/// <summary>
		/// Gets or sets the large image source for the command.
		/// </summary>
		public ImageSource ImageSourceLarge {
			get { return imageSourceLarge; }
			set {
				if (imageSourceLarge == value) return;
				imageSourceLarge = value;
				this.NotifyPropertyChanged("ImageSourceLarge");
			}
		}

		// ImageSourceSmall
		private ImageSource imageSourceSmall = null;
		/// <summary>
		/// Gets or sets the small image source for the command.
		/// </summary>
		public ImageSource ImageSourceSmall {
			get { return imageSourceSmall; }
			set {
				if (imageSourceSmall == value) return;
				imageSourceSmall = value;
				this.NotifyPropertyChanged("ImageSourceSmall");
			}
		}
		
		// Label
		private string label = null;
		/// <summary>
		/// Gets or sets the label for the command.
		/// </summary>
		[Localizability(LocalizationCategory.Label)]
		public string Label {
			get { return label; }
			set {
				if (label == value) return;
				label = value;
				this.NotifyPropertyChanged("Label");
			}
		}

		// ScreenTipDescription
		private object screenTipDescription = null;
		/// <summary>
		/// Gets or sets the screen tip description (body) for the command.
		/// </summary>
		public object ScreenTipDescription {
			get { return screenTipDescription; }
			set {
				if (screenTipDescription == value) return;
				screenTipDescription = value;
				this.NotifyPropertyChanged("ScreenTipDescription");
			}
		}

		// ScreenTipFooter
		private object screenTipFooter = null;
		/// <summary>
		/// Gets or sets the screen tip footer for the command.
		/// </summary>
		public object ScreenTipFooter {
			get { return screenTipFooter; }
			set {
				if (screenTipFooter == value) return;
				screenTipFooter = value;
				this.NotifyPropertyChanged("ScreenTipFooter");
			}
		}

		// ScreenTipHeader
		private object screenTipHeader = null;
		/// <summary>
		/// Gets or sets the screen tip header for the command.
		/// </summary>
		public object ScreenTipHeader {
			get { return screenTipHeader; }
			set {
				if (screenTipHeader == value) return;
				screenTipHeader = value;
				this.NotifyPropertyChanged("ScreenTipHeader");
			}
		}

		// ScreenTipHelpUri
		private Uri screenTipHelpUri = null;
		/// <summary>
		/// Gets or sets the screen tip help URI for the command.
		/// </summary>
		public Uri ScreenTipHelpUri {
			get { return screenTipHelpUri; }
			set {
				if (screenTipHelpUri == value) return;
				screenTipHelpUri = value;
				this.NotifyPropertyChanged("ScreenTipHelpUri");
			}
		}

		// ScreenTipImageSource
		private ImageSource screenTipImageSource = null;
		/// <summary>
		/// Gets or sets the image source for the screen tip image for the command.
		/// </summary>
		public ImageSource ScreenTipImageSource {
			get { return screenTipImageSource; }
			set {
				if (screenTipImageSource == value) return;
				screenTipImageSource = value;
				this.NotifyPropertyChanged("ScreenTipImageSource");
			}
		}

		// Tag
		private object tag = null;
		/// <summary>
		/// Gets or sets custom user-defined data.
		/// </summary>
		public object Tag {
			get { return tag; }
			set { tag = value; }
		}

		#endregion

	}
}
