using System.Windows;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
/// <summary>
/// Represents a collection of <see cref="CircularPointerBase"/> elements.
/// </summary>
public class CircularPointerCollection : LogicalChildrenCollection<CircularPointerBase> {
  
  // Methods

  /// <summary>
  /// Initializes a new instance of the 
  /// <see cref="CircularPointerCollection"/> class.
  /// </summary>
  /// <param name="parent">An <see cref="ILogicalParent"/>.</param>
  public CircularPointerCollection(ILogicalParent parent) : base(parent, true) {}

}
}
