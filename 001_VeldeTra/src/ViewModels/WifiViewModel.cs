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
                _eventsThisSecond++;
            };

            intervalTimer = new Timer(1000);
            intervalTimer.Elapsed += IntervalTimerOnElapsed;
            intervalTimer.Start();
        }

        private void IntervalTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            ReadingsPerSecond = _eventsThisSecond;
            _eventsThisSecond = 0;
        }

        private void ExecuteWifiSettingsCommand()
        {
            DependencyService.Get<IAccessToWifi>().setupWifi();
        }
    }
}
