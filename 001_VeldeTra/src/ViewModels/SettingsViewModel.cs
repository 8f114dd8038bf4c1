/*
 * Backs the settings page. It loads the connected device's settings through DeviceSettingsService,
 * shows the four analogue output modes and the calibration factor, and writes changes back to the
 * device. LoadData must have filled DeviceSettings before SaveData runs, because every save step
 * reads it. After a save the settings are fetched again, so the page and App.AppViewModel.Settings
 * show what the device reports rather than what was sent. The packet parser checks
 * App.AppViewModel.Settings before it converts any reading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using VeldeTra.Models;
using VeldeTra.Models.Models;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System.Linq;
using VeldeTra.Services;
using VeldeTra.Views;
using Xamarin.Forms;

namespace VeldeTra.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {
        public Dictionary<string, string> TorqueUnitList { get; set; }
        public Dictionary<string, string> SpeedUnitList { get; set; }
        public Dictionary<string, string> PowerUnitList { get; set; }
        public Dictionary<string, string> ThrustUnitList { get; set; }

        string _pageState = "app";

        public string PageState
        {
            get { return _pageState; }
            set { SetProperty(ref _pageState, value); }
        }



        AppSettings _appSettings = new AppSettings();
        DeviceSettings _deviceSettings;
        DeviceSettingsService _deviceSettingsService = new DeviceSettingsService();

        /// <summary>
        /// Each key is the mode string compared with a DacMode and sent to the device; each value
        /// is the text shown in the picker. All four lists hold the same seven modes.
        /// </summary>
        Dictionary<string, string> _torqueAnalogList = new Dictionary<string, string>()
        {
            {"p5v","5V"},
            {"p10v","10V"},
            {"pm5v","+/- 5V"},
            {"pm10v","+/- 10V"},
            {"ma4to20","4 to 20mA"},
            {"ma0to20","0 to 20 mA"},
            {"ma12pm8", "12 +/- 8mA"}
        };

        public List<KeyValuePair<string, string>> TorqueAnalogList
        {
            // ToList builds a new list on every get, so each read of the property returns a fresh
            // copy.
            get { return _torqueAnalogList.ToList(); }
        }

        Dictionary<string, string> _speedAnalogList = new Dictionary<string, string>()
        {
            {"p5v","5V"},
            {"p10v","10V"},
            {"pm5v","+/- 5V"},
            {"pm10v","+/- 10V"},
            {"ma4to20","4 to 20mA"},
            {"ma0to20","0 to 20 mA"},
            {"ma12pm8", "12 +/- 8mA"}
        };
        public List<KeyValuePair<string, string>> SpeedAnalogList
        {
            get { return _speedAnalogList.ToList(); }
        }

        Dictionary<string, string> _powerAnalogList = new Dictionary<string, string>()
        {
            {"p5v","5V"},
            {"p10v","10V"},
            {"pm5v","+/- 5V"},
            {"pm10v","+/- 10V"},
            {"ma4to20","4 to 20mA"},
            {"ma0to20","0 to 20 mA"},
            {"ma12pm8", "12 +/- 8mA"}
        };
        public List<KeyValuePair<string, string>> PowerAnalogList
        {
            get { return _powerAnalogList.ToList(); }
        }

        Dictionary<string, string> _thrustAnalogList = new Dictionary<string, string>()
        {
            {"p5v","5V"},
            {"p10v","10V"},
            {"pm5v","+/- 5V"},
            {"pm10v","+/- 10V"},
            {"ma4to20","4 to 20mA"},
            {"ma0to20","0 to 20 mA"},
            {"ma12pm8", "12 +/- 8mA"}
        };
        public List<KeyValuePair<string, string>> ThrustAnalogList
        {
            get { return _thrustAnalogList.ToList(); }
        }

        double _mvCalibration;

        /// <summary>
        /// Set by the NCalibration setter through UnitConvert.TorqueCalibrationMVV.
        /// </summary>
        public double MVCalibration
        {
            get { return _mvCalibration; }
            set { SetProperty(ref _mvCalibration, value); }
        }

        double _nCalibration;

        public double NCalibration
        {
            get { return _nCalibration; }
            // Every assignment, including those in LoadData and SaveData, also recomputes
            // MVCalibration from the new value, so the two fields stay in step.
            set
            {
                MVCalibration = UnitConvert.TorqueCalibrationMVV(value);
                SetProperty(ref _nCalibration, value);
            }
        }

        KeyValuePair<string, string> _selectedTorqueAnalog;

        /// <summary>
        /// When FirstOrDefault finds no matching mode, the selection is the default pair with a
        /// null Key, and SaveData counts that as a change.
        /// </summary>
        public KeyValuePair<string, string> SelectedTorqueAnalog
        {
            get { return _selectedTorqueAnalog; }
            set { SetProperty(ref _selectedTorqueAnalog, value); }
        }

        KeyValuePair<string, string> _selectedSpeedAnalog;

        public KeyValuePair<string, string> SelectedSpeedAnalog
        {
            get { return _selectedSpeedAnalog; }
            set { SetProperty(ref _selectedSpeedAnalog, value); }
        }

        KeyValuePair<string, string> _selectedPowerAnalog;

        public KeyValuePair<string, string> SelectedPowerAnalog
        {
            get { return _selectedPowerAnalog; }
            set { SetProperty(ref _selectedPowerAnalog, value); }
        }

        KeyValuePair<string, string> _selectedThrustAnalog;

        public KeyValuePair<string, string> SelectedThrustAnalog
        {
            get { return _selectedThrustAnalog; }
            set { SetProperty(ref _selectedThrustAnalog, value); }
        }

        public AppSettings AppSettings
        {
            get { return _appSettings; }
            set { SetProperty(ref _appSettings, value); }
        }

        public DeviceSettings DeviceSettings
        {
            get { return _deviceSettings; }
            set { SetProperty(ref _deviceSettings, value); }
        }


        public SettingsViewModel()
        {
            // Starts from the app-wide AppSettings, whose unit choices Receive uses when
            // converting each reading.
            AppSettings = App.AppViewModel.AppSettings;

            // Keys and display texts are the same unit strings.
            TorqueUnitList = new Dictionary<string, string>()
            {
                {"Nm","Nm"},
                {"kNm","kNm"},
                {"MNm","MNm"},
                {"lb-ft","lb-ft"}
            };

            PowerUnitList = new Dictionary<string, string>()
            {
                {"W","W"},
                {"kW","kW"},
                {"MW","MW"}
            };
        }

        /// <summary>
        /// Runs as async void, so every failing step is caught inside and ends in the catch; IsBusy
        /// is cleared afterwards on both paths.
        /// </summary>
        public async void SaveData()
        {
            IsBusy = true;
            try
            {
                // All four DAC modes are sent together in a single SaveDeviceParams call, however
                // many of them changed. For example, torque picked as "ma4to20" while the device
                // has "p5v" sets the torque DacMode and hasChanged, and the whole DeviceSettings
                // object is then serialized and sent once.
                var hasChanged = false;
                if (SelectedPowerAnalog.Key != DeviceSettings.PowerDeviceParam.DacMode)
                {
                    DeviceSettings.PowerDeviceParam.DacMode = SelectedPowerAnalog.Key;
                    hasChanged = true;
                }

                if (SelectedTorqueAnalog.Key != DeviceSettings.TorqueDeviceParam.DacMode)
                {
                    DeviceSettings.TorqueDeviceParam.DacMode = SelectedTorqueAnalog.Key;
                    hasChanged = true;
                }

                if (SelectedSpeedAnalog.Key != DeviceSettings.SpeedDeviceParam.DacMode)
                {
                    DeviceSettings.SpeedDeviceParam.DacMode = SelectedSpeedAnalog.Key;
                    hasChanged = true;
                }

                if (SelectedThrustAnalog.Key != DeviceSettings.ThrustDeviceParam.DacMode)
                {
                    DeviceSettings.ThrustDeviceParam.DacMode = SelectedThrustAnalog.Key;
                    hasChanged = true;
                }

                if (hasChanged)
                {
                    await _deviceSettingsService.SaveDeviceParams(JsonConvert.SerializeObject(DeviceSettings));
                }

                // The new factor is sent only after the user confirms. Answering No keeps the DAC
                // changes above saved and the old factor in place, and the reload below puts the
                // device's value back into NCalibration.
                if (NCalibration != DeviceSettings.StatorConfig["uv_v_to_nm_factor"])
                {
                    if (await App.Current.MainPage.DisplayAlert("Are you sure?",
                        $"Device Calibration (N) will change from {DeviceSettings.StatorConfig["uv_v_to_nm_factor"]} to {NCalibration}.  Are you sure you want to make this change?",
                        "Yes",
                        "No"))
                    {
                        DeviceSettings.StatorConfig["uv_v_to_nm_factor"] = NCalibration;
                        await _deviceSettingsService.SaveDeviceStator(JsonConvert.SerializeObject(DeviceSettings));
                    }
                }

                if (DeviceSettings.NameChanged)
                {
                    // The setup call sends only a one-field JSON object holding the name, and only
                    // when NameChanged is set.
                    await _deviceSettingsService.SaveDeviceSetup(JsonConvert.SerializeObject(new { name = DeviceSettings.Name }));
                }


                // Reloading replaces the edited object, so NameChanged is cleared and the pickers
                // are matched again against what the device now reports.
                DeviceSettings = await _deviceSettingsService.GetDeviceSettings();
                DeviceSettings.NameChanged = false;

                NCalibration = DeviceSettings.StatorConfig["uv_v_to_nm_factor"];

                SelectedPowerAnalog = PowerAnalogList.FirstOrDefault(x => x.Key == DeviceSettings.PowerDeviceParam.DacMode);
                SelectedThrustAnalog = ThrustAnalogList.FirstOrDefault(x => x.Key == DeviceSettings.ThrustDeviceParam.DacMode);
                SelectedSpeedAnalog = SpeedAnalogList.FirstOrDefault(x => x.Key == DeviceSettings.SpeedDeviceParam.DacMode);
                SelectedTorqueAnalog = TorqueAnalogList.FirstOrDefault(x => x.Key == DeviceSettings.TorqueDeviceParam.DacMode);
                // Publishing the reloaded settings updates the raw units the packet parser uses
                // for later readings.
                App.AppViewModel.Settings = DeviceSettings;


            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                // The alert is not awaited, so IsBusy is cleared while it is still showing.
                Application.Current.MainPage.DisplayAlert("Error",
                    "Unable to save settings.  Please try again", "OK");

            }
            IsBusy = false;
        }

        /// <summary>
        /// Skips the fetch and leaves the fields as they are when the current device is the "---"
        /// placeholder. App.AppViewModel.Settings must be non-null here, or the check throws into
        /// the catch.
        /// </summary>
        public async void LoadData()
        {
            IsBusy = true;
            try
            {
                if (App.AppViewModel.Settings.Name != "---")
                {
                    DeviceSettings = await _deviceSettingsService.GetDeviceSettings();
                    DeviceSettings.NameChanged = false;

                    // Published before the pickers are set, so the packet parser can use the new
                    // settings as soon as they arrive.
                    App.AppViewModel.Settings = DeviceSettings;


                    NCalibration = DeviceSettings.StatorConfig["uv_v_to_nm_factor"];

                    SelectedPowerAnalog = PowerAnalogList.FirstOrDefault(x => x.Key == DeviceSettings.PowerDeviceParam.DacMode);
                    SelectedThrustAnalog = ThrustAnalogList.FirstOrDefault(x => x.Key == DeviceSettings.ThrustDeviceParam.DacMode);
                    SelectedSpeedAnalog = SpeedAnalogList.FirstOrDefault(x => x.Key == DeviceSettings.SpeedDeviceParam.DacMode);
                    SelectedTorqueAnalog = TorqueAnalogList.FirstOrDefault(x => x.Key == DeviceSettings.TorqueDeviceParam.DacMode);
                }
            }
            catch (Exception e)
            {
                // A device that does not answer gives the placeholder, which has no settings.
                Crashes.TrackError(e);
                Application.Current.MainPage.DisplayAlert("Error",
                    "Unable to load settings.  Please try again", "OK");
            }


            IsBusy = false;
        }

    }
}
