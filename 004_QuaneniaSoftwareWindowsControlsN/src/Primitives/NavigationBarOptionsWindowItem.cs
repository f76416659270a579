using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// Represents a <see cref="NavigationPane"/> item in a <see cref="NavigationBarOptionsWindow"/> window.
    /// </summary>
    public class NavigationBarOptionsWindowItem {

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationBarOptionsWindowItem"/> class.
        /// </summary>
        public NavigationBarOptionsWindowItem() {
        }

        internal NavigationPane Pane { get; set; }

        /// <summary>
        /// Gets or sets whether the item is active.
        /// </summary>
        /// <value>True if the item is active; otherwise, false.</value>
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets the title of the item.
        /// </summary>
        /// <value>The title of the item.</value>
        public string Title {
			[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in XAML binding.")]
            get;
            set;
        }
    }
}
