/*
 * Checks rules that need no page: unit conversions, a new database, and app settings that are
 * stored and read back.
 */
using System;
using System.IO;
using VeldeTra.Models;
using VeldeTra.Services;
using Xunit;

namespace VeldeTra.Tests
{
    public class UnitConvertTests
    {
        /// <summary>
        /// The arguments are the value, the unit to convert to, then the unit it is in. So 1500 Nm
        /// is 1.5 kNm, 2 MNm is 2e6 Nm, and 1.3558179483314004 Nm is 1 lb-ft.
        /// </summary>
        [Theory]
        [InlineData(1500, "kNm", "Nm", 1.5)]
        [InlineData(2, "Nm", "MNm", 2e6)]
        [InlineData(1.3558179483314004, "lb-ft", "Nm", 1)]
        public void TorqueConvertsBetweenUnits(double value, string to, string from, double expected)
        {
            Assert.Equal(expected, UnitConvert.TorqueConvert(value, to, from), 9);
        }

        [Fact]
        public void PowerSpeedAndCalibrationConvert()
        {
            Assert.Equal(2.5, UnitConvert.PowerConvert(2500, "kW", "W"), 9);
            Assert.Equal(3000, UnitConvert.PowerConvert(3, "kW", "MW"), 9);
            Assert.Equal(1200, UnitConvert.SpeedConvert(1200, "RPM", "RPM"));
            // A calibration of 0.0001 becomes 0.1, a factor of 1000.
            Assert.Equal(0.1, UnitConvert.TorqueCalibrationMVV(0.0001), 9);
        }

        [Fact]
        public void UnknownUnitThrows()
        {
            // An unknown unit such as ft throws KeyNotFoundException instead of returning a value.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => UnitConvert.TorqueConvert(1, "ft", "Nm"));
        }
    }

    public class DatabaseTests
    {
        [Fact]
        public void ANewDatabaseTakesReadingsAndLogsAtOnce()
        {
            // A new folder for each run means the database starts empty. A reading saves,
            // returning 1, before any log exists.
            var database = new DatabaseService(Path.Combine(Path.GetTempPath(), "veldetra-db-" + Guid.NewGuid().ToString("N")), "new.db3");
            Assert.Equal(1, database.SaveReading(new Reading { LogId = 1 }).GetAwaiter().GetResult());
            Assert.Empty(database.GetLogs().GetAwaiter().GetResult());
        }
    }

    [Collection("App")]
    public class AppSettingsTests
    {
        [Fact]
        public void SettingsAreStoredAndReadBack()
        {
            _ = AppHost.MainPage;
            // Setting properties on one instance stores them, so a second new instance reads them
            // back. A TorqueDecimals of 7 reads back as 3.
            var settings = new AppSettings { TorqueHighAlarm = 12.5, TorqueDecimals = 7, PowerUnits = "kW" };
            var again = new AppSettings();
            Assert.Equal(12.5, again.TorqueHighAlarm);
            Assert.Equal(3, again.TorqueDecimals);
            Assert.Equal("kW", again.PowerUnits);
        }
    }
}
