/*
 * Runs the blocking loop that reads UDP datagrams from an already bound client and parses each one
 * into a Reading. Each Reading goes to App.AppViewModel and is also saved to the database while a
 * log is open. Until device settings are loaded, packets are dropped with a console note, because
 * unit conversion needs the device's raw units.
 */
using System;
using System.Globalization;
using VeldeTra.Helpers;
using System.Net;
using System.Net.Sockets;
using System.Text;
using VeldeTra.Models;
using Microsoft.AppCenter.Crashes;

namespace VeldeTra.Services
{
    public class Receive
    {
        
        public Receive()
        {
        }

        public static String ReceiveUntilStop(UdpClient c)
        {
           
            // Serves only as the ref target for Receive, which overwrites it with each datagram's
            // sender; its address and port filter nothing.
            IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.IPv6Any, 1234);
            String returnData = "";
            while (!returnData.Equals("Over")){
            // Blocks until a datagram arrives, then records the sender's address on the view
            // model.
            byte[] receiveBytes = c.Receive(ref RemoteIpEndPoint);
                App.AppViewModel.IPAddress = RemoteIpEndPoint.Address;
            string returnInfo = Encoding.Default.GetString(receiveBytes);
            // Only the text before the first '*' is parsed and kept as RawData; anything after it
            // is ignored. For example "x,1.5,300,4000,2,1.5,300,4000,2*..." gives split[1] "1.5"
            // as torque and split[4] "2" as thrust.
            var messageAndData = returnInfo.Split('*');
            var split = messageAndData[0].Split(',');
                
                // Null settings or a device still named "---" mean the raw units are unknown, so
                // the packet is skipped and not kept for later.
                var hasLoadedDeviceSettings = true;
                if (App.AppViewModel.Settings == null)
                {
                    hasLoadedDeviceSettings = false;
                }
                else if (App.AppViewModel.Settings.Name == "---")
                {
                    hasLoadedDeviceSettings = false;
                }

                
                if (hasLoadedDeviceSettings)
                {
                    
                    try
                    {
                        // Invariant culture reads '.' as the decimal point whatever the phone's
                        // locale. Torque and power are converted from the device's raw units into
                        // the app's chosen units, speed and thrust are stored as received, and
                        // RawTorqueNM and RawThrustNM keep the unconverted values.
                        Reading tmpReading = new Reading()
                        {
                            Torque = UnitConvert.TorqueConvert(double.Parse(split[1], CultureInfo.InvariantCulture), App.AppViewModel.AppSettings.TorqueUnits, App.AppViewModel.Settings.TorqueDeviceParam.RawUnits),
                            Speed = double.Parse(split[2], CultureInfo.InvariantCulture),
                            Power = UnitConvert.PowerConvert(double.Parse(split[3], CultureInfo.InvariantCulture), App.AppViewModel.AppSettings.PowerUnits, App.AppViewModel.Settings.PowerDeviceParam.RawUnits),
                            Thrust = double.Parse(split[4], CultureInfo.InvariantCulture),
                            TorqueAnalogue = UnitConvert.TorqueConvert(double.Parse(split[5], CultureInfo.InvariantCulture), App.AppViewModel.AppSettings.TorqueUnits, App.AppViewModel.Settings.TorqueDeviceParam.RawUnits),
                            SpeedAnalogue = double.Parse(split[6], CultureInfo.InvariantCulture),
                            PowerAnalogue = UnitConvert.PowerConvert(double.Parse(split[7], CultureInfo.InvariantCulture), App.AppViewModel.AppSettings.PowerUnits, App.AppViewModel.Settings.PowerDeviceParam.RawUnits),
                            ThrustAnalogue = double.Parse(split[8], CultureInfo.InvariantCulture),
                            RawData = messageAndData[0],
                            Time = DateTime.Now,
                            Ticks = DateTime.Now.Ticks,
                            TorqueUnits = App.AppViewModel.AppSettings.TorqueUnits,
                            PowerUnits = App.AppViewModel.AppSettings.PowerUnits,
                            ThrustUnits = App.AppViewModel.AppSettings.ThrustUnits,
                            SpeedUnits = App.AppViewModel.AppSettings.SpeedUnits,
                            RawTorqueNM = double.Parse(split[1], CultureInfo.InvariantCulture),
                            RawThrustNM = double.Parse(split[4], CultureInfo.InvariantCulture)

                        };
                        App.AppViewModel.AddReading(tmpReading);
                        App.AppViewModel.LastTick = tmpReading.Ticks;
                        if (App.AppViewModel.IsLogging)
                        {
                            tmpReading.LogId = App.AppViewModel.CurrentLog.Id;
                            // Waiting on the save keeps writes in arrival order and holds off the
                            // next receive until this reading is stored.
                            App.Database.SaveReading(tmpReading).Wait();
                        }

                    }
                    catch (Exception e)
                    {
                        // A packet with fewer than nine fields, or a number that fails to parse,
                        // lands here, and the loop moves on to the next datagram.
                        Crashes.TrackError(e);
                        Console.WriteLine(e.Message);
                    }
                } else {

                    Console.WriteLine("Waiting for device settings");
                }
             }
            return "";
        }
    }
}
