using System.Collections.Generic;

namespace VeldeTra.Services
{
    /// <summary>
    /// Converts values from the device's raw units to the units chosen in the app settings. Each
    /// unit is known by its size in the base unit (Nm, W, RPM); an unknown unit throws
    /// KeyNotFoundException.
    /// </summary>
    public static class UnitConvert
    {
        // 1 lb-ft is 0.3048 m times 4.4482216152605 N.
        static readonly Dictionary<string, double> torqueUnits = new Dictionary<string, double>
        {
            { "Nm", 1 }, { "kNm", 1e3 }, { "MNm", 1e6 }, { "lb-ft", 1.3558179483314004 }
        };

        static readonly Dictionary<string, double> powerUnits = new Dictionary<string, double>
        {
            { "W", 1 }, { "kW", 1e3 }, { "MW", 1e6 }
        };

        // Speed is measured and shown in revolutions per minute only.
        static readonly Dictionary<string, double> speedUnits = new Dictionary<string, double>
        {
            { "RPM", 1 }
        };

        public static double TorqueConvert(double value, string toUnits, string fromUnits) =>
            Convert(torqueUnits, value, toUnits, fromUnits);

        public static double PowerConvert(double value, string toUnits, string fromUnits) =>
            Convert(powerUnits, value, toUnits, fromUnits);

        public static double SpeedConvert(double value, string toUnits, string fromUnits) =>
            Convert(speedUnits, value, toUnits, fromUnits);

        /// <summary>
        /// The device's calibration uv_v_to_nm_factor is in Nm per microvolt per volt of bridge
        /// output; this gives the same factor in Nm per millivolt per volt (1 mV/V = 1000 uV/V).
        /// </summary>
        public static double TorqueCalibrationMVV(double nmPerMicroVoltPerVolt) =>
            nmPerMicroVoltPerVolt * 1000;

        static double Convert(Dictionary<string, double> units, double value, string toUnits, string fromUnits) =>
            value * units[fromUnits] / units[toUnits];
    }
}
