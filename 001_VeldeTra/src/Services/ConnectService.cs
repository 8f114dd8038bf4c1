/*
 * Feeds sensor readings into the app from one of two sources: a one-second timer that makes random
 * readings when App.IsMock is set, or a UDP multicast socket whose blocking receive loop is in
 * Receive.ReceiveUntilStop. The timer path builds the same nine-field layout that a received
 * packet splits into. It turns that layout into a Reading the same way, adds it to
 * App.AppViewModel and saves it while a log is open. Both paths read the device's raw units from
 * App.AppViewModel.Settings.
 */
using System;
using VeldeTra.Helpers;
using VeldeTra.Models;
using Microsoft.AppCenter.Crashes;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xamarin.Forms;
using System.Timers;
using System.Threading.Tasks;

namespace VeldeTra.Services
{
    public class ConnectService
    {
        /// <summary>
        /// Set true just before the blocking receive loop starts and false once it returns or
        /// throws; the mock path does not touch it.
        /// </summary>
        public bool IsRunning { get; set; }
        ASCIIEncoding ASCII = new ASCIIEncoding();

        public ConnectService()
        {

        }

        public void Run()
        {
            if (App.IsMock)
            {
                // Fires every 1000 ms on a thread-pool thread, and each tick makes one fake
                // reading.
                Timer mockTimer = new Timer(1000);
                var rnd = new Random();
                mockTimer.Elapsed +=  async (sender, args) =>
                {
                    // Random.Next excludes its upper bound, so power falls in -104273..104272,
                    // speed and torque in -1000..999, and thrust in -100..99.
                    var power = rnd.Next(-104273, 104273);
                    var speed = rnd.Next(-1000, 1000);
                    var torque = rnd.Next(-1000, 1000);
                    var thrust = rnd.Next(-100, 100);


                    // Mirrors a split packet: index 0 is a label that is never parsed, 1 to 4 are
                    // torque, speed, power and thrust, and 5 to 8 repeat them as the analogue
                    // values.
                    var split = new[]
                    { "test", torque.ToString(), speed.ToString(), power.ToString(), thrust.ToString(),
                        torque.ToString(), speed.ToString(), power.ToString(), thrust.ToString()};
                    // Builds and stores the reading off the timer thread; any exception inside is
                    // caught and tracked, so one bad tick does not stop later ones.
                    Task.Run(async () =>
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
                                RawData = String.Join(",", split),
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
                        catch (Exception ex)
                        {
                            Crashes.TrackError(ex);
                            Console.WriteLine(ex.Message);
                        }
                    });
                };
                mockTimer.Start();
                // Returning here keeps the mock path from opening the UDP socket.
                return;
            
            }
            UdpClient receivingUdpClient = new UdpClient(1234);
            try
            {
                IPAddress multicastaddress = IPAddress.Parse("224.0.1.1");
                receivingUdpClient.JoinMulticastGroup(multicastaddress);

                
                IsRunning = true;
                // Blocks for as long as the loop keeps receiving; the lines after it run only once
                // it returns.
                Receive.ReceiveUntilStop(receivingUdpClient);

                receivingUdpClient.DropMulticastGroup(multicastaddress);
                IsRunning = false;



            }
            catch (Exception e)
            {
                // A failure to join or receive ends the stream, so IsRunning is reset for callers
                // that check it.
                Crashes.TrackError(e);
                Console.WriteLine(e.ToString());
                IsRunning = false;
            }
            finally
            {
                // Releases the port on both the normal and the failing path, so a later Run can
                // bind it again.
                receivingUdpClient.Close();
            }

        }
    }
}
