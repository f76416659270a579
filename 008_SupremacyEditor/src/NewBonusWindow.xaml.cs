using System;
using System.Globalization;
using System.Windows;
using Supremacy.Economy;

namespace Supremacy.Editor
{
    /// <summary>
    /// The dialog in which a new bonus is chosen: its type and its amount.
    /// </summary>
    public partial class NewBonusWindow : Window
    {
        private Bonus _bonus;

        public NewBonusWindow()
        {
            InitializeComponent();
            BonusTypeList.ItemsSource = Enum.GetValues(typeof(BonusType));
            BonusTypeList.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the dialog over the editor's window and returns the bonus chosen, or null when
        /// it is cancelled.
        /// </summary>
        public static Bonus? GetSelection()
        {
            var window = new NewBonusWindow { Owner = Application.Current.MainWindow };
            if (window.ShowDialog() != true)
                return null;
            return window._bonus;
        }

        private void Accept(object sender, RoutedEventArgs e)
        {
            // An empty amount or one that is not a whole number is refused: the dialog stays open.
            int amount;
            if (!int.TryParse(AmountText.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out amount))
            {
                MessageBox.Show(this, "The amount must be a whole number.", Title);
                AmountText.Focus();
                return;
            }
            _bonus = new Bonus((BonusType)BonusTypeList.SelectedItem, amount);
            DialogResult = true;
        }
    }
}
