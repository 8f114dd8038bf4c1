/*
 * Holds the live state behind the measuring screens: the latest Reading, the device and app
 * settings, and the power, torque and speed limits. Readings enter through AddReading, which
 * passes each one to the ReadingDisplayViewModel, raises NewReading, then stores it as
 * LastReading. A one-second timer marks the device active from the age of the last reading and
 * asks DeviceSettingsService for settings until it returns one whose name is not "---".
 * ApplyPropertiesFromSettings then copies the StatorConfig limits into fields, which the limit
 * getters convert with UnitConvert from the device's raw units into the app's units. The zero
 * command computes a new torque calibration offset from the last raw torque and saves it to the
 * device.
 */
using VeldeTra.Helpers;
using VeldeTra.Interfaces;
using VeldeTra.Models;
using VeldeTra.Models.Models;
using VeldeTra.Services;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.ViewModels
{
    public class AppViewModel : BaseViewModel
    {
        /// <summary>
        /// Set to an empty Reading in the constructor before the timer starts, because every tick
        /// reads its Time.
        /// </summary>
        private Reading _lastReading;
        private System.Timers.Timer clockTimer;
        private DateTime _currentTime;
        private bool _isLogging;
        private double _lastTick;
        private DeviceSettings _settings;
        private AppSettings _appSettings;
        private bool _isActive;
        /// <summary>
        /// Limits as read from StatorConfig, in the device's raw units; the public getters convert
        /// them on every read.
        /// </summary>
        private double _powerMax;
        private double _powerMin;
        private double _torqueMin;
        private double _torqueMax;
        /// <summary>
        /// Thrust limits are returned as stored and are never filled by
        /// ApplyPropertiesFromSettings, only through their setters.
        /// </summary>
        private double _thrustMin;
        private double _thrustMax;
        private double _speedMax;
        private double _speedMin;
        private ReadingDisplayViewModel _displayModel;
        private Log _currentLog;
        private Xamarin.Forms.StackOrientation _orientation;
        private string _screenOrientation;
        private IPAddress _ipAddress;
        private ICommand _zeroTorqueCommand;

        /// <summary>
        /// The zero command and the settings poll both use this one service instance.
        /// </summary>
        private DeviceSettingsService deviceSettingsService = new DeviceSettingsService();
        private bool _canZero = true;
        /// <summary>
        /// True while a timer tick is awaiting GetDeviceSettings.
        /// </summary>
        private bool _isFetchingSettings;
        
        public IPAddress IPAddress
        {
            get { return _ipAddress; }
            set { SetProperty(ref _ipAddress, value); }
        }
        /// <summary>
        /// No setter, so this changes only through ApplyPropertiesFromSettings. Any exception,
        /// including Settings still being null before the first fetch, makes the getter return the
        /// unconverted value.
        /// </summary>
        public double PowerMax
        {
            get
            {
                try
                {
                    return UnitConvert.PowerConvert(_powerMax, AppSettings.PowerUnits, Settings.PowerDeviceParam.RawUnits);
                }
                catch
                {
                    return _powerMax;
                }
            }
        }

        public double PowerMin
        {
            get
            {
                try
                {
                    return UnitConvert.PowerConvert(_powerMin, AppSettings.PowerUnits, Settings.PowerDeviceParam.RawUnits);
                }
                catch
                {
                    return _powerMin;
                }
            }
            // Stores the value as given, without converting it back, and raises PropertyChanged
            // for PowerMin; the getter then converts it on the next read.
            set
            {
                SetProperty(ref _powerMin , value);
            }
        }

        public double TorqueMin
        {
            get
            {
                try
                {
                    return UnitConvert.TorqueConvert(_torqueMin, AppSettings.TorqueUnits, Settings.TorqueDeviceParam.RawUnits);
                }
                catch
                {
                    return _torqueMin;
                }
            }
            set
            {
                SetProperty(ref _torqueMin, value);
            }
        }

        /// <summary>
        /// Like PowerMax, this has no setter and is refreshed only by ApplyPropertiesFromSettings.
        /// </summary>
        public double TorqueMax
        {
            get
            {
                try
                {
                    return UnitConvert.TorqueConvert(_torqueMax, AppSettings.TorqueUnits, Settings.TorqueDeviceParam.RawUnits);
                }
                catch
                {
                    return _torqueMax;
                }
            }
        }

        public double ThrustMin
        {
            get { return _thrustMin; }
            set
            {
                SetProperty(ref _thrustMin, value);
            }
        }
        public double ThrustMax
        {
            get { return _thrustMax; }
            set
            {
                SetProperty(ref _thrustMax, value);
            }
        }

        public double SpeedMax
        {
            get
            {
                try
                {
                    return UnitConvert.SpeedConvert(_speedMax, AppSettings.SpeedUnits, Settings.SpeedDeviceParam.RawUnits);
                }
                catch
                {
                    return _speedMax;
                }
            }
            set
            {
                SetProperty(ref _speedMax, value);
            }
        }

        public double SpeedMin
        {
            get
            {
                try
                {
                    return UnitConvert.SpeedConvert(_speedMin, AppSettings.SpeedUnits, Settings.SpeedDeviceParam.RawUnits);
                }
                catch
                {
                    return _speedMin;
                }
            }
            set
            {
                SetProperty(ref _speedMin, value);
            }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { SetProperty(ref _isActive, value); }
        }
        public bool CanZero
        {
            get { return _canZero; }
            set { SetProperty(ref _canZero, value); }
        }
        public bool IsLogging

        {
            get { return _isLogging; }
            set { SetProperty(ref _isLogging, value); }
        }

        public Log CurrentLog
        {
            get { return _currentLog; }
            set {
                SetProperty(ref _currentLog, value);
            }
        }
        /// <summary>
        /// Plain field write with no change notification, so bindings do not see updates.
        /// </summary>
        public double LastTick
        {
            get { return _lastTick; }
            set { _lastTick = value; }
        }
        public DeviceSettings Settings
        {
            get { return _settings; }
            set { SetProperty(ref _settings, value); }
        }
        public AppSettings AppSettings
        {
            get { return _appSettings; }
            set { SetProperty(ref _appSettings, value); }
        }
        public DateTime CurrentTime
        {
            get { return _currentTime; }
            set { SetProperty(ref _currentTime, value); }
        }

        public Reading LastReading
        {
            get { return _lastReading; }
            set
            {
                SetProperty(ref _lastReading, value); }
            
        }

        public ReadingDisplayViewModel DisplayModel
        {
            get { return _displayModel; }
            set { SetProperty(ref _displayModel, value); }
        }

        /// <summary>
        /// Raised by AddReading after the display model has the reading but before LastReading is
        /// replaced, so handlers still see the previous reading there.
        /// </summary>
        public event EventHandler NewReading;


        public ICommand ZeroTorqueCommand
        {
            get { return _zeroTorqueCommand; }
            set
            {
                _zeroTorqueCommand = value;
            }
        }
        /// <summary>
        /// AppSettings is created before the display model because its intervals are passed to it
        /// at the end. LastReading is set before the timer starts because each tick reads its Time.
        /// </summary>
        public AppViewModel()
        {
            AppSettings = new AppSettings();
            
            LastReading = new Reading();
            DisplayModel = new ReadingDisplayViewModel(this);
            
            
            ZeroTorqueCommand = new Command(ExecuteZeroTorqueCommand);

            // setup app clock
            clockTimer = new System.Timers.Timer(1000);
            clockTimer.Elapsed += ClockTimerOnElapsed;
            // The first tick fires about one second after construction and the timer repeats from
            // then on.
            clockTimer.Start();

            // set UI settings
            DisplayModel.SetRefreshInterval(AppSettings.IntervalBuffer);
            DisplayModel.SetAverageInterval(AppSettings.AverageRate);
        }


        public Xamarin.Forms.StackOrientation StackOrientation
        {
            get { return _orientation; }
            set { SetProperty(ref _orientation, value); }
        }

        public string ScreenOrientation
        {
            get { return _screenOrientation; }
            set { SetProperty(ref _screenOrientation, value); }
        }
        

        /// <summary>
        /// The display model gets the reading first, then NewReading is raised, and only after that
        /// does LastReading change.
        /// </summary>
        public void AddReading(Reading reading)
        {
            if (DisplayModel != null)
            {
                DisplayModel.AddReading(reading);
            }

            if(NewReading != null)
            {
                NewReading(this, new EventArgs());
            }
            LastReading = reading;
        }

        /// <summary>
        /// Errors inside the try are reported to App Center and shown as "Device not zeroed"; the
        /// finally block restores IsBusy and CanZero either way.
        /// </summary>
        private async void ExecuteZeroTorqueCommand()
        {
            // Returns before the busy flags are set, so CanZero stays true. The alert is not
            // awaited.
            if(IsActive == false)
            {
                Application.Current.MainPage.DisplayAlert("Not connected", "The app is not currently connected to a device", "OK");
                return;
            }
            try
            {
                
                IsBusy = true;
                CanZero = false;
                
                // Read before the await, so the offset uses the torque from the moment the command
                // ran, not a reading that arrives during the fetch.
                var currentTorque = LastReading.RawTorqueNM;
                var settings = await deviceSettingsService.GetDeviceSettings();

                var current_offset = settings.StatorConfig["nm_cal_offset"];

                // The device adds the offset to the torque it measures, so the new offset cancels
                // the measured part. Example: raw torque 2.5 with offset -1.2 gives
                // (2.5 - -1.2) × -1 = -3.7; with offset 1.2 it gives (2.5 - 1.2) × -1 = -1.3.
                var newTorque = (currentTorque - current_offset) * (-1);

                settings.StatorConfig["nm_cal_offset"] = newTorque;
                // Sends the whole settings object. Settings is replaced only when the device
                // accepts the save, and the limits are not re-applied.
                if (!await deviceSettingsService.SaveDeviceStator(JsonConvert.SerializeObject(settings)))
                {
                    DependencyService.Get<IMessage>().ShortAlert("Device not zeroed");
                    return;
                }
                Settings = settings;

                DependencyService.Get<IMessage>().ShortAlert(String.Format("Device Zeroed to {0}", newTorque));
                IsBusy = false;

            }
            catch(Exception ex)
            {
                Crashes.TrackError(ex);
                DependencyService.Get<IMessage>().ShortAlert("Device not zeroed");
            }
            finally
            {
                IsBusy = false;
                CanZero = true;
            }


        }

        /// <summary>
        /// Writes the fields directly instead of using the setters, so it raises the six
        /// notifications itself; without them bindings would keep the old limits. Does nothing
        /// while Settings is null.
        /// </summary>
        public void ApplyPropertiesFromSettings()
        {
            if (Settings != null)
            {
                _powerMax = Settings.StatorConfig["power_max"];
                _powerMin = Settings.StatorConfig["power_min"];
                _torqueMax = Settings.StatorConfig["torque_max"];
                _torqueMin = Settings.StatorConfig["torque_min"];
                _speedMax = Settings.StatorConfig["speed_max"];
                _speedMin = Settings.StatorConfig["speed_min"];
                OnPropertyChanged("PowerMax");
                OnPropertyChanged("PowerMin");
                OnPropertyChanged("TorqueMax");
                OnPropertyChanged("TorqueMin");
                OnPropertyChanged("SpeedMax");
                OnPropertyChanged("SpeedMin");
            }
        }

        /// <summary>
        /// Calls the service only when no settings are loaded or the loaded name is "---". Returns
        /// true only when that call yields a real name. If Settings.Name is already something else,
        /// such as "Rig A", it returns false without calling the service.
        /// </summary>
        public async Task<bool> GetDeviceSettings(){

            bool found = false;

            if(Settings == null)
            {
                found = true;
            }else if(Settings.Name == "---")
            {
                found = true;
            }

            if (found)
            {
                try
                {
                    var settings = await deviceSettingsService.GetDeviceSettings();
                    // Assigned even when the name is "---", so the placeholder stays in Settings
                    // and the next tick fetches again.
                    Settings = settings;
                    if (settings.Name == "---") return false;

                    ApplyPropertiesFromSettings();

                    return true;

                }
                catch
                {
                    // Settings is left as it was and the error is not rethrown, so the next tick
                    // simply tries again.
                    Console.WriteLine("Unable to get config settings");
                    return false;
                }
               
            }
            return false;

        }

        /// <summary>
        /// Marks the device active only if a reading arrived within the last second, then fetches
        /// the settings.
        /// </summary>
        async void ClockTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            // For example, a reading 0.4 s old makes the device active, while one exactly 1.0 s
            // old does not, because the test is strictly less than one second.
            var lastRead = DateTime.Now.Subtract(_lastReading.Time);

            if (lastRead.TotalSeconds < 1)
            {
                IsActive = true;
            }
            else
            {
                IsActive = false;
            }

            // A tick that finds the last fetch still running skips it, so a slow device never
            // has two fetches racing to set Settings; the result is ignored.
            if (_isFetchingSettings) return;
            _isFetchingSettings = true;
            await GetDeviceSettings();
            _isFetchingSettings = false;
        }
    }
}
