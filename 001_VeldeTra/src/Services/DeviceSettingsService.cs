/*
 * Exchanges settings with the measuring device over plain HTTP on port 1234. One call fetches the
 * settings as JSON from /device, and three calls post JSON bodies to /device or /setup. Each call
 * creates its own HttpClient, which is disposed when the call ends. Fetching does not let network
 * errors reach the caller: on a failed status or an exception it returns a placeholder named "---"
 * with serial "000". In mock mode, fetching reads a fixed JSON string and sends no request. Each
 * post call returns true only for a success status. An exception is tracked with App Center, shown
 * in an alert on the main page, and reported as false.
 */
using VeldeTra.Models.Models;
using VeldeTra.Models;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace VeldeTra.Services
{
    public class DeviceSettingsService
    {
        /// <summary>
        /// Filled only when App.IsMock is true at construction. It is deserialized again on every
        /// mock fetch, so each caller gets a separate object.
        /// </summary>
        string mockSettingsString = "";

        public DeviceSettingsService()
        {
            if (App.IsMock)
            {
                mockSettingsString = getMockSettings();
            }
        }
        public async Task<DeviceSettings> GetDeviceSettings()
        {
            if (App.IsMock)
            {
                return JsonConvert.DeserializeObject<DeviceSettings>(mockSettingsString);
            }

            // The read uses App.AppViewModel.IPAddress, whereas SaveDeviceParams and
            // SaveDeviceSetup post to AppConstants.DeviceAddress.
            var uri = $"http://{App.AppViewModel.IPAddress}:1234/device";

            // The placeholder is created before the request so the exception path can return it.
            // Because it is built through the Name setter, its NameChanged flag is already true.
            DeviceSettings ret = new DeviceSettings() { Name = "---", Serial = "000"};

            using (var client = new HttpClient())
            {
                try
                {
                    Console.WriteLine("Trying for device settings");

                    // With a 5-second limit, a slow device ends in an exception caught below
                    // rather than a long wait.
                    client.Timeout = TimeSpan.FromSeconds(5);

                    HttpResponseMessage response = await client.GetAsync(uri);


                    if (response.IsSuccessStatusCode)
                    {
                        // The body is read by blocking on .Result and then deserialized into a new
                        // object that replaces the placeholder.
                        ret = JsonConvert.DeserializeObject<DeviceSettings>(response.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        ret = (new DeviceSettings() { Name = "---", Serial = "000" });

                    }
                }

                catch(Exception ex)
                {
                    // The exception is logged and swallowed, and ret keeps whatever value it held
                    // when the exception occurred.
                    Crashes.TrackError(ex);
                    Console.WriteLine(ex.Message);

                }

                return ret;
            }

        }

        /// <summary>
        /// Posts to /setup on App.AppViewModel.IPAddress with a 5-second timeout. SaveDeviceSetup
        /// posts to the same path on AppConstants.DeviceAddress with a two-minute timeout.
        /// </summary>
        public async Task<bool> SaveDeviceStator(string jsonBody)
        {

             
            var uri = $"http://{App.AppViewModel.IPAddress}:1234/setup";
            using (var client = new HttpClient())
            {
                try
                {
                    client.Timeout = TimeSpan.FromSeconds(5);
      

                    // jsonBody is sent unchanged as UTF-8 with the application/json content type,
                    // so the caller must supply the complete JSON.
                    var content = new StringContent(jsonBody, Encoding.UTF8, "application/json");

                    var result = await client.PostAsync(uri, content);
                    if (result.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch(Exception ex)
                {
                    Crashes.TrackError(ex);
                    // The alert is awaited, so false is returned only after the user dismisses it.
                    await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "OK");
                    return false;
                }
            };
        }

        /// <summary>
        /// Posts to /device, the path GetDeviceSettings reads from, with a two-minute timeout.
        /// </summary>
        public async Task<bool> SaveDeviceParams(string jsonBody)
        {
   
            var uri = $"http://{AppConstants.DeviceAddress}:1234/device";

            using (var client = new HttpClient())
            {
                try
                {
                    client.Timeout = TimeSpan.FromMinutes(2);

                    var content = new StringContent(jsonBody, Encoding.UTF8, "application/json");

                    var result = await client.PostAsync(uri, content);
                    if (result.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                    await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "OK");
                    return false;
                }
            };
        }

        public async Task<bool> SaveDeviceSetup(string jsonBody)
        {
            
            var uri = $"http://{AppConstants.DeviceAddress}:1234/setup";

            using (var client = new HttpClient())
            {
                try
                {
                    client.Timeout = TimeSpan.FromMinutes(2);

                    var content = new StringContent(jsonBody, Encoding.UTF8, "application/json");

                    var result = await client.PostAsync(uri, content);
                    if (result.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                    await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "OK");
                    return false;
                }
            };
        }



        /// <summary>
        /// The mock JSON uses the same camelCase keys as the JsonProperty attributes on
        /// DeviceSettings and DeviceParam. Its statorConfig values are all numbers, so they fit the
        /// Dictionary&lt;string, double&gt;.
        /// </summary>
        string getMockSettings()
        {
            return "{\n    \"serial\": \"123456\",\n    \"name\": \"RS425DC\",\n    \"version\": \"1.0.3\",\n    \"powerDeviceParam\":\n    {\n        \"highAlarm\": 1000000,\n        \"highWarn\": 1000000,\n        \"lowAlarm\": -1000000,\n        \"lowWarn\": -1000000,\n        \"maxVal\": 209446,\n        \"minVal\": -209446,\n        \"rawUnits\": \"W\",\n        \"dacMode\": \"p5v\"\n    },\n    \"torqueDeviceParam\":\n    {\n        \"highAlarm\": 1000,\n        \"highWarn\": 1000,\n        \"lowAlarm\": -1000,\n        \"lowWarn\": -1000,\n        \"maxVal\": 200,\n        \"minVal\": -200,\n        \"rawUnits\": \"Nm\",\n        \"dacMode\": \"pm5v\"\n    },\n    \"speedDeviceParam\":\n    {\n        \"highAlarm\": 100000,\n        \"highWarn\": 100000,\n        \"lowAlarm\": -1000000,\n        \"lowWarn\": -1000000,\n        \"maxVal\": 10000,\n        \"minVal\": 0,\n        \"rawUnits\": \"RPM\",\n        \"dacMode\": \"p5v\"\n    },\n    \"thrustDeviceParam\":\n    {\n        \"highAlarm\": 100000,\n        \"highWarn\": 100000,\n        \"lowAlarm\": -100000,\n        \"lowWarn\": -100000,\n        \"maxVal\": 200,\n        \"minVal\": 0,\n        \"rawUnits\": \"N\",\n        \"dacMode\": \"pm5v\"\n    },\n    \"statorConfig\":\n    {\n        \"chop_freq\": 72000,\n        \"chop_level\": 75,\n        \"slice_level\": 125,\n        \"scale_pv\": 933,\n        \"offset_pv\": 0,\n        \"pulse_per_rev\": 60,\n        \"max_rpm\": 10000,\n        \"dac_on_off\": 15,\n        \"dac_mode\": 8194,\n        \"dac_ch1_gain\": 65535,\n        \"dac_ch2_gain\": 65535,\n        \"dac_ch3_gain\": 65535,\n        \"dac_ch4_gain\": 65535,\n        \"dac_ch1_offset\": 32768,\n        \"dac_ch2_offset\": 32768,\n        \"dac_ch3_offset\": 32768,\n        \"dac_ch4_offset\": 32768,\n        \"dac_torq_min\": -2000000,\n        \"dac_torq_max\": 2000000,\n        \"dac_rpm_min\": 0,\n        \"dac_rpm_max\": 10000,\n        \"dac_power_min\": -2094460153,\n        \"dac_power_max\": 2094460152,\n        \"dac_thrust_min\": 0,\n        \"dac_thrust_max\": 200000,\n        \"uv_v_to_nm_factor\": 0.0001,\n        \"nm_cal_gain\": 1,\n        \"nm_cal_offset\": 0,\n        \"torque_max\": 200,\n        \"torque_min\": -200,\n        \"power_max\": 209446,\n        \"power_min\": -209446,\n        \"speed_max\": 10000,\n        \"speed_min\": 0\n    }\n}";
        }
    }
}
