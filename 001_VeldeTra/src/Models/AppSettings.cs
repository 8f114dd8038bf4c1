/*
 * Stores the app's display, sampling and alarm settings in Xamarin.Essentials Preferences, one
 * lowercase key per property, so values survive restarts without a separate save step. Nothing is
 * cached: each getter reads its key on every access, using a built-in default when the key was
 * never set and a fixed fallback value if the read throws. Each setter writes straight through and
 * then raises a property-changed notification through the BaseViewModel base, so bound views
 * re-read the new value. A value written elsewhere under the same key is seen on the next read.
 */
using System;
using Xamarin.Essentials;
using VeldeTra.ViewModels;


namespace VeldeTra.Models
{
    public class AppSettings : BaseViewModel
    { 

        /// <summary>
        /// Returns 500 when the key has never been set; if Preferences throws, 1000 is returned
        /// instead.
        /// </summary>
        public double RefreshRate
        {
            get
            {
                try { return Preferences.Get("refreshrate", 500.0); }
                catch (Exception ex) { return 1000; }
            }
            // The setter stores and notifies without comparing to the old value, so listeners get
            // a change event on every assignment, even an unchanged one.
            set
            {
                Preferences.Set("refreshrate", value);
                OnPropertyChanged("RefreshRate");
            }
        }

        /// <summary>
        /// Returns 1000 when the key is unset and 10000 if the read throws.
        /// </summary>
        public double AverageRate
        {
            get
            {
                try { return Preferences.Get("averagerate", 1000.0); }
                catch (Exception ex) { return 10000; }
            }
            set
            {
                Preferences.Set("averagerate", value);
                OnPropertyChanged("AverageRate");
            }
        }

        /// <summary>
        /// Returns 500 when the key is unset and 1000 if the read throws.
        /// </summary>
        public double LogRate
        {
            get
            {
                try { return Preferences.Get("lograte", 500.0); }
                catch (Exception ex) { return 1000; }
            }
            set
            {
                Preferences.Set("lograte", value);
                OnPropertyChanged("LogRate");
            }
        }

        /// <summary>
        /// The four alarm switches (torque, thrust, power, speed) all read as false both when the
        /// key is unset and when the read throws.
        /// </summary>
        public bool TorqueAlarm
        {
            get
            {
                try { return Preferences.Get("torquealarm", false); }
                catch (Exception ex) { return false; }
            }
            set
            {
                Preferences.Set("torquealarm", value);
                OnPropertyChanged("TorqueAlarm");
            }
        }
        public bool ThrustAlarm
        {
            get
            {
                try { return Preferences.Get("thrustalarm", false); }
                catch (Exception ex) { return false; }
            }
            set
            {
                Preferences.Set("thrustalarm", value);
                OnPropertyChanged("ThrustAlarm");
            }
        }

        public bool PowerAlarm
        {
            get
            {
                try { return Preferences.Get("poweralarm", false); }
                catch (Exception ex) { return false; }
            }
            set
            {
                Preferences.Set("poweralarm", value);
                OnPropertyChanged("PowerAlarm");
            }
        }

        public bool SpeedAlarm
        {
            get
            {
                try { return Preferences.Get("speedalarm", false); }
                catch (Exception ex) { return false; }
            }
            set
            {
                Preferences.Set("speedalarm", value);
                OnPropertyChanged("SpeedAlarm");
            }
        }

        /// <summary>
        /// The unit labels default to Nm, W, RPM and N when their keys are unset; the fallback on a
        /// failed read matches that default, except for ThrustUnits, which returns an empty string.
        /// </summary>
        public string TorqueUnits
        {
            get
            {
                try { return Preferences.Get("torqueunits", "Nm"); }
                catch (Exception ex) { return "Nm"; }
            }
            set
            {
                Preferences.Set("torqueunits", value);
                OnPropertyChanged("TorqueUnits");
            }
        }

        public string PowerUnits
        {
            get
            {
                try { return Preferences.Get("powerunits", "W"); }
                catch (Exception ex) { return "W"; }
            }
            set
            {
                Preferences.Set("powerunits", value);
                OnPropertyChanged("PowerUnits");
            }
        }

        public string SpeedUnits
        {
            get
            {
                try { return Preferences.Get("speedunits", "RPM"); }
                catch (Exception ex) { return "RPM"; }
            }
            set
            {
                Preferences.Set("speedunits", value);
                OnPropertyChanged("SpeedUnits");
            }
        }

        public string ThrustUnits
        {
            get
            {
                try { return Preferences.Get("thrustunits", "N"); }
                catch (Exception ex) { return ""; }
            }
            set
            {
                Preferences.Set("thrustunits", value);
                OnPropertyChanged("ThrustUnits");
            }
        }

        /// <summary>
        /// Returns 500 both when the key is unset and when the read throws.
        /// </summary>
        public double IntervalBuffer
        {
            get
            {
                try { return Preferences.Get("intervalbuffer", 500.0); }
                catch (Exception ex) { return 500; }
            }
            set
            {
                Preferences.Set("intervalbuffer", value);
                OnPropertyChanged("IntervalBuffer");
            }
        }


        /// <summary>
        /// Empty by default. CSVHelper.EmailCSVLogs adds this address as a recipient only when it
        /// is non-empty, so an empty value leaves the draft's To list empty.
        /// </summary>
        public string DefaultEmail
        {
            get
            {
                try { return Preferences.Get("defaultemail", ""); }
                catch (Exception ex) { return ""; }
            }
            set
            {
                Preferences.Set("defaultemail", value);
                OnPropertyChanged("DefaultEmail");
            }
        }


        /// <summary>
        /// The decimal counts default to 0 when their keys are unset.
        /// </summary>
        public int TorqueDecimals
        {
            get
            {
                try { return Preferences.Get("torquedecimals", 0); }
                catch (Exception ex) { return 500; }
            }
            set
            {
                // Values above 3 are clamped before saving, so setting 5 stores 3 and listeners
                // that re-read after the notification see 3. Negative values are not checked and
                // are stored as given.
                if(value>3)
                {
                    value = 3;
                }
                Preferences.Set("torquedecimals", value);
                OnPropertyChanged("TorqueDecimals");
            }
        }

        public int PowerDecimals
        {
            get
            {
                try { return Preferences.Get("powerdecimals", 0); }
                catch (Exception ex) { return 0; }
            }
            set
            {
                // Same clamp to at most 3 as for the torque decimals.
                if (value > 3)
                {
                    value = 3;
                }
                Preferences.Set("powerdecimals", value);
                OnPropertyChanged("PowerDecimals");
            }
        }
        public int SpeedDecimals
        {
            get
            {
                try { return Preferences.Get("speeddecimals", 0); }
                catch (Exception ex) { return 0; }
            }
            set
            {
                // Same clamp to at most 3 as for the torque decimals.
                if (value > 3)
                {
                    value = 3;
                }
                Preferences.Set("speeddecimals", value);
                OnPropertyChanged("SpeedDecimals");
            }
        }


        /// <summary>
        /// The high alarm and warning thresholds read their key as a string, defaulting to "0", and
        /// pass it to double.Parse under the current culture. If either step throws, the alarm
        /// getters return 0.0 and the warning getters return 500.0.
        /// </summary>
        public double TorqueHighAlarm
        {
            get
            {
                try { return double.Parse(Preferences.Get("torquehighalarm", "0")) ; }
                catch (Exception ex) { return 0.0; }
            }
            set
            {
                // The value is handed to Preferences as a double under the same key the getter
                // reads.
                Preferences.Set("torquehighalarm", value);
                OnPropertyChanged("TorqueHighAlarm");
            }
        }

        public double TorqueHighWarning
        {
            get
            {
                try { return double.Parse(Preferences.Get("torquehighwarning", "0")); }
                catch (Exception ex) { return 500.0; }
            }
            set
            {
                Preferences.Set("torquehighwarning", value);
                OnPropertyChanged("TorqueHighWarning");
            }
        }


        public double PowerHighAlarm
        {
            get
            {
                try { return double.Parse(Preferences.Get("powerhighalarm", "0")); }
                catch (Exception ex) { return 0.0; }
            }
            set
            {
                Preferences.Set("powerhighalarm", value);
                OnPropertyChanged("PowerHighAlarm");
            }
        }

        public double PowerHighWarning
        {
            get
            {
                try { return double.Parse(Preferences.Get("powerhighwarning", "0")); }
                catch (Exception ex) { return 500.0; }
            }
            set
            {
                Preferences.Set("powerhighwarning", value);
                OnPropertyChanged("PowerHighWarning");
            }
        }

        public double SpeedHighAlarm
        {
            get
            {
                try { return double.Parse(Preferences.Get("speedhighalarm", "0")); }
                catch (Exception ex) { return 0.0; }
            }
            set
            {
                Preferences.Set("speedhighalarm", value);
                OnPropertyChanged("SpeedHighAlarm");
            }
        }

        public double SpeedHighWarning
        {
            get
            {
                try { return double.Parse(Preferences.Get("speedhighwarning", "0")); }
                catch (Exception ex) { return 500.0; }
            }
            set
            {
                Preferences.Set("speedhighwarning", value);
                OnPropertyChanged("SpeedHighWarning");
            }
        }
    }
}
