#region Imported Namespaces
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers;
#endregion

namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Represents a control that provides navigational buttons for a <see cref="Wizard"/>.
	/// </summary>
	[TemplatePart(Name = "PART_BackButton", Type = typeof(ButtonBase))]
	[TemplatePart(Name = "PART_CancelButton", Type = typeof(ButtonBase))]
	[TemplatePart(Name = "PART_FinishButton", Type = typeof(ButtonBase))]
	[TemplatePart(Name = "PART_HelpButton", Type = typeof(ButtonBase))]
	[TemplatePart(Name = "PART_NextButton", Type = typeof(ButtonBase))]
	public class WizardButtonContainer : Control
	{
		private const string PART_BackButton = "PART_BackButton";
		private const string PART_CancelButton = "PART_CancelButton";
		private const string PART_FinishButton = "PART_FinishButton";
		private const string PART_HelpButton = "PART_HelpButton";
		private const string PART_NextButton = "PART_NextButton";

		/// <summary>
		/// Initializes the <see cref="WizardButtonContainer" /> class.
		/// </summary>
		static WizardButtonContainer()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(WizardButtonContainer), new FrameworkPropertyMetadata(typeof(WizardButtonContainer)));
			Control.IsTabStopProperty.OverrideMetadata(typeof(WizardButtonContainer), new FrameworkPropertyMetadata(false));
			UIElement.FocusableProperty.OverrideMetadata(typeof(WizardButtonContainer), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Returns the Wizard that owns this button container.
		/// </summary>
		/// <returns>The Wizard that owns this button container.</returns>
		private Wizard GetWizard()
		{
			// Find the ancestor of this control that is a wizard
			DependencyObject visualParent = this;
			do
			{
				// Get the parent
				visualParent = VisualTreeHelper.GetParent(visualParent);
				if (visualParent == null)
					return null;
			} while (!(visualParent is Wizard));
			
			// Return the Wizard that owns the container
			return (visualParent as Wizard);
		}

		/// <summary>
		/// Gets the back button within the visual tree.
		/// </summary>
		/// <value>The back button within the visual tree.</value>
		public ButtonBase BackButton
		{
			get { return this.GetTemplateChild(PART_BackButton) as ButtonBase; }
		}

		/// <summary>
		/// Gets the cancel button within the visual tree.
		/// </summary>
		/// <value>The cancel button within the visual tree.</value>
		public ButtonBase CancelButton
		{
			get { return this.GetTemplateChild(PART_CancelButton) as ButtonBase; }
		}

		/// <summary>
		/// Gets the finish button within the visual tree.
		/// </summary>
		/// <value>The finish button within the visual tree.</value>
		public ButtonBase FinishButton
		{
			get { return this.GetTemplateChild(PART_FinishButton) as ButtonBase; }
		}

		/// <summary>
		/// Gets the help button within the visual tree.
		/// </summary>
		/// <value>The help button within the visual tree.</value>
		public ButtonBase HelpButton
		{
			get { return this.GetTemplateChild(PART_HelpButton) as ButtonBase; }
		}

		/// <summary>
		/// Gets the next button within the visual tree.
		/// </summary>
		/// <value>The next button within the visual tree.</value>
		public ButtonBase NextButton
		{
			get { return this.GetTemplateChild(PART_NextButton) as ButtonBase; }
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			// Let the ancestor do its thing
			base.OnApplyTemplate();

			// Refine the state
			Wizard wizard = this.GetWizard();
			if (wizard != null)
				wizard.RefineState();
		}
		
		/// <summary>
		/// Returns class-specific <see cref="System.Windows.Automation.Peers.AutomationPeer" /> subclass to call the UIAutomation system.
		/// </summary>
		/// <returns>The class-specific subclass of <see cref="System.Windows.Automation.Peers.AutomationPeer" />.</returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new WizardButtonContainerAutomationPeer(this);
		}
	}
}
