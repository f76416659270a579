/*
 * Code-behind for a WPF view that lists race presentation models. Setting Races stores the
 * collection, adds an ascending sort on Header to its default collection view if that view has no
 * sort yet, and makes the collection the DataContext. A selection change in the list raises
 * RaceSelected with the selected item, then PropertyChanged for SelectedRace. A double-click or
 * Return on an item that is an IEditorItem runs EditorCommands.OpenItem on that item. ShowView
 * activates the view's parent in the entity tool window region when a region manager is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Wpf.Regions;
using Supremacy.Annotations;
using Supremacy.Client;

namespace SupremacyEditor.RacesModule
{
    /// <summary>
    /// Interaction logic for RaceDatabaseView.xaml
    /// </summary>
    public partial class RaceDatabaseView : IRaceDatabaseView, INotifyPropertyChanged
    {
        private IEnumerable<IRacePresentationModel> _races;

        public RaceDatabaseView()
        {
            InitializeComponent();
        }

        private void RaceListView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The item is null when the selection is cleared or is not an IRacePresentationModel,
            // so handlers can receive args carrying null.
            InvokeRaceSelected(
                new DataEventArgs<IRacePresentationModel>(
                    RaceListView.SelectedItem as IRacePresentationModel));
            OnPropertyChanged("SelectedRace");
        }

        public void ShowView()
        {
            var regionManager = RegionManager.GetRegionManager(this);
            // A null region manager means none is attached to this element, and the view is then
            // not activated.
            if (regionManager != null)
                regionManager.Regions[RegionNames.EntityToolWindows].Activate(Parent);
        }

        public IEnumerable<IRacePresentationModel> Races
        {
            get
            {
                return _races;
            }
            set
            {
                // Assigning the same reference again, or null over null, skips re-sorting and the
                // change notification.
                if (Equals(_races, value))
                    return;

                _races = value;

                // The default view belongs to the collection, so checking for existing sorts keeps
                // a collection assigned again from getting a second Header sort.
                if (_races != null && !CollectionViewSource.GetDefaultView(_races).SortDescriptions.Any())
                {
                    CollectionViewSource.GetDefaultView(_races)
                        .SortDescriptions.Add(
                            new SortDescription("Header", ListSortDirection.Ascending));
                }
                DataContext = Races;
                OnPropertyChanged("Races");
            }
        }

        public IRacePresentationModel SelectedRace
        {
            get
            {
                return RaceListView.SelectedItem as IRacePresentationModel;
            }
            set
            {
                RaceListView.SelectedItem = value;
            }
        }

        #region Event IRaceDatabaseView.RaceSelected

        public event EventHandler<DataEventArgs<IRacePresentationModel>> RaceSelected;

        private void InvokeRaceSelected(DataEventArgs<IRacePresentationModel> e)
        {
            // Copying the handler to a local means the last subscriber leaving between the check
            // and the call cannot cause a null invocation.
            var handler = RaceSelected;
            if (handler != null)
                handler(this, e);
        }

        #endregion

        protected void OnPropertyChanged([NotNull] string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaceListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The click can land on any visual inside the list, so the clicked element is resolved
            // to its containing item. Clicks that do not resolve to an IEditorItem are ignored.
            IEditorItem editableItem = WpfHelper.FindItemsControlItemFromVisualDescendant(e.OriginalSource as DependencyObject) as IEditorItem;

            if (editableItem != null)
            {
                EditorCommands.OpenItem.Execute(editableItem);
            }
        }

        private void RaceListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                IEditorItem editableItem = RaceListView.SelectedItem as IEditorItem;

                if (editableItem != null)
                {
                    EditorCommands.OpenItem.Execute(editableItem);
                }
            }
        }
    }
}
