/*
 * Checks app start through the shared AppHost: the tab layout and order, that switching tabs
 * raises Appearing, that device settings get requested and that a datagram on UDP port 1234 sets
 * the device address. It also checks that the Wifi tab's command launches the Wi-Fi settings
 * activity and that a connectivity change starts a new settings request, seen through console
 * output. The "App" collection keeps these tests off parallel runs against the one app instance.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Android.Content;
using Android.Widget;
using VeldeTra.ViewModels;
using VeldeTra.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace VeldeTra.Tests
{
    [Collection("App")]
    public class StartTests
    {
        [Fact]
        public void StartShowsTabsListensForReadingsAndAsksForSettings()
        {
            var tabs = AppHost.Tabs;
            Assert.IsType<ParentTabbedPage>(tabs);
            Assert.Equal(new[] { typeof(LivePage), typeof(LoggingPage), typeof(SettingsPage), typeof(SupportPage), typeof(WifiPage) }, tabs.Children.Select(p => p.GetType()));
            // The first tab in the order above must be the selected one at start.
            Assert.Same(tabs.Children[0], tabs.CurrentPage);

            var appeared = false;
            var next = tabs.Children[tabs.Children.Count - 1];
            next.Appearing += (s, e) => appeared = true;
            // Appearing fires during this assignment, so the flag can be asserted at once.
            tabs.CurrentPage = next;
            Assert.True(appeared);
            // Restores the first tab so later tests start from the default selection.
            tabs.CurrentPage = tabs.Children[0];

            // Asked: the device's settings, or the placeholder when no device answers.
            Assert.True(AppHost.WaitFor(() => App.AppViewModel.Settings != null));
            // Listening: a datagram on port 1234 makes its sender the device's address.
            using (var udp = new UdpClient())
                Assert.True(AppHost.WaitFor(() =>
                {
                    // Resent on every poll, since the listener may not be bound yet; 17 is the
                    // byte length of the payload (one letter, eight commas, eight zeros).
                    udp.Send(Encoding.ASCII.GetBytes("x,0,0,0,0,0,0,0,0"), 17, new IPEndPoint(IPAddress.Loopback, 1234));
                    return IPAddress.Loopback.Equals(App.AppViewModel.IPAddress);
                }));
        }

        [Fact]
        public void WifiButtonOpensTheWifiSettings()
        {
            var vm = (WifiViewModel)AppHost.Tab<WifiPage>().BindingContext;
            vm.WifiSettingsCommand.Execute(null);
            // Context.StartedActivities records each launched intent, so the last one is this
            // command's.
            Assert.Equal(Android.Provider.Settings.ActionWifiSettings, Context.StartedActivities.Last().Action);
        }

        [Fact]
        public void ConnectivityChangeFetchesTheDeviceSettingsAgain()
        {
            // Reading MainPage makes sure the app is built before App.AppViewModel is used.
            _ = AppHost.MainPage;
            App.AppViewModel.Settings = new VeldeTra.Models.Models.DeviceSettings { Name = "---" };
            var output = new System.IO.StringWriter();
            var console = System.Console.Out;
            // Console output is captured because the settings request is only observable through
            // its log line.
            System.Console.SetOut(output);
            try
            {
                Connectivity.Change(NetworkAccess.Local, ConnectionProfile.WiFi);
            }
            finally
            {
                // Restored in finally so a throwing Change cannot leave later tests writing into
                // the capture.
                System.Console.SetOut(console);
            }
            Assert.Contains("Trying for device settings", output.ToString());
        }
    }
}
