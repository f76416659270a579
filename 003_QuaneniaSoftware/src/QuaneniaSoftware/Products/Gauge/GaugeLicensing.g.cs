#pragma warning disable 1591

namespace QuaneniaSoftware.Products.Gauge {
    using System;
    using System.ComponentModel;


    public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo {

        private static AssemblyInfo instance;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyInfo"/> class.
        /// </summary>
        private AssemblyInfo() {
        }

        /// <summary>
        /// Returns assembly information about any components contained in the assembly.
        /// </summary>
        public override System.Type[] Components {
            get {
                return new Type[] {
                    typeof(QuaneniaSoftware.Windows.Controls.Gauge.CircularGauge),
                    typeof(QuaneniaSoftware.Windows.Controls.Gauge.DigitalGauge),
                    typeof(QuaneniaSoftware.Windows.Controls.Gauge.LinearGauge)};
            }
        }
        /// <summary>
        /// Gets the assembly's <see cref="System.Windows.Controls.Image"/> for the specified <see cref="ImageResource"/>.
        /// </summary>
        /// <param name="image">An <see cref="ImageResource"/> value.</param>
        /// <returns>The assembly's <see cref="System.Windows.Controls.Image"/> for the specified <see cref="ImageResource"/>.</returns>
        public System.Windows.Controls.Image GetImage(ImageResource image) {
            return this.GetImage(image.ToString() + ".png");
        }
    
        /// <summary>
        /// Returns the singleton instance of the <see cref="AssemblyInfo"/> class.
        /// </summary>
        /// <value>The singleton instance of the <see cref="AssemblyInfo"/> class.</value>
        public static AssemblyInfo Instance {
            get {
                if (instance == null) instance = new AssemblyInfo();
                return instance;
            }
        }
        /// <summary>
        /// Gets an <see cref="System.Windows.Controls.Image"/> for the license form product logo.
        /// </summary>
        /// <returns>An <see cref="System.Windows.Controls.Image"/> for the license form product logo.</returns>
        public override System.Windows.Controls.Image LicenseFormProductLogo {
            get {
                return this.GetImage(ImageResource.LicenseFormProductLogo);
            }
        }
        /// <summary>
        /// Returns the license type of the current product.
        /// </summary>
        /// <value>An <see cref="AssemblyLicenseType"/> value that represents the license type.</value>
        public override QuaneniaSoftware.Products.AssemblyLicenseType LicenseType {
            get {
                return AssemblyLicenseType.WpfStudio;
            }
        }
        /// <summary>
        /// Returns the platform of the current product.
        /// </summary>
        /// <value>An <see cref="AssemblyPlatform"/> value that represents the platform.</value>
        public override QuaneniaSoftware.Products.AssemblyPlatform Platform {
            get {
                return AssemblyPlatform.Wpf;
            }
        }
        /// <summary>
        /// Returns the product code.
        /// </summary>
        /// <returns>A string that uniquely identifies the product.</returns>
        public sealed override string  ProductCode {
            get {
                return "GWPF";
            }
        }
        /// <summary>
        /// Returns the unique product ID.
        /// </summary>
        /// <value>An integer that uniquely identifies the product.</value>
        public sealed override int ProductId {
            get {
                return 64; 
            }
        }
        /// <summary>
        /// Returns any redistributable files for this product.
        /// </summary>
        /// <value>
        /// A string array of files (relative to one of the redist\x86, redist\x64, or redist\ia64
        /// folders) that constitute the redistributable files for the product.
        /// </value>
        public override string[] RedistributableFiles {
            get {
                return new string[] {
                    "Framework\\QuaneniaSoftware.Gauge.Wpf40.dll",
                    "Framework\\QuaneniaSoftware.Shared.Wpf40.dll"};
            }
        }
    }

    /// <summary>
    /// A license token used to validate the licensing system.
    /// </summary>
    [LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
    public sealed class GaugeLicenseToken : QuaneniaLicenseToken {
        /// <summary>
        /// Creates a new instance of the <see cref="GaugeLicenseToken"/> class.
        /// </summary>
        public GaugeLicenseToken() : this(null) {
        }
    
        /// <summary>
        /// Creates a new instance of the <see cref="GaugeLicenseToken"/> class.
        /// </summary>
        /// <param name="owner">The owner object.</param>
        public GaugeLicenseToken(object owner) : base(owner) {
            QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
            this.License = System.ComponentModel.LicenseManager.Validate(typeof(GaugeLicenseToken), this) as QuaneniaLicense;
        }
    }
}
#pragma warning restore 1591
namespace QuaneniaSoftware.Products.Gauge {
    using System;
    using System.ComponentModel;
    
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class GaugeLogo : System.Windows.Controls.Canvas, System.Windows.Markup.IComponentConnector {
        
        internal System.Windows.Shapes.Ellipse FirstEllipse;
        
        internal System.Windows.Shapes.Ellipse SecondEllipse;
        
        internal System.Windows.Shapes.Path FirstPath;
        
        internal System.Windows.Shapes.Path SecondPath;
        
        internal System.Windows.Shapes.Path ThirdPath;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="GaugeLogo"/> class.
        /// </summary>
        public GaugeLogo() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/QuaneniaSoftware.Gauge.Wpf30;component/Controls/Common/GaugeLogo.xaml", System.UriKind.Relative);
            
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.FirstEllipse = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 2:
            this.SecondEllipse = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 3:
            this.FirstPath = ((System.Windows.Shapes.Path)(target));
            return;
            case 4:
            this.SecondPath = ((System.Windows.Shapes.Path)(target));
            return;
            case 5:
            this.ThirdPath = ((System.Windows.Shapes.Path)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
