using System;
using System.Windows;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Represents a transition presenter for wizard pages.
	/// </summary>
	public class WizardPagePresenter : TransitionPresenter
	{
		/// <summary>
		/// Initializes the class.
		/// </summary>
		static WizardPagePresenter()
		{
			TransitionPresenter.IsFirstContentTransitionEnabledProperty.OverrideMetadata(typeof(WizardPagePresenter), new FrameworkPropertyMetadata(false));
		}
		
		/// <summary>
		/// Measures the size of the layout required for child elements and determines a size for the FrameworkElement-derived class.
		/// </summary>
		/// <param name="availableSize">The available size that the parent element can give to the child elements.</param>
		/// <returns>The size of the element, up to the maximum size specified by <b>availableSize</b>.</returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Get the calculated default size
			Size size = base.MeasureOverride(availableSize);

			// Get the containing Wizard
			Wizard wizard = (Wizard)VisualTreeHelperExtended.GetAncestor(this, typeof(Wizard));
			if (wizard != null)
			{
				// Ensure that each page is measured to keep it's stretch property valid
				foreach (WizardPage page in wizard.Items)
				{
					// Measure the page
					page.Measure(availableSize);

					// Find the measured size of the page
					size.Width = Math.Max(size.Width, page.DesiredSize.Width);
					size.Height = Math.Max(size.Height, page.DesiredSize.Height);
				}
			}

			// Keep the width within the constraints of the available size
			size.Width = Math.Min(size.Width, availableSize.Width);

			// Return the measured size
			return size;
		}

		/// <summary>
		/// Called when the visual parent is changed.
		/// </summary>
		/// <param name="oldParent">The old visual parent element.</param>
		protected override void OnVisualParentChanged(DependencyObject oldParent)
		{
			// Let the base class do its thing
			base.OnVisualParentChanged(oldParent);
			
			// Get the containing Wizard
			Wizard wizard = (Wizard)VisualTreeHelperExtended.GetAncestor(this, typeof(Wizard));
			if (wizard != null)
			{
				// Only animate transitions outside of design time
				base.IsTransitioningEnabled = !wizard.InDesignMode;
			}
		}
	}
}
