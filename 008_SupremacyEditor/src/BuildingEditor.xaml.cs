/*
 * Edits the bonus list of the BuildingDesign set as DataContext: adding asks NewBonusWindow for a
 * bonus and appends it, deleting removes the selected item, and both then refresh BonusList. Both
 * do nothing when DataContext is not a BuildingDesign.
 */
using System;
using System.Windows;
using Supremacy.Buildings;
using Supremacy.Economy;

namespace Supremacy.Editor
{
    /// <summary>
    /// Interaction logic for BuildingEditor.xaml
    /// </summary>
    public partial class BuildingEditor : EditorBase
    {
        public BuildingEditor()
        {
            InitializeComponent();
        }

        private void AddBonus(object sender, RoutedEventArgs e)
        {
            var design = DataContext as BuildingDesign;
            if (design == null) return;

            // A null result leaves the design unchanged.
            var bonus = NewBonusWindow.GetSelection();
            if (bonus != null)
            {
                design.Bonuses.Add(bonus.Value);
                BonusList.Items.Refresh();
            }
        }

        private void DeleteBonus(object sender, RoutedEventArgs e)
        {
            var design = DataContext as BuildingDesign;
            if (design == null) return;

            // A negative index means no item is selected.
            if (BonusList.SelectedIndex < 0) return;

            try
            {
                // Removes by value; the catch ignores a selected item that is not a Bonus.
                design.Bonuses.Remove((Bonus)BonusList.SelectedItem);
                BonusList.Items.Refresh();
            }
            catch (InvalidCastException)
            {
                // should never happen
            }
        }
    }
}
