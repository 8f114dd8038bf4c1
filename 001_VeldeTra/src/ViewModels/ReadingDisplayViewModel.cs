/*
 * Turns a stream of readings into the texts, colors and bar data that a live display binds to.
 * AddReading puts each reading into two lists under one lock. Two timers, with periods taken from
 * app settings, each swap out their list and average what it held. The refresh timer sets current
 * torque, speed and power and raises the peaks. It also copies the units of the last reading,
 * picks gray, warning or alarm colors against the configured limits and rebuilds the bar chart as
 * percentages of the app maxima. The average timer only sets the average texts, and the reset
 * commands set a peak back to zero.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using VeldeTra.Models;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using Timer = System.Timers.Timer;

namespace VeldeTra.ViewModels
{
    public class ReadingDisplayViewModel : BaseViewModel
    {
        /// <summary>
        /// Drives the refresh of current values at RefreshRate; its period follows that setting and
        /// can also be changed through SetRefreshInterval.
        /// </summary>
        private Timer intervalTimer;
        /// <summary>
        /// Readings received since the last refresh tick; each tick replaces the list rather than
        /// clearing it.
        /// </summary>
        private List<Reading> readings = new List<Reading>();

        /// <summary>
        /// Drives the average texts at AverageRate; after construction only SetAverageInterval
        /// changes its period.
        /// </summary>
        private Timer averageTimer;
        private List<Reading> readingsForAverage = new List<Reading>();
        // Guards both lists: readings are added on one pool thread while the timers take them on
        // others.
        private readonly object readingsLock = new object();

        private string _torque;
        private string _power;
        private string _speed;
        private string _thrust;
        private string _avgTorque;
        private string _avgPower;
        private string _avgSpeed;
        private string _avgThrust;
        private string _peakTorque;
        private string _peakPower;
        private string _peakSpeed;
        private string _peakThrust;

        private string _torqueUnits;
        private string _speedUnits;
        private string _thrustUnits;
        private string _powerUnits;

        /// <summary>
        /// Peaks kept as numbers so each refresh can compare against them; the Peak texts are their
        /// formatted copies. They hold the largest per-tick average, not the largest single
        /// reading: readings 10 and 30 in one tick average 20, so the peak becomes 20, not 30.
        /// </summary>
        private double _rawPeakTorque;
        private double _rawPeakPower;
        private double _rawPeakSpeed;

        /// <summary>
        /// Read once in the constructor and used as the normal, warning and alarm shades for every
        /// quantity.
        /// </summary>
        private Color _datumGray;
        private Color _datumWarning;
        private Color _datumAlarm;

        private Color _torqueColor;
        private Color _speedColor;
        private Color _powerColor;
        private Color _thrustColor;

        /// <summary>
        /// Limits for the view: with an alarm enabled they mirror the settings, otherwise both are
        /// set to the app maximum for that quantity.
        /// </summary>
        private double _torqueHighAlarm;
        private double _torqueHighWarning;
        private double _powerHighAlarm;
        private double _powerHighWarning;
        private double _speedHighAlarm;
        private double _speedHighWarning;
        private double _thrustHighAlarm;
        private double _thrustHighWarning;

        private bool _hasPowerAlarm;
        private bool _hasSpeedAlarm;
        private bool _hasTorqueAlarm;
        private bool _hasThrustAlarm;
        private ObservableCollection<DataItem> _barChartData;
        private ICommand _torqueResetCommand;
        private ICommand _speedResetCommand;
        private ICommand _powerResetCommand;

        public string Torque { get => _torque;
             set => SetProperty(ref _torque, value);}

        public string Power { get => _power;
             set => SetProperty(ref _power, value);}

        public string Speed { get => _speed;
             set => SetProperty(ref _speed, value);}

        public string Thrust { get => _thrust;
             set => SetProperty(ref _thrust, value);}

        public string AvgTorque { get => _avgTorque;
             set => SetProperty(ref _avgTorque, value);}

        public string AvgPower { get => _avgPower;
             set => SetProperty(ref _avgPower, value);}

        public string AvgSpeed { get => _avgSpeed;
             set => SetProperty(ref _avgSpeed, value);}

        public string AvgThrust { get => _avgThrust;
             set => SetProperty(ref _avgThrust, value);}

        public string PeakTorque { get => _peakTorque;
             set => SetProperty(ref _peakTorque, value);}

        public string PeakPower { get => _peakPower;
             set => SetProperty(ref _peakPower, value);}

        public string PeakSpeed { get => _peakSpeed;
             set => SetProperty(ref _peakSpeed, value);}

        public string PeakThrust { get => _peakThrust;
             set => SetProperty(ref _peakThrust, value);}

        public string TorqueUnits { get => _torqueUnits;
             set => SetProperty(ref _torqueUnits, value);}

        public string SpeedUnits { get => _speedUnits;
             set => SetProperty(ref _speedUnits, value);}

        public string ThrustUnits { get => _thrustUnits; 
            set => SetProperty(ref _thrustUnits, value); }

        public string PowerUnits { get => _powerUnits;
            set => SetProperty(ref _powerUnits, value); }

        public Color TorqueColor { get => _torqueColor;
            set => SetProperty(ref _torqueColor, value); }
        public Color SpeedColor { get => _speedColor; 
            set => SetProperty(ref _speedColor, value); }
        public Color PowerColor { get => _powerColor;
            set => SetProperty(ref _powerColor, value); }
        public Color ThrustColor { get => _thrustColor;
            set => SetProperty(ref _thrustColor, value); }

        public double TorqueHighAlarm { get => _torqueHighAlarm; 
            set => SetProperty(ref _torqueHighAlarm, value); }
        public double TorqueHighWarning { get => _torqueHighWarning; 
            set => SetProperty(ref _torqueHighWarning, value); }
        public double PowerHighAlarm { get => _powerHighAlarm; 
            set => SetProperty(ref _powerHighAlarm, value); }
        public double PowerHighWarning { get => _powerHighWarning;
            set => SetProperty(ref _powerHighWarning, value); }
        public double SpeedHighAlarm { get => _speedHighAlarm;
            set => SetProperty(ref _speedHighAlarm, value); }
        public double SpeedHighWarning { get => _speedHighWarning; 
            set => SetProperty(ref _speedHighWarning, value); }
        public double ThrustHighAlarm { get => _thrustHighAlarm; 
            set => SetProperty(ref _thrustHighAlarm, value); }
        public double ThrustHighWarning { get => _thrustHighWarning; 
            set => SetProperty(ref _thrustHighWarning, value); }

        /// <summary>
        /// The same collection object is kept for the life of the view model; each refresh clears
        /// and refills it, and the setter raises no change notification.
        /// </summary>
        public ObservableCollection<DataItem> BarChartData { get => _barChartData;
            set => _barChartData = value; }
       

        public ReadingDisplayViewModel(AppViewModel appViewModel)
        {
            // Each resource must hold a Color, since the cast throws otherwise.
            _datumGray = (Color) Application.Current.Resources["datumGrey"];
            _datumWarning = (Color) Application.Current.Resources["dialWarning"];
            _datumAlarm = (Color) Application.Current.Resources["dialAlarm"];

            // Assigns the fields directly, so no change notification is raised; gray is what the
            // view reads first.
            _torqueColor = _datumGray;
            _speedColor = _datumGray;
            _powerColor = _datumGray;
            _thrustColor = _datumGray;

            TorqueResetCommand = new Command(ExecuteTorqueReset);
            SpeedResetCommand = new Command(ExecuteSpeedReset);
            PowerResetCommand = new Command(ExecutePowerReset);
            // Both timers start at once, possibly before any reading arrives; a tick with no
            // readings returns early and leaves the shown values as they were.
            intervalTimer = new Timer(appViewModel.AppSettings.RefreshRate);
            intervalTimer.Elapsed += IntervalTimerOnElapsed;
            intervalTimer.Start();
            averageTimer = new Timer(appViewModel.AppSettings.AverageRate);
            averageTimer.Elapsed += AverageTimerElapsed;
            averageTimer.Start();
            // Only RefreshRate is followed here; a change to AverageRate reaches the average timer
            // only through SetAverageInterval.
            appViewModel.AppSettings.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "RefreshRate")
                {
                    intervalTimer.Interval = App.AppViewModel.AppSettings.RefreshRate;
                }

            };
            BarChartData = new ObservableCollection<DataItem>();
        }

        private void ExecuteTorqueReset()
        {
            // The peak goes to zero and is shown with the current decimals, for example "0.00"
            // with TorqueDecimals 2; the next refresh tick raises it to that tick's average.
            _rawPeakTorque = 0;
            Analytics.TrackEvent("Torque Reset");
            PeakTorque = _rawPeakTorque.ToString("F" + App.AppViewModel.AppSettings.TorqueDecimals);
        }

        private void ExecuteSpeedReset()
        {
            _rawPeakSpeed = 0;
            Analytics.TrackEvent("Speed Reset");
            PeakSpeed = _rawPeakSpeed.ToString("F" + App.AppViewModel.AppSettings.SpeedDecimals);
        }

        private void ExecutePowerReset()
        {
            _rawPeakPower = 0;
            Analytics.TrackEvent("Power Reset");
            PeakPower = _rawPeakPower.ToString("F" + App.AppViewModel.AppSettings.PowerDecimals);
        }


        public void SetRefreshInterval(double interval)
        {
            // The value is in milliseconds; System.Timers.Timer rejects zero or less with an
            // exception, and setting it while running restarts the countdown.
            intervalTimer.Interval = interval;
        }

        public void SetAverageInterval(double interval)
        {
            averageTimer.Interval = interval;
        }


        private void AverageTimerElapsed(object sender, ElapsedEventArgs e)
        {

            // The work runs on a pool task so the timer callback returns at once.
            Task.Run(async () =>
            {
                // Takes the readings so far and leaves an empty list for those still arriving; a
                // tick with none keeps the shown averages.
                List<Reading> readingsForAverage;
                lock (readingsLock)
                {
                    readingsForAverage = this.readingsForAverage;
                    this.readingsForAverage = new List<Reading>();
                }
                if (readingsForAverage.Count == 0) return;
                double torque, speed, power;
                // Magnitudes are averaged so that signs don't cancel: torque readings -4 and 6
                // average to 5, not 1.
                torque = readingsForAverage.Average(r => Math.Abs(r.Torque));
                speed = readingsForAverage.Average(r => Math.Abs(r.Speed));
                power = readingsForAverage.Average(r => Math.Abs(r.Power));
                // "F" plus the decimals count forms a fixed-point format, so PowerDecimals 1 turns
                // 12.345 into "12.3".
                AvgPower = power.ToString("F" + App.AppViewModel.AppSettings.PowerDecimals.ToString());
                AvgSpeed = speed.ToString("F" + App.AppViewModel.AppSettings.SpeedDecimals.ToString());
                AvgTorque = torque.ToString("F" + App.AppViewModel.AppSettings.TorqueDecimals.ToString());


            });
        }

        private void IntervalTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            Task.Run(async () =>
            {
                // As for the averages: the readings so far are taken, a tick with none shows no
                // change.
                List<Reading> readings;
                lock (readingsLock)
                {
                    readings = this.readings;
                    this.readings = new List<Reading>();
                }
                if (readings.Count == 0) return;
                double torque, speed, power;
                torque = readings.Average(r => Math.Abs(r.Torque));
                speed = readings.Average(r => Math.Abs(r.Speed));
                power = readings.Average(r => Math.Abs(r.Power));
                Torque = torque.ToString("F" + App.AppViewModel.AppSettings.TorqueDecimals);
                Speed = speed.ToString("F" + App.AppViewModel.AppSettings.SpeedDecimals);
                Power = power.ToString("F" + App.AppViewModel.AppSettings.PowerDecimals);
                
                
                // Peaks only rise: with a torque peak of 20 and a tick average of 15, the peak
                // stays 20.
                _rawPeakTorque = torque > _rawPeakTorque ? torque : _rawPeakTorque;
                _rawPeakPower = power > _rawPeakPower ? power : _rawPeakPower;
                _rawPeakSpeed = speed > _rawPeakSpeed ? speed : _rawPeakSpeed;

                PeakTorque = _rawPeakTorque.ToString("F" + App.AppViewModel.AppSettings.TorqueDecimals);
                PeakPower = _rawPeakPower.ToString("F" + App.AppViewModel.AppSettings.PowerDecimals);
                PeakSpeed = _rawPeakSpeed.ToString("F" + App.AppViewModel.AppSettings.SpeedDecimals);

                // Units come from the newest reading of the tick, so a change of units shows at
                // the next tick that receives a reading; the earlier return keeps Last from
                // running on an empty list.
                TorqueUnits = readings.Last().TorqueUnits;
                SpeedUnits = readings.Last().SpeedUnits;
                PowerUnits = readings.Last().PowerUnits;

                // Each quantity starts gray on every tick, so a value that drops back under its
                // limits loses its warning or alarm color.
                Color powerColor = _datumGray;
                Color torqueColor = _datumGray;
                Color speedColor = _datumGray;
                
              
               
                
               
                //Power checks 
                if (App.AppViewModel.AppSettings.PowerAlarm)
                {
                    // Warning is tested before alarm, so a value above both ends with the alarm
                    // color: with warning 80 and alarm 100, 90 gives warning and 110 gives alarm.
                    if (power > App.AppViewModel.AppSettings.PowerHighWarning)
                    {
                        powerColor = _datumWarning;
                    }
                    if (power > App.AppViewModel.AppSettings.PowerHighAlarm)
                    {
                        powerColor = _datumAlarm;
                    }

                    PowerHighWarning = App.AppViewModel.AppSettings.PowerHighWarning;
                    PowerHighAlarm = App.AppViewModel.AppSettings.PowerHighAlarm;
                }
                else
                {
                    // With the power alarm off, both limits are set to PowerMax, the top of the
                    // scale, and the color stays gray.
                    PowerHighWarning = App.AppViewModel.PowerMax;
                    PowerHighAlarm = App.AppViewModel.PowerMax;

                }

                //Torque checks 
                if (App.AppViewModel.AppSettings.TorqueAlarm)
                {
                    if (torque > App.AppViewModel.AppSettings.TorqueHighWarning)
                    {
                        torqueColor = _datumWarning;
                    }
                    if (torque > App.AppViewModel.AppSettings.TorqueHighAlarm)
                    {
                        torqueColor = _datumAlarm;
                    }

                    TorqueHighWarning = App.AppViewModel.AppSettings.TorqueHighWarning;
                    TorqueHighAlarm = App.AppViewModel.AppSettings.TorqueHighAlarm;
                }
                else
                {
                    TorqueHighWarning = App.AppViewModel.TorqueMax;
                    TorqueHighAlarm = App.AppViewModel.TorqueMax;
                }
                //Speed checks
                if (App.AppViewModel.AppSettings.SpeedAlarm)
                {
                    if (speed > App.AppViewModel.AppSettings.SpeedHighWarning)
                    {
                        speedColor = _datumWarning;
                    }
                    if (speed > App.AppViewModel.AppSettings.SpeedHighAlarm)
                    {
                        speedColor = _datumAlarm;
                    }

                    SpeedHighWarning = App.AppViewModel.AppSettings.SpeedHighWarning;
                    SpeedHighAlarm = App.AppViewModel.AppSettings.SpeedHighAlarm;
                }
                else
                {
                    SpeedHighWarning = App.AppViewModel.SpeedMax;
                    SpeedHighAlarm = App.AppViewModel.SpeedMax;
                }


                // The colors are assigned only after all checks, so bound views receive the final
                // pick and never an intermediate warning color.
                PowerColor = powerColor;
                SpeedColor = speedColor;
                TorqueColor = torqueColor; 





                // The chart is rebuilt in place with three items in a fixed order, each a
                // percentage of the app maximum: torque 30 with TorqueMax 120 gives 25.
                BarChartData.Clear();
                BarChartData.Add(new DataItem()
                {
                    Name = "Torque",
                    Value = torque / App.AppViewModel.TorqueMax * 100
                });
                BarChartData.Add(new DataItem()
                {
                    Name = "Speed",
                    Value = speed / App.AppViewModel.SpeedMax * 100
                });
                BarChartData.Add(new DataItem()
                {
                    Name = "Power",
                    Value = power / App.AppViewModel.PowerMax * 100
                });

            });
        }

        /// <summary>
        /// Adds on a pool task under the lock so the caller is not held up; each reading goes into
        /// both lists and is taken once by each timer.
        /// </summary>
        public void AddReading(Reading newReading)
        {
            
            Task.Run(async () =>
            {
                lock (readingsLock)
                {
                    readings.Add(newReading);
                    readingsForAverage.Add(newReading);
                }
            });
            
        }

        /// <summary>
        /// Set once in the constructor; like the other command setters, it raises no change
        /// notification.
        /// </summary>
        public ICommand TorqueResetCommand
        {
            get => _torqueResetCommand;
            set => _torqueResetCommand = value;
        }

        public ICommand SpeedResetCommand
        {
            get => _speedResetCommand;
            set => _speedResetCommand = value;
        }

        public ICommand PowerResetCommand
        {
            get => _powerResetCommand;
            set => _powerResetCommand = value;
        }
    }

    /// <summary>
    /// One bar of the chart: a label and its value as a percentage of that quantity's maximum, as
    /// filled by the refresh tick.
    /// </summary>
    public class DataItem
    {
        public string Name { get; set; }
        public double Value { get; set; }
    }

    
}
