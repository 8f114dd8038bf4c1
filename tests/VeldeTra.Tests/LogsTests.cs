/*
 * Works the logging page through its buttons, entries and row template. It checks that logs are
 * created, listed newest first, logged into, viewed in a grid, emailed as CSV and deleted. AddLog
 * writes a log and its readings straight to the database, then reloads the page's view model. It
 * returns the view model's own copy, so selecting that copy is seen by the page. Dialogs are
 * answered through FormsAppCompatActivity.AcceptAlerts, and mail is written to folders under
 * Email.Outbox, which the CSV test reads back. Tests that navigate pop back to the root page.
 */
using System;
using System.Collections;
using System.IO;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Grids;
using System.Linq;
using System.Threading;
using VeldeTra.Models;
using VeldeTra.Models.Models;
using VeldeTra.ViewModels;
using VeldeTra.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Native = Infragistics.Controls.Grids;

namespace VeldeTra.Tests
{
    [Collection("App")]
    public class LogsTests
    {
        static LoggingPage Page => AppHost.Tab<LoggingPage>();
        static LogViewModel Vm => (LogViewModel)Page.BindingContext;

        /// <summary>
        /// Finds the first button with this text anywhere under the element and fires its Clicked
        /// event as a tap would.
        /// </summary>
        static void Click(Element page, string text) =>
            ((IButtonController)page.Descendants().OfType<Button>().First(b => b.Text == text)).SendClicked();

        static Log AddLog(string name, params double[] ticks)
        {
            var log = new Log { Name = name, Date = DateTime.Now };
            App.Database.SaveLog(log).GetAwaiter().GetResult();
            // Each reading uses the tick value as both its Ticks and its Torque, so the CSV's
            // first column shows the order the readings come out in.
            foreach (var t in ticks)
                App.Database.SaveReading(new Reading { LogId = log.Id, Ticks = t, Torque = t, TorqueUnits = "Nm", Time = DateTime.Now }).GetAwaiter().GetResult();
            // LoadData reloads the list, and the wait covers the reload finishing. The item
            // returned is the list's own instance, not the saved log.
            Vm.LoadData();
            Assert.True(AppHost.WaitFor(() => Vm.Logs?.Any(l => l.Id == log.Id) == true));
            return Vm.Logs.First(l => l.Id == log.Id);
        }

        [Fact]
        public void LogsAreAddedListedNewestFirstOpenedStartedAndStopped()
        {
            // The device name and serial set here must be copied onto the logs added next.
            App.AppViewModel.Settings = new DeviceSettings { Name = "RS425DC", Serial = "123456" };
            foreach (var name in new[] { "older", "newer" })
            {
                // Adding "older" and then "newer" gives newer the later date, so it must sort
                // first.
                Page.FindByName<Entry>("LogName").Text = name;
                Click(Page, "Add Log");
                Assert.True(AppHost.WaitFor(() => Vm.Logs?.Any(l => l.Name == name) == true));
            }
            var newest = Vm.Logs[0];
            Assert.Equal(("newer", "RS425DC", "123456"), (newest.Name, newest.DeviceName, newest.Serial));
            // The whole list must already be in descending date order.
            Assert.Equal(Vm.Logs.OrderByDescending(l => l.Date).Select(l => l.Id), Vm.Logs.Select(l => l.Id));

            // A new row is built from the list's item template and bound to the newest log. Its
            // tap is sent directly rather than through the list.
            var row = (Grid)((StackLayout)Page.Descendants().OfType<CollectionView>().First().ItemTemplate.CreateContent()).Children[0];
            row.BindingContext = newest;
            ((TapGestureRecognizer)row.GestureRecognizers[0]).SendTapped(row);
            Assert.True(AppHost.WaitFor(() => AppHost.MainPage.CurrentPage is LogDetail));
            var detail = (LogDetail)AppHost.MainPage.CurrentPage;
            var vm = (LogDetailViewModel)detail.BindingContext;
            Assert.Same(newest, vm.ThisLog);

            Click(detail, "Start Logging");
            Assert.Equal("Logging", vm.Status);
            Assert.True(App.AppViewModel.IsLogging && newest.IsLogging);
            Assert.True(AppHost.WaitFor(() => !detail.Descendants().OfType<Button>().First(b => b.Text == "Start Logging").IsVisible));

            // Left while logging, the page counts no readings until it is back.
            AppHost.MainPage.PopAsync().GetAwaiter().GetResult();
            // A reading saved while the page is away must not be counted: after a one-second pause
            // the count is still 0. Once the page is pushed back, the count reaches 1.
            App.Database.SaveReading(new Reading { LogId = newest.Id }).GetAwaiter().GetResult();
            Thread.Sleep(1000);
            Assert.Equal(0, vm.Count);
            AppHost.MainPage.PushAsync(detail).GetAwaiter().GetResult();
            Assert.True(AppHost.WaitFor(() => vm.Count == 1));
            Click(detail, "Stop Logging");
            Assert.Equal("Stopped", vm.Status);
            Assert.False(App.AppViewModel.IsLogging || newest.IsLogging);
            AppHost.MainPage.PopAsync().GetAwaiter().GetResult();
        }

        [Fact]
        public void ViewLogShowsTheReadingsInTheGridAndTheNativeGrid()
        {
            // Three readings, so the grid is awaited until it holds three items.
            var log = AddLog("viewed", 1, 2, 3);
            AppHost.MainPage.PushAsync(new LogDetail(log)).GetAwaiter().GetResult();
            Click(AppHost.MainPage.CurrentPage, "View Log");
            Assert.True(AppHost.WaitFor(() => AppHost.MainPage.CurrentPage is ViewLog));
            var grid = AppHost.MainPage.CurrentPage.FindByName<XamDataGrid>("DataGrid");
            Assert.True(AppHost.WaitFor(() => (grid.ItemsSource as IList)?.Count == 3));
            Assert.True(AppHost.WaitFor(() => !((ViewLogViewModel)AppHost.MainPage.CurrentPage.BindingContext).IsBusy));
            var native = (Native.DataGridView)((IControlRenderer)Platform.GetRenderer(grid)).Control;
            // Readings are compared by Id, in order, between the Forms grid and the native grid.
            Assert.Equal(((IEnumerable)grid.ItemsSource).Cast<Reading>().Select(r => r.Id), ((IEnumerable)native.ActualDataSource).Cast<Reading>().Select(r => r.Id));
            var paths = new[] { "Time", "TorqueDisplay", "SpeedDisplay", "PowerDisplay", "TorqueAnalogue", "SpeedAnalogue", "PowerAnalogue", "ThrustAnalogue" };
            Assert.Equal(paths, grid.Columns.Select(c => c.PropertyPath));
            Assert.Equal(paths, native.Columns.Select(c => c.PropertyPath));
            // Time has no header text, and the four analogue columns are headed Ch1 to Ch4.
            Assert.Equal(new[] { null, "Torque", "Speed", "Power", "Ch1", "Ch2", "Ch3", "Ch4" }, native.Columns.Select(c => c.HeaderText));
            AppHost.MainPage.PopToRootAsync().GetAwaiter().GetResult();
        }

        [Fact]
        public void SelectedLogsAreEmailedAsCsvOldestFirst()
        {
            App.AppViewModel.AppSettings.DefaultEmail = "lab@example.com";
            var log = AddLog("csv", 30, 10.5, 20);
            log.IsSelected = true;
            // Counting folders first lets the wait spot the new mail, whatever earlier tests left
            // behind.
            var before = Directory.Exists(Email.Outbox) ? Directory.GetDirectories(Email.Outbox).Length : 0;
            // On a phone set to German, the numbers still keep to their columns.
            AppHost.InCulture("de-DE", () =>
            {
                Click(Page, "Email Logs");
                Assert.True(AppHost.WaitFor(() => Directory.Exists(Email.Outbox) && Directory.GetDirectories(Email.Outbox).Length > before));
            });
            // The last folder by name is taken as this mail's folder.
            var folder = Directory.GetDirectories(Email.Outbox).OrderBy(d => d).Last();
            Assert.StartsWith("To: lab@example.com", File.ReadAllText(Path.Combine(folder, "message.txt")));
            var lines = File.ReadAllLines(Directory.GetFiles(folder, "csv-*.csv").Single());
            Assert.Equal("Torque,TorqueUnits,Speed,SpeedUnits,Power,PowerUnits,Ch1,Ch2,Ch3,Ch4,Date,Time", lines[0]);
            // Readings saved as 30, 10.5 and 20 come out in ascending order: 10.5, 20, 30.
            Assert.Equal(new[] { "10.5", "20", "30" }, lines.Skip(1).Select(l => l.Split(',')[0]));
            // Every line, header included, splits into exactly 12 fields, so no decimal comma from
            // de-DE has added a field.
            Assert.All(lines, l => Assert.Equal(12, l.Split(',').Length));
            // Sending the mail clears the log's selection.
            Assert.True(AppHost.WaitFor(() => !log.IsSelected));
        }

        [Fact]
        public void SelectedLogsAreDeletedWithTheirReadingsAfterYes()
        {
            var log = AddLog("doomed", 1, 2);
            log.IsSelected = true;
            // With AcceptAlerts off, the confirmation is answered no and the log stays. It is
            // turned back on straight after.
            FormsAppCompatActivity.AcceptAlerts = false;
            Click(Page, "Delete Logs");
            FormsAppCompatActivity.AcceptAlerts = true;
            Assert.Contains(Vm.Logs, l => l.Id == log.Id);

            Click(Page, "Delete Logs");
            Assert.True(AppHost.WaitFor(() => Vm.Logs.All(l => l.Id != log.Id)));
            // After yes, the log's readings are removed along with the log itself.
            Assert.Empty(App.Database.GetReadings(log.Id).GetAwaiter().GetResult());
            Assert.DoesNotContain(App.Database.GetLogs().GetAwaiter().GetResult(), l => l.Id == log.Id);
        }
    }
}
