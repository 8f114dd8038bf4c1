/*
 * Loads and holds the stored readings of one log for display.
 */
using System;
using VeldeTra.Models;
using System.Collections.Generic;
using VeldeTra.Services;
using VeldeTra.Views;
using Xamarin.Forms;


namespace VeldeTra.ViewModels
{
    public class ViewLogViewModel : BaseViewModel
    {
        private List<Reading> _readings;

        public List<Reading> Readings
        {
            get { return _readings; }
            set { SetProperty(ref _readings, value); }
        }

        public Log ThisLog { get; set; }

        public ViewLogViewModel(Log log)
        {
            ThisLog = log;
        }


        /// <summary>
        /// Fetches every reading saved under ThisLog.Id from App.Database, which are the readings
        /// Receive stores with that LogId while logging.
        /// </summary>
        public async void LoadData()
        {
            IsBusy = true;
            Readings = await App.Database.GetReadings(ThisLog.Id);
            IsBusy = false;
        }

    }
}
