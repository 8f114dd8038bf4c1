/*
 * Runs the app against a device program started as its own process, and checks readings, torque
 * zeroing, logging and device settings end to end. The Device fixture is created once for the
 * DeviceTests class and killed after its last test. Each DeviceTests instance first waits up to
 * ten seconds for an active device with loaded settings. NoDeviceTests has no fixture, so it sees
 * the app either with no device or with a small HTTP listener it starts itself. That listener
 * serves settings on GET and fails every other request.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Android.Widget;
using Newtonsoft.Json;
using VeldeTra.Models;
using VeldeTra.Services;
using VeldeTra.ViewModels;
using VeldeTra.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace VeldeTra.Tests
{
    /// <summary>The device stand-in, run as its own program beside the app for one test class.</summary>
    public sealed class Device : IDisposable
    {
        /// <summary>
        /// Starts the device program with dotnet from the test output folder. Standard output is
        /// redirected so the constructor can wait on it.
        /// </summary>
        readonly Process process = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Device.dll")) { RedirectStandardOutput = true });

        public Device()
        {
            _ = AppHost.MainPage;
            // ReadLine blocks until the device program writes its first line, so no test in the
            // class starts before then.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // Kill ends the program, and WaitForExit blocks until it has exited, so it is gone
            // before Dispose returns.
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Sharing the App collection keeps xUnit from running these tests in parallel with the other
    /// classes that use the one app.
    /// </summary>
    [Collection("App")]
    public class DeviceTests : IClassFixture<Device>
    {
        static AppViewModel App => VeldeTra.App.AppViewModel;

        public DeviceTests()
        {
            // A settings name of "---" counts as not yet loaded. The wait allows 10000 ms for an
            // active device with a real name.
            Assert.True(AppHost.WaitFor(() => App.IsActive && App.Settings != null && App.Settings.Name != "---", 10000));
        }

        [Fact]
        public void ReadingsFromTheDeviceReachTheApp()
        {
            var tick = App.LastTick;
            // Waiting for a tick later than the one captured means the checks below read a reading
            // that arrived after this test began.
            Assert.True(AppHost.WaitFor(() => App.LastTick > tick));
            Assert.InRange(App.LastReading.Speed, 1200, 1800);
            Assert.Equal(App.LastReading.RawTorqueNM, App.LastReading.Torque);
            // The device program runs on the same machine, so the app reports the loopback
            // address.
            Assert.Equal("127.0.0.1", App.IPAddress.ToString());
            var header = AppHost.Tab<LivePage>().Descendants().OfType<VeldeTra.Views.Controls.ConnectionHeader>().First();
            // The header's first label names the device, and its first ellipse must take the
            // dialNormal colour. Both are polled because the header may not have updated yet.
            Assert.True(AppHost.WaitFor(() => header.Descendants().OfType<Label>().First().Text == "Device Name: " + App.Settings.Name));
            var connected = (Color)Application.Current.Resources["dialNormal"];
            Assert.True(AppHost.WaitFor(() => ((SolidColorBrush)header.Descendants().OfType<Xamarin.Forms.Shapes.Ellipse>().First().Fill).Color == connected));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(100)]
        public void ZeroTorqueBringsTheTorqueToAboutZero(int offset)
        {
            // The device's offset as found: its torque reads 40 to 60 Nm above it.
            Assert.True(Task.Run(() => new DeviceSettingsService().SaveDeviceStator("{\"statorConfig\":{\"nm_cal_offset\":" + offset + "}}")).Result);
            // The device reads 40 to 60 Nm above its offset, so a raw torque over offset + 30
            // shows the saved offset is in effect. For offset 100, the raw torque must exceed 130.
            Assert.True(AppHost.WaitFor(() => App.LastReading.RawTorqueNM > offset + 30));
            // The toast count is taken before zeroing so the wait can spot the new toast, whatever
            // toasts came earlier.
            var toasts = Toast.Shown.Count;
            App.ZeroTorqueCommand.Execute(null);
            Assert.True(AppHost.WaitFor(() => Toast.Shown.Count > toasts));
            Assert.StartsWith("Device Zeroed to", Toast.Shown.Last());
            var tick = App.LastTick;
            // A fresh tick after the toast means the reading checked was taken after zeroing. That
            // reading must lie within 3 of zero.
            Assert.True(AppHost.WaitFor(() => App.LastTick > tick));
            Assert.InRange(App.LastReading.RawTorqueNM, -3, 3);
        }

        [Fact]
        public void ReadingsAreSavedAgainstTheLogBeingLogged()
        {
            var log = new Log { Name = "bench run", Date = DateTime.Now };
            // Saving the log first gives it the Id that the stored readings are fetched by
            // afterwards.
            VeldeTra.App.Database.SaveLog(log).GetAwaiter().GetResult();
            var detail = new LogDetailViewModel(log);
            detail.StartLoggingCommand.Execute(null);
            Assert.Equal("Logging", detail.Status);
            // Logging continues until at least three readings are counted, so the stored set must
            // hold at least three.
            Assert.True(AppHost.WaitFor(() => detail.Count >= 3));
            detail.StopLoggingCommand.Execute(null);
            Assert.False(App.IsLogging);
            var saved = VeldeTra.App.Database.GetReadings(log.Id).GetAwaiter().GetResult();
            Assert.True(saved.Count >= 3);
            Assert.All(saved, r => Assert.InRange(r.Speed, 1200, 1800));
        }

        [Fact]
        public void SettingsPageSavesOutputModeAndNameToTheDeviceAndReloadsThem()
        {
            var page = AppHost.Tab<SettingsPage>();
            var vm = (SettingsViewModel)page.BindingContext;
            ((IButtonController)page.FindByName<Button>("DeviceButton")).SendClicked();
            // Clicking Device switches the page to its device state. The loaded settings must
            // report pm5v as the torque analogue mode.
            Assert.True(AppHost.WaitFor(() => vm.PageState == "device" && vm.SelectedTorqueAnalog.Key == "pm5v"));
            // Keeping the loaded object lets the wait below detect a reload: after Save, the view
            // model must hold a different DeviceSettings object.
            var loaded = vm.DeviceSettings;
            vm.SelectedTorqueAnalog = vm.TorqueAnalogList.First(m => m.Key == "p10v");
            loaded.Name = "Bench";
            ((IButtonController)page.Descendants().OfType<Button>().First(b => b.Text == "Save")).SendClicked();
            Assert.True(AppHost.WaitFor(() => vm.DeviceSettings != loaded && !vm.IsBusy));
            // The reloaded settings carry the new name and the p10v mode, as read back from the
            // device.
            Assert.Equal(("Bench", "p10v"), (vm.DeviceSettings.Name, vm.DeviceSettings.TorqueDeviceParam.DacMode));
            Assert.Equal("p10v", vm.SelectedTorqueAnalog.Key);
        }
    }

    [Collection("App")]
    public class NoDeviceTests
    {
        [Fact]
        public void ZeroTorqueWithNoDeviceSaysNotConnected()
        {
            // No Device fixture belongs to this class, so the test waits until the app reports no
            // active device.
            Assert.True(AppHost.WaitFor(() => !VeldeTra.App.AppViewModel.IsActive));
            VeldeTra.App.AppViewModel.ZeroTorqueCommand.Execute(null);
            Assert.StartsWith("Not connected:", FormsAppCompatActivity.Alerts.Last());
        }

        [Fact]
        public void ZeroTorqueThatTheDeviceRefusesKeepsTheSettingsAndSaysSo()
        {
            _ = AppHost.MainPage;
            // IsMock is on only for this call, which returns the built-in settings. It is then
            // turned off so the app talks to the listener below.
            App.IsMock = true;
            var settings = new DeviceSettingsService().GetDeviceSettings().Result;
            App.IsMock = false;
            VeldeTra.App.AppViewModel.Settings = settings;
            // A device that sends readings and its settings, and answers every save with an error.
            var device = new HttpListener();
            device.Prefixes.Add("http://127.0.0.1:1234/");
            device.Start();
            Task.Run(() =>
            {
                while (device.IsListening)
                {
                    var context = device.GetContext();
                    // GET requests get 200 and every other method gets 500, but each response body
                    // is the same settings as JSON.
                    context.Response.StatusCode = context.Request.HttpMethod == "GET" ? 200 : 500;
                    context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(settings)));
                    context.Response.Close();
                }
            });
            try
            {
                // 21 is the full length of the datagram. It is sent again on each poll until the
                // app reports itself active.
                using (var udp = new UdpClient())
                    Assert.True(AppHost.WaitFor(() => udp.Send(Encoding.ASCII.GetBytes("R,50,1500,0,0,0,0,0,0"), 21, new IPEndPoint(IPAddress.Loopback, 1234)) > 0 && VeldeTra.App.AppViewModel.IsActive));
                var toasts = Toast.Shown.Count;
                VeldeTra.App.AppViewModel.ZeroTorqueCommand.Execute(null);
                Assert.True(AppHost.WaitFor(() => Toast.Shown.Count > toasts));
                Assert.Equal("Device not zeroed", Toast.Shown.Last());
                // The refused save leaves the very same settings object in place.
                Assert.Same(settings, VeldeTra.App.AppViewModel.Settings);
            }
            finally
            {
                // Closing the listener in finally frees the port even when an assertion fails.
                device.Close();
            }
        }
    }
}
