using System;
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
            String p = "";

           
            IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.IPv6Any, 1234);
            String returnData = "";
            while (!returnData.Equals("Over")){
            byte[] receiveBytes = c.Receive(ref RemoteIpEndPoint);
                App.AppViewModel.IPAddress = RemoteIpEndPoint.Address;
            string returnInfo = Encoding.Default.GetString(receiveBytes);
            var messageAndData = returnInfo.Split('*');
            var split = messageAndData[0].Split(',');
                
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
                        Reading tmpReading = new Reading()
                        {
                            Torque = UnitConvert.TorqueConvert(double.Parse(split[1]), App.AppViewModel.AppSettings.TorqueUnits, App.AppViewModel.Settings.TorqueDeviceParam.RawUnits),
                            Speed = double.Parse(split[2]),
                            Power = UnitConvert.PowerConvert(double.Parse(split[3]), App.AppViewModel.AppSettings.PowerUnits, App.AppViewModel.Settings.PowerDeviceParam.RawUnits),
                            Thrust = double.Parse(split[4]),
                            TorqueAnalogue = UnitConvert.TorqueConvert(double.Parse(split[5]), App.AppViewModel.AppSettings.TorqueUnits, App.AppViewModel.Settings.TorqueDeviceParam.RawUnits),
                            SpeedAnalogue = double.Parse(split[6]),
                            PowerAnalogue = UnitConvert.PowerConvert(double.Parse(split[7]), App.AppViewModel.AppSettings.PowerUnits, App.AppViewModel.Settings.PowerDeviceParam.RawUnits),
                            ThrustAnalogue = double.Parse(split[8]),
                            RawData = messageAndData[0],
                            Time = DateTime.Now,
                            Ticks = DateTime.Now.Ticks,
                            TorqueUnits = App.AppViewModel.AppSettings.TorqueUnits,
                            PowerUnits = App.AppViewModel.AppSettings.PowerUnits,
                            ThrustUnits = App.AppViewModel.AppSettings.ThrustUnits,
                            SpeedUnits = App.AppViewModel.AppSettings.SpeedUnits,
                            RawTorqueNM = double.Parse(split[1]),
                            RawThrustNM = double.Parse(split[4])

                        };
                        App.AppViewModel.AddReading(tmpReading);
                        App.AppViewModel.LastTick = tmpReading.Ticks;
                        if (App.AppViewModel.IsLogging)
                        {
                            tmpReading.LogId = App.AppViewModel.CurrentLog.Id;
                            App.Database.SaveReading(tmpReading);
                        }

                    }
                    catch (Exception e)
                    {
                    }
                } else {

                    Console.WriteLine("Waiting for device settings");
                }
             }
            return p;
        }
    }
}
