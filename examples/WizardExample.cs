using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Wizard;

namespace Examples
{
    /// <summary>
    /// An Aero style wizard of three pages (welcome, interior, finish) in a glass window: Next and Back
    /// move between the pages, the window's title follows the page, Finish and Cancel close the window.
    /// </summary>
    public class WizardExample : GlassWindow
    {
        public WizardExample()
        {
            Width = 520;
            Height = 400;
            var wizard = new AeroWizard
            {
                WindowTitleBaseText = "Wizard",
                WindowTitleBehavior = WizardWindowTitleBehavior.PageTitle,
                HelpButtonVisible = false
            };
            wizard.Items.Add(new WizardPage
            {
                PageType = WizardPageType.Welcome,
                Title = "Welcome",
                Caption = "Welcome to the example wizard",
                Description = "It asks for a name, then finishes.",
                Content = new TextBlock { Text = "Press Next to go on." }
            });
            wizard.Items.Add(new WizardPage
            {
                Title = "Name",
                Caption = "Your name",
                Description = "Type the name to use.",
                Content = new TextBox { VerticalAlignment = VerticalAlignment.Top }
            });
            wizard.Items.Add(new WizardPage
            {
                PageType = WizardPageType.Finish,
                Title = "Finish",
                Caption = "All done",
                Description = "Press Finish to close the wizard, or Back to change the name.",
            });
            Content = wizard;
        }
    }
}
