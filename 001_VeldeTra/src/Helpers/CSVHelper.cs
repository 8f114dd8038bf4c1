using Xamarin.Essentials;
using System.Threading.Tasks;
using Log = VeldeTra.Models.Log;
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using VeldeTra.Models.Models;
using Newtonsoft.Json;
using Xamarin.Forms;
using Microsoft.AppCenter.Crashes;

namespace VeldeTra.Helpers
{
    public class CSVHelper
    {
        /// <summary>
        /// Adds one CSV attachment per log and opens the system mail composer; returns true once
        /// the composer opens, whether or not anything is sent.
        /// </summary>
        public async Task<bool> EmailCSVLogs(List<Log> Logs)
        {

            try
            {
                List<string> emails = new List<string>();
                // No recipient is filled in when no default address is set.
                if(!String.IsNullOrEmpty(App.AppViewModel.AppSettings.DefaultEmail))
                {
                    emails.Add(App.AppViewModel.AppSettings.DefaultEmail);
                }

                var message = new EmailMessage
                {
                    Subject = "VeldeTra Log " + DateTime.Now.ToString("g"),
                    Body = "csv log file...",
                    To = emails
                };

                foreach (var log in Logs)
                {
                    //Add CSV File to Cached Directory
                    var CSV_Path = await GetCSVPath(log);

                    message.Attachments.Add(new EmailAttachment(CSV_Path));

                }

                await Email.ComposeAsync(message);

                return true;

            }
            catch (FeatureNotSupportedException fbsEx)
            {
                await Application.Current.MainPage.DisplayAlert("Oops:", "Email is Not supported on this device", "OK");

                return false;
            }
            catch(Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("Unexpected Error:", ex.Message, "OK");
                return false;
            }
        }

        async Task<string> GetCSVPath(Log log)
        {

            //Get the cache directory to write the file to
            string cacheDirectory = FileSystem.CacheDirectory;

            //Create the folder if it doesnt exist
            Directory.CreateDirectory(cacheDirectory);

            //Create full filepath for csv
            var filepath = Path.Combine(cacheDirectory, $"{log.Name}-{log.Date.ToString("yyyy-MM-dd-HH-mm")}.csv");

            //Get readings for log
            var readings = await App.Database.GetReadings(log.Id);


            //Write CSV File
            using (var writer = File.CreateText(filepath))
            {
                //Creat header row first
                var header = "Torque,TorqueUnits,Speed,SpeedUnits,Power,PowerUnits,Ch1,Ch2,Ch3,Ch4,Date,Time";
                writer.WriteLine(header);

                foreach (var reading in readings.OrderBy(x => x.Ticks))
                {
                    // Numbers are written with a decimal point whatever the locale, so no comma
                    // inside a number breaks the column layout; dates use the current culture.
                    var line = reading.Torque.ToString(CultureInfo.InvariantCulture) + "," +
                                reading.TorqueUnits + "," +
                                reading.Speed.ToString(CultureInfo.InvariantCulture) + "," +
                                reading.SpeedUnits +  "," +
                                reading.Power.ToString(CultureInfo.InvariantCulture) + "," +
                                reading.PowerUnits + "," +
                                reading.TorqueAnalogue.ToString(CultureInfo.InvariantCulture) + "," +
                                reading.SpeedAnalogue.ToString(CultureInfo.InvariantCulture) + "," +
                                reading.PowerAnalogue.ToString(CultureInfo.InvariantCulture) + "," +
                                reading.ThrustAnalogue.ToString(CultureInfo.InvariantCulture) + "," +
                                reading.Time.ToString("d") + "," + 
                                reading.Time.ToString("T");



                    writer.WriteLine(line);
                }
            }

            return filepath;
        }


        /// <summary>
        /// Writes the current device settings as indented JSON to a text file in the cache
        /// directory and returns its path.
        /// </summary>
        public async Task<string> GetDeviceSettingsPath()
        {
            string cacheDirectory = FileSystem.CacheDirectory;

            string txtfile = System.IO.Path.Combine(cacheDirectory, $"Device Settings-{App.AppViewModel.Settings.Name}-{DateTime.Now.ToString("yyyy-MM-dd-hh-mm")}.txt");

            //Create the folder if it doesnt exist
            Directory.CreateDirectory(cacheDirectory);

            // Create a file to write to.
            using (StreamWriter writer = File.CreateText(txtfile))
            {
                //Serialize Settings Object and write jsonstring to file
                var body = JsonConvert.SerializeObject(App.AppViewModel.Settings, Formatting.Indented);

                // Add some text to the file.
                writer.Write(body);
            }
            return txtfile;
        }
    }
}
