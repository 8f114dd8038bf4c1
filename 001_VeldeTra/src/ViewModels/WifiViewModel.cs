/*
 * Shows how many readings arrive per second and opens the platform's Wi-Fi setup. Each NewReading
 * event bumps a counter, and a one-second timer moves the count into ReadingsPerSecond.
 */
using System.Timers;
using System.Windows.Input;
using VeldeTra.Models;
using VeldeTra.Services;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Timer = System.Timers.Timer;

namespace VeldeTra.ViewModels
{
    public class WifiViewModel : BaseViewModel
    {
        public ICommand WifiSettingsCommand { get; set; }
        int _eventsThisSecond;
        Timer intervalTimer;
        private double _readingsPerSecond;

        public double ReadingsPerSecond
        {
            get { return _readingsPerSecond; }
            set { SetProperty(ref _readingsPerSecond, value); }
        }

        public WifiViewModel()
        {
            WifiSettingsCommand = new Command(ExecuteWifiSettingsCommand); 
             App.AppViewModel.NewReading += (sender, args) =>
            {
                // Uses Interlocked because the event handler and the timer handler can run on
                // different threads.
                System.Threading.Interlocked.Increment(ref _eventsThisSecond);
            };

            intervalTimer = new Timer(1000);
            intervalTimer.Elapsed += IntervalTimerOnElapsed;
            intervalTimer.Start();
        }

        /// <summary>
        /// For example, 12 readings during one second give ReadingsPerSecond 12, and the next
        /// second starts counting from 0.
        /// </summary>
        private void IntervalTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            // Read and reset in one step, so no reading counted in between is lost.
            ReadingsPerSecond = System.Threading.Interlocked.Exchange(ref _eventsThisSecond, 0);
        }

        private void ExecuteWifiSettingsCommand()
        {
            // Hands off to the platform implementation of IAccessToWifi.
            DependencyService.Get<IAccessToWifi>().setupWifi();
        }
    }
}
