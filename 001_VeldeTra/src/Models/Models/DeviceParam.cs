/*
 * Holds one measurement channel's limits and output settings, read from the device's JSON through
 * the camelCase names in the JsonProperty attributes. The same class is mapped as a SQLite table
 * whose auto-increment Id is assigned on insert. Id has no JSON name.
 */
using Newtonsoft.Json;
using SQLite;

namespace VeldeTra.Models.Models
{
    public class DeviceParam
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("highAlarm")]
        public long HighAlarm { get; set ; }
        [JsonProperty("highWarn")]
        public long HighWarn { get; set ; }
        [JsonProperty("lowAlarm")]
        public long LowAlarm { get ; set ; }
        [JsonProperty("lowWarn")]
        public long LowWarn { get ; set ; }
        [JsonProperty("maxVal")]
        public long MaxVal { get ; set; }
        [JsonProperty("minVal")]
        public long MinVal { get; set; }
        [JsonProperty("rawUnits")]
        public string RawUnits { get; set; }
        [JsonProperty("dacMode")]
        public string DacMode { get; set; }
    }

}
