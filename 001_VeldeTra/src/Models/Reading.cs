/*
 * Represents one logged sample, stored as a SQLite row and tied to its log through LogId. It holds
 * the four measured values, the four analogue channel values, the raw data string, a timestamp,
 * and the unit labels in effect when the sample was taken.
 */
using System;
using Newtonsoft.Json;
using SQLite;

namespace VeldeTra.Models
{
    public class Reading
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int LogId { get; set; }
        public double Torque { get; set; }
        public double Thrust { get; set; }
        public double Power { get; set; }
        public double Speed { get; set; }
        public double TorqueAnalogue { get; set; }
        public double SpeedAnalogue { get; set; }
        public double PowerAnalogue { get; set; }
        public double ThrustAnalogue { get; set; }
        public string RawData { get; set; }

        public DateTime Time { get; set; }

        //Added To Store Display Units
        public string TorqueUnits { get; set; }
        public string ThrustUnits { get; set; }
        public string PowerUnits { get; set; }
        public string SpeedUnits { get; set; }

        /// <summary>
        /// The display strings are computed on every read and marked Ignore, so SQLite creates no
        /// column for them. They format numbers with the current culture, unlike the CSV export,
        /// which uses the invariant culture.
        /// </summary>
        [Ignore]
        public string TorqueDisplay {
            get { return Torque.ToString() + " " + TorqueUnits; }
        }
        [Ignore]
        public string SpeedDisplay {
            get { return Speed.ToString() + " " + SpeedUnits; }
        }

        [Ignore]
        public string PowerDisplay {
            get { return Power.ToString() + " " + PowerUnits; }
        }

        [Ignore]
        public string ThrustDisplay {
            get { return Thrust.ToString() + " " + ThrustUnits; }
        }

        //Used For Internal Statistics in NM or N
        [Ignore]
        public double RawTorqueNM { get; set; }
        /// <summary>
        /// Like RawTorqueNM, this is ignored by SQLite, so both values are 0 on readings loaded
        /// back from the database.
        /// </summary>
        [Ignore]
        public double RawThrustNM { get; set; }

        /// <summary>
        /// The CSV export sorts each log's readings by this value, not by Id or Time.
        /// </summary>
        public double Ticks { get; set; }
    }



}
