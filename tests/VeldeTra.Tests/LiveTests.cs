/*
 * Drives the Live page's carousel views (readings cells, gauges and bar chart) and checks the
 * text, colours and ranges they show. Readings arrive either as UDP datagrams sent to port 1234 on
 * loopback or through the app view model directly. The constructor gives every test the built-in
 * emulator settings and fixed units and decimals, so expected strings such as 180.50 and 2.0 hold.
 * The helpers walk the page's fixed layout by child index to reach each view and cell. Feed
 * repeats a reading until the page shows it, because the page does not show a reading at once.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.XamarinForms.Controls.Gauges;
using VeldeTra.Models;
using VeldeTra.Services;
using VeldeTra.ViewModels;
using VeldeTra.Views;
using VeldeTra.Views.Controls;
using Xamarin.Forms;
using Xunit;

namespace VeldeTra.Tests
{
    [Collection("App")]
    public class LiveTests
    {
        /// <summary>Every test: the emulator's device settings, torque in Nm to 2 decimals, power in kW to 1, speed to 0.</summary>
        public LiveTests()
        {
            _ = AppHost.MainPage;
            // IsMock is set only around the call that returns the built-in settings, then cleared
            // so the app handles real traffic.
            App.IsMock = true;
            App.AppViewModel.Settings = new DeviceSettingsService().GetDeviceSettings().Result;
            App.IsMock = false;
            App.AppViewModel.ApplyPropertiesFromSettings();
            var settings = App.AppViewModel.AppSettings;
            settings.TorqueUnits = "Nm";
            settings.PowerUnits = "kW";
            settings.TorqueDecimals = 2;
            settings.PowerDecimals = 1;
            settings.SpeedDecimals = 0;
        }

        /// <summary>The views of the Live page's carousel.</summary>
        static T Live<T>() where T : ContentView
        {
            var page = AppHost.Tab<LivePage>();
            // Fixed path from the page's root grid to its second child grid, then to that grid's
            // first child, the carousel. Any change to this layout breaks the casts.
            var carousel = (CarouselView)((Grid)((Grid)page.Content).Children[1]).Children[0];
            // Single throws unless exactly one carousel item is of type T.
            return carousel.ItemsSource.OfType<T>().Single();
        }

        /// <summary>The portrait (0) or landscape (1) grid of a view of cells.</summary>
        static Grid Cells<T>(int orientation) where T : ContentView => (Grid)((Grid)Live<T>().Content).Children[orientation];

        /// <summary>
        /// Looks in the portrait grid (child 0) of the given view, or the readings view by default,
        /// for the one cell with this title.
        /// </summary>
        static LiveCell Cell(string title, ContentView view = null) =>
            ((Grid)((Grid)(view ?? Live<LiveReadings>()).Content).Children[0]).Children.OfType<LiveCell>().Single(c => c.TitleText == title);

        /// <summary>Adds the reading again every quarter second until the page shows it.</summary>
        static bool Feed(Action add, Func<bool> shown)
        {
            // Up to 40 tries of up to 250 ms each, about ten seconds in all, before Feed returns
            // false.
            for (var i = 0; i < 40; i++)
            {
                add();
                if (AppHost.WaitFor(shown, 250))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Readings added here skip the UDP path and already carry their units: Nm, RPM and kW.
        /// </summary>
        static void Add(double torque, double speed, double power) =>
            App.AppViewModel.AddReading(new Reading { Torque = torque, Speed = speed, Power = power, TorqueUnits = "Nm", SpeedUnits = "RPM", PowerUnits = "kW", Time = DateTime.Now });

        [Fact]
        public void DeviceReadingsReachTheLiveCellsAndTheBarChart()
        {
            // The fields after the first are torque 180.5, speed 3000 and power 2000. With power
            // in kW to one decimal, 2000 shows as 2.0.
            var datagram = Encoding.ASCII.GetBytes("x,180.5,3000,2000,0,0,0,0,0");
            var torque = Cell("Torque");
            var speed = Cell("Speed");
            var power = Cell("Power");
            // A refresh passes, so no earlier reading is left to average in, then the peaks restart.
            Thread.Sleep(600);
            // Resetting all three cells clears their peaks, so the peak texts below come only from
            // this datagram.
            foreach (var cell in new[] { torque, speed, power })
                cell.ResetCommand.Execute(null);
            var chart = (XamCategoryChart)((Frame)((Grid)Live<LiveBarChart>().Content).Children[0]).Content;
            // Bar returns -1 when the chart has no item of that name, which keeps the wait failing
            // until the chart is filled.
            double Bar(string name) => chart.ItemsSource.Cast<DataItem>().FirstOrDefault(d => d.Name == name)?.Value ?? -1;

            // The wait checks the averages as well as the torque bar, so every cell and the chart
            // have taken the new value. 90.25 equals 180.5 / 200 * 100.
            using (var udp = new UdpClient())
                Assert.True(Feed(() => udp.Send(datagram, datagram.Length, new IPEndPoint(IPAddress.Loopback, 1234)),
                    () => torque.AvgText == "180.50" && power.AvgText == "2.0" && speed.AvgText == "3000" && Math.Abs(Bar("Torque") - 90.25) < 1e-9));

            Assert.Equal(new[] { "180.50", "Nm", "180.50" }, new[] { torque.ValueText, torque.UnitText, torque.PeakText });
            Assert.Equal(new[] { "2.0", "kW", "2.0" }, new[] { power.ValueText, power.UnitText, power.PeakText });
            Assert.Equal(new[] { "3000", "RPM", "3000" }, new[] { speed.ValueText, speed.UnitText, speed.PeakText });
            Assert.Equal(30, Bar("Speed"), 9);
            Assert.Equal(2 / 209.446 * 100, Bar("Power"), 9);

            // On a phone set to German, the device's decimal points still read as such.
            var german = Encoding.ASCII.GetBytes("x,12.5,3000,2000,0,0,0,0,0");
            // 12.5 differs from the 180.5 sent before, so this wait ends only once a datagram sent
            // under de-DE has been read.
            AppHost.InCulture("de-DE", () =>
            {
                using (var udp = new UdpClient())
                    Assert.True(Feed(() => udp.Send(german, german.Length, new IPEndPoint(IPAddress.Loopback, 1234)), () => App.AppViewModel.LastReading.Torque == 12.5));
            });
        }

        [Fact]
        public void ValuesOverEnabledThresholdsTurnTheirCellsToWarningAndAlarm()
        {
            var settings = App.AppViewModel.AppSettings;
            // Torque and speed alarms are on and power's is off. Torque 150 passes its alarm at
            // 100, and speed 2000 sits between its warning at 1000 and its alarm at 5000. Power,
            // with its alarm off, keeps datumGrey.
            settings.TorqueAlarm = settings.SpeedAlarm = true;
            settings.PowerAlarm = false;
            settings.TorqueHighWarning = 50;
            settings.TorqueHighAlarm = 100;
            settings.SpeedHighWarning = 1000;
            settings.SpeedHighAlarm = 5000;
            var colours = Application.Current.Resources;
            try
            {
                // The torque gauge sits in the gauges view's Torque cell, inside the stack layout
                // of the cell's frame.
                var gauge = ((StackLayout)((Frame)Cell("Torque", Live<LiveGauges>()).Content).Content).Children.OfType<XamRadialGauge>().Single();
                Assert.True(Feed(() => Add(150, 2000, 1),
                    () => gauge.Value == 150
                        && Cell("Torque").CellBackgroundColor == (Color)colours["dialAlarm"]
                        && Cell("Speed").CellBackgroundColor == (Color)colours["dialWarning"]
                        && Cell("Power").CellBackgroundColor == (Color)colours["datumGrey"]));

                // The torque gauge: from its minimum to its maximum, warning from 50 and alarm from 100.
                Assert.True(gauge.IsVisible);
                Assert.Equal(new[] { -200.0, 200 }, new[] { gauge.MinimumValue, gauge.MaximumValue });
                // The ranges run end to end with no gap: each range ends where the next one
                // starts.
                Assert.Equal(new[] { -200.0, 50, 100 }, gauge.Ranges.Select(r => r.StartValue));
                Assert.Equal(new[] { 50.0, 100, 200 }, gauge.Ranges.Select(r => r.EndValue));
            }
            finally
            {
                // The alarm switches are turned off again even on failure, because stored settings
                // carry over to later tests.
                settings.TorqueAlarm = settings.SpeedAlarm = false;
            }
        }

        [Fact]
        public void ResetClearsTheHeldPeak()
        {
            var torque = Cell("Torque");
            Assert.True(Feed(() => Add(150, 0, 0), () => torque.ValueText == "150.00"));
            Assert.True(Feed(() => Add(20, 0, 0), () => torque.ValueText == "20.00"));
            // After 150 and then 20, the current value drops to 20, but the peak still holds the
            // earlier, higher reading.
            Assert.NotEqual("20.00", torque.PeakText);

            torque.ResetCommand.Execute(null);
            // After the reset, the peak starts again from the next reading, so 20 becomes the
            // peak.
            Assert.True(Feed(() => Add(20, 0, 0), () => torque.PeakText == "20.00"));
        }

        [Fact]
        public void TheLivePageShowsTheGridOfItsOrientation()
        {
            // The phone turned: the whole app is laid out again, as the platform does.
            AppHost.MainPage.Layout(new Rectangle(0, 0, 823, 411));
            // A width of 823 over a height of 411 counts as landscape. Swapping the two below
            // gives portrait.
            Assert.Equal("landscape", App.AppViewModel.ScreenOrientation);
            // In both the readings view and the gauges view, child 1 is the landscape grid and
            // child 0 is the portrait one.
            Assert.True(AppHost.WaitFor(() => Cells<LiveReadings>(1).IsVisible && !Cells<LiveReadings>(0).IsVisible
                && Cells<LiveGauges>(1).IsVisible && !Cells<LiveGauges>(0).IsVisible));

            AppHost.MainPage.Layout(new Rectangle(0, 0, 411, 823));
            Assert.Equal("portrait", App.AppViewModel.ScreenOrientation);
            Assert.True(AppHost.WaitFor(() => Cells<LiveReadings>(0).IsVisible && !Cells<LiveReadings>(1).IsVisible
                && Cells<LiveGauges>(0).IsVisible && !Cells<LiveGauges>(1).IsVisible));
        }

        [Fact]
        public async Task OnAnEmulatorTheDeviceSettingsAreTheBuiltInOnes()
        {
            // With IsMock on, GetDeviceSettings returns the built-in settings without any device
            // answering.
            App.IsMock = true;
            var settings = await new DeviceSettingsService().GetDeviceSettings();
            App.IsMock = false;
            Assert.Equal("RS425DC", settings.Name);
            Assert.Equal(200, settings.StatorConfig["torque_max"]);
        }
    }
}
