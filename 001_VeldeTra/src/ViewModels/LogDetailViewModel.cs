/*
 * Backs the page for one log. It starts and stops logging into that log through the app-wide view
 * model and shows a status text. It also shows how many readings the database holds for the log,
 * which a 500 ms timer re-reads while the log is logging. The constructor works out from
 * App.AppViewModel whether this log is the one being logged, and SetCounting lets the page pause
 * and resume the timer as it appears and disappears.
 */
using System.Timers;
using System.Windows.Input;
using VeldeTra.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Timer = System.Timers.Timer;

namespace VeldeTra.ViewModels
{
    public class LogDetailViewModel : BaseViewModel
    {
        private string _status;
        private Timer _countTimer;
        private int _count;

        public Log ThisLog { get; set; }
        public string Status { get => _status;
            set => SetProperty(ref _status, value);
        }
        public int Count { get => _count; 
            set => SetProperty(ref _count, value); }
        public ICommand StartLoggingCommand { get; set; }

        public ICommand StopLoggingCommand { get; set; }

        public LogDetailViewModel(Log selectedLog)
        {

            ThisLog = selectedLog;
            _countTimer = new Timer(500);
            _countTimer.Elapsed += CountTimerOnElapsed;
            StartLoggingCommand = new Command(ExecuteStartLoggingCommand);
            StopLoggingCommand = new Command(ExecuteStopLoggingCommand);
            // Marks ThisLog as logging when the app is logging and its current log has this Id,
            // because SetCounting reads that flag to decide whether the timer may run.
            if (App.AppViewModel.IsLogging && App.AppViewModel.CurrentLog.Id == ThisLog.Id)
            {
                ThisLog.IsLogging = true;
            }

            // Fills Count once at construction, so the page shows a number even when the timer is
            // never started.
            CountTimerOnElapsed(null, null);
            Status = "Stopped";
            if (App.AppViewModel.IsLogging && App.AppViewModel.CurrentLog.Id == ThisLog.Id)
            {
                Status = "Logging";
                _countTimer.Start();
            }
            
        }

        /// <summary>
        /// The count is refreshed only while the page is shown: it stops when the page goes and
        /// starts again, if this log is logging, when the page is back.
        /// </summary>
        public void SetCounting(bool shown)
        {
            _countTimer.Enabled = shown && ThisLog.IsLogging;
        }

        private async void CountTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            Count =  App.Database.GetReadings(ThisLog.Id).Result.Count;
           
        }

        private void ExecuteStartLoggingCommand()
        {
            // Starting makes this log the app's current log, so a page for any other log sees by
            // Id that it is not the one logging.
            App.AppViewModel.CurrentLog = ThisLog;
            App.AppViewModel.IsLogging = true;
            Status = "Logging";
            _countTimer.Start();
            ThisLog.IsLogging = true;
        }

        private void ExecuteStopLoggingCommand()
        {
            App.AppViewModel.CurrentLog = ThisLog;
            App.AppViewModel.IsLogging = false;
            Status = "Stopped";
            _countTimer.Stop();
            ThisLog.IsLogging = false;
        }
    }
}
