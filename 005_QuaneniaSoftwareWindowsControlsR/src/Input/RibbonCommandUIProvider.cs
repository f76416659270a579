using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {

	/// <summary>
	/// Provides ribbon object data (label, images and screen tip content) that can be associated with a command.
	/// </summary>
	public class RibbonCommandUIProvider : IRibbonCommandUIProvider {

		#region Constructors

		/// <overloads>
		/// Initializes a new instance of the <see cref="RibbonCommandUIProvider"/> class.
		/// </overloads>
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommandUIProvider"/> class.
		/// </summary>
		public RibbonCommandUIProvider() :
			this((string)null, (ImageSource)null, (ImageSource)null, (object)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommandUIProvider"/> class.
		/// </summary>
		/// <param name="label">The label text.</param>
		public RibbonCommandUIProvider(string label) :
			this(label, (ImageSource)null, (ImageSource)null, (object)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommandUIProvider"/> class.
		/// </summary>
		/// <param name="label">The label text.</param>
		/// <param name="imageSourceLarge">The large image source path.</param>
		/// <param name="imageSourceSmall">The small image source path.</param>
		public RibbonCommandUIProvider(string label, string imageSourceLarge, string imageSourceSmall) :
			this(label, imageSourceLarge, imageSourceSmall, (object)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommandUIProvider"/> class.
		/// </summary>
		/// <param name="label">The label text.</param>
		/// <param name="imageSourceLarge">The large image source path.</param>
		/// <param name="imageSourceSmall">The small image source path.</param>
		/// <param name="screenTipDescription">
		/// An UIElement, which can be a string, to use as the description (body) of the screen tip.
		/// </param>
		public RibbonCommandUIProvider(string label, string imageSourceLarge, string imageSourceSmall, object screenTipDescription)
			: this(label, (string.IsNullOrEmpty(imageSourceLarge) ? null : new BitmapImage(new Uri(imageSourceLarge, UriKind.RelativeOrAbsolute))), (string.IsNullOrEmpty(imageSourceSmall) ? null : new BitmapImage(new Uri(imageSourceSmall, UriKind.RelativeOrAbsolute))), screenTipDescription) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommandUIProvider"/> class.
		/// </summary>
		/// <param name="label">The label text.</param>
		/// <param name="imageSourceLarge">The image source for the large image.</param>
		/// <param name="imageSourceSmall">The image source for the small image.</param>
		public RibbonCommandUIProvider(string label, ImageSource imageSourceLarge, ImageSource imageSourceSmall) :
			this(label, imageSourceLarge, imageSourceSmall, (object)null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommandUIProvider"/> class.
		/// </summary>
		/// <param name="label">The label text.</param>
		/// <param name="imageSourceLarge">The image source for the large image.</param>
		/// <param name="imageSourceSmall">The image source for the small image.</param>
		/// <param name="screenTipDescription">
		/// An UIElement, which can be a string, to use as the description (body) of the screen tip.
		/// </param>
		public RibbonCommandUIProvider(string label, ImageSource imageSourceLarge, ImageSource imageSourceSmall, object screenTipDescription) {
			this.Label = label;
			this.ScreenTipDescription = screenTipDescription;
			this.ImageSourceLarge = imageSourceLarge;
			this.ImageSourceSmall = imageSourceSmall;
		}

		#endregion

		#region IRibbonCommandUIProvider Members

		/// <summary>
		/// Occurs when a property value is changed.
		/// </summary>
		[Description("Occurs when a property value is changed.")]
		public event PropertyChangedEventHandler PropertyChanged = null;

		/// <summary>
		/// Notifies listeners of a property change.
		/// </summary>
		/// <param name="name">Name of the property.</param>
		protected void NotifyPropertyChanged(string name) {
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		// ImageSourceLarge
		private ImageSource imageSourceLarge = null;
		/// <summary>
		/// Gets or sets the large image source.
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
		/// Gets or sets the small image source.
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
		/// Gets or sets the label.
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
		/// Gets or sets the screen tip description (body).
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
		/// Gets or sets the screen tip footer.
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
		/// Gets or sets the screen tip header.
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
		/// Gets or sets the screen tip help URI.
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
		/// Gets or sets the image source for the screen tip image.
		/// </summary>
		public ImageSource ScreenTipImageSource {
			get { return screenTipImageSource; }
			set {
				if (screenTipImageSource == value) return;
				screenTipImageSource = value;
				this.NotifyPropertyChanged("ScreenTipImageSource");
			}
		}

		#endregion

	}
}
