/*
 * Keeps the list of logs for a list page. LoadData reads all logs from the database, sorts them
 * newest first by Date and marks the one the app is logging into. AddLog saves a new empty log
 * stamped with the device serial and name from settings, then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldeTra.Models;
using Microsoft.AppCenter.Analytics;

namespace VeldeTra.ViewModels
{
    public class LogViewModel : BaseViewModel
    {
        private List<Log> _logs;

        public List<Log> Logs { get => _logs; set => SetProperty(ref _logs, value); }

        public LogViewModel()
        {
           
        }

        public async void LoadData()
        {
            Logs = await App.Database.GetLogs();
            // Sorting by Date descending puts the newest log first in the list the view binds to.
            Logs = Logs.OrderByDescending(x => x.Date).ToList();
            foreach (var log in Logs)
            {
                if (App.AppViewModel.IsLogging && App.AppViewModel.CurrentLog.Id == log.Id)
                {
                    log.IsLogging = true;
                }
            }
        }

        public async void AddLog(string logName)
        {
            Log newLog = new Log()
            {
                Name = logName,
                RecordCount = 0,
                Date =  DateTime.Now,
                Serial = App.AppViewModel.Settings.Serial,
                DeviceName = App.AppViewModel.Settings.Name,
            };

            Analytics.TrackEvent("Log Added");
            await App.Database.SaveLog(newLog);
            LoadData();
        }

    }
}
