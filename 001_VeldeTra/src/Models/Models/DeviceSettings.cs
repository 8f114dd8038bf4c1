/*
 * Holds the device-wide settings sent as JSON by the device: identity strings, one DeviceParam per
 * channel, and a stator configuration map of named numbers.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VeldeTra.Models.Models
{
    public class DeviceSettings
    {
        [JsonProperty("serial")]
        public string Serial { get; set; }
        [JsonProperty("name")]
        public string Name
        {
            get => _name;
            // NameChanged becomes true whenever Name receives a different value, including the
            // first assignment made during deserialization or an object initializer. Assigning the
            // same value leaves the flag as it is, and nothing here resets it.
            set
            {
                if (_name != value)
                {
                    NameChanged = true;
                }
                _name = value;
            }
        }
        [JsonProperty("version")]
        public string Version { get; set; }
        [JsonProperty("powerDeviceParam")]
        public DeviceParam PowerDeviceParam { get; set; }
        [JsonProperty("torqueDeviceParam")]
        public DeviceParam TorqueDeviceParam { get; set; }
        [JsonProperty("speedDeviceParam")]
        public DeviceParam SpeedDeviceParam { get; set; }
        [JsonProperty("thrustDeviceParam")]
        public DeviceParam ThrustDeviceParam { get; set; }
        [JsonProperty("statorConfig")]
        public Dictionary<string, double> StatorConfig { get; set; }


        /// <summary>
        /// Left out of JSON, so the flag is neither written nor read when serializing.
        /// </summary>
        [JsonIgnore]
        public bool NameChanged { get; set;}

        string _name;
    }
}
