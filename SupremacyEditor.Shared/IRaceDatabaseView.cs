using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;

namespace SupremacyEditor
{
    /// <summary>
    /// The races module's view: lists the races, reports the selected one and can bring itself
    /// forward in its region.
    /// </summary>
    public interface IRaceDatabaseView
    {
        IEnumerable<IRacePresentationModel> Races { get; set; }

        IRacePresentationModel SelectedRace { get; set; }

        event EventHandler<DataEventArgs<IRacePresentationModel>> RaceSelected;

        void ShowView();
    }
}
