using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.Widget;
using VeldeTra.Models;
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
        readonly Process process = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Device.dll")) { RedirectStandardOutput = true });

        public Device()
        {
            _ = AppHost.MainPage;
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    [Collection("App")]
    public class DeviceTests : IClassFixture<Device>
    {
        static AppViewModel App => VeldeTra.App.AppViewModel;

        public DeviceTests()
        {
            Assert.True(AppHost.WaitFor(() => App.IsActive && App.Settings != null && App.Settings.Name != "---", 10000));
        }

        [Fact]
        public void ReadingsFromTheDeviceReachTheApp()
        {
            var tick = App.LastTick;
            Assert.True(AppHost.WaitFor(() => App.LastTick > tick));
            Assert.InRange(App.LastReading.Speed, 1200, 1800);
            Assert.Equal(App.LastReading.RawTorqueNM, App.LastReading.Torque);
            Assert.Equal("127.0.0.1", App.IPAddress.ToString());
            var header = AppHost.Tab<LivePage>().Descendants().OfType<VeldeTra.Views.Controls.ConnectionHeader>().First();
            Assert.True(AppHost.WaitFor(() => header.Descendants().OfType<Label>().First().Text == "Device Name: " + App.Settings.Name));
            var connected = (Color)Application.Current.Resources["dialNormal"];
            Assert.True(AppHost.WaitFor(() => ((SolidColorBrush)header.Descendants().OfType<Xamarin.Forms.Shapes.Ellipse>().First().Fill).Color == connected));
        }

        [Fact]
        public void ZeroTorqueBringsTheTorqueToAboutZero()
        {
            App.ZeroTorqueCommand.Execute(null);
            Assert.True(AppHost.WaitFor(() => Toast.Shown.LastOrDefault()?.StartsWith("Device Zeroed to") == true));
            var tick = App.LastTick;
            Assert.True(AppHost.WaitFor(() => App.LastTick > tick));
            Assert.InRange(App.LastReading.RawTorqueNM, -3, 3);
        }

        [Fact]
        public void ReadingsAreSavedAgainstTheLogBeingLogged()
        {
            var log = new Log { Name = "bench run", Date = DateTime.Now };
            VeldeTra.App.Database.SaveLog(log).GetAwaiter().GetResult();
            var detail = new LogDetailViewModel(log);
            detail.StartLoggingCommand.Execute(null);
            Assert.Equal("Logging", detail.Status);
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
            Assert.True(AppHost.WaitFor(() => vm.PageState == "device" && vm.SelectedTorqueAnalog.Key == "pm5v"));
            var loaded = vm.DeviceSettings;
            vm.SelectedTorqueAnalog = vm.TorqueAnalogList.First(m => m.Key == "p10v");
            loaded.Name = "Bench";
            ((IButtonController)page.Descendants().OfType<Button>().First(b => b.Text == "Save")).SendClicked();
            Assert.True(AppHost.WaitFor(() => vm.DeviceSettings != loaded && !vm.IsBusy));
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
            Assert.True(AppHost.WaitFor(() => !VeldeTra.App.AppViewModel.IsActive));
            VeldeTra.App.AppViewModel.ZeroTorqueCommand.Execute(null);
            Assert.StartsWith("Not connected:", FormsAppCompatActivity.Alerts.Last());
        }
    }
}
