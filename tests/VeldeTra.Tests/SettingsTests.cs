/*
 * Works the settings page's controls by name. It checks that they write through to the stored app
 * settings and that the page switches between its app and device sections. Each test reads the tab
 * afresh through Page. No device program runs for this class, so the device tests see the app with
 * no active device, and loading device settings fails with an alert.
 */
using System.Linq;
using System.Net;
using VeldeTra.Models.Models;
using VeldeTra.Models;
using VeldeTra.ViewModels;
using VeldeTra.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace VeldeTra.Tests
{
    [Collection("App")]
    public class SettingsTests
    {
        static SettingsPage Page => AppHost.Tab<SettingsPage>();

        [Fact]
        public void AppSettingChangedOnThePageIsStored()
        {
            var page = Page;
            // Each control is changed directly, as a user edit would change it. A new AppSettings
            // read afterwards shows that every value was stored at once.
            page.FindByName<Switch>("TorqueAlarm").IsToggled = true;
            page.FindByName<Entry>("DefaultEmail").Text = "logs@example.com";
            page.FindByName<Stepper>("TorqueDecimals").Value = 2;
            page.FindByName<StackLayout>("TorqueUnits").Children.OfType<RadioButton>().Single(r => (string)r.Value == "kNm").IsChecked = true;

            var stored = new AppSettings();
            Assert.True(stored.TorqueAlarm);
            Assert.Equal("logs@example.com", stored.DefaultEmail);
            Assert.Equal(2, stored.TorqueDecimals);
            Assert.Equal("kNm", stored.TorqueUnits);
            // Units and decimals are put back afterwards, so later tests start from Nm and 0
            // torque decimals.
            stored.TorqueUnits = "Nm";
            stored.TorqueDecimals = 0;
        }

        [Fact]
        public void DeviceSettingsWithNoDeviceShowsTheAlertAndKeepsTheAppSection()
        {
            var page = Page;
            // The wait confirms that no device is active before the Device button is clicked.
            Assert.True(AppHost.WaitFor(() => !App.AppViewModel.IsActive));
            ((IButtonController)page.FindByName<Button>("DeviceButton")).SendClicked();

            Assert.Equal("Not Connected: You are not connected to a device to view settings", FormsAppCompatActivity.Alerts.Last());
            Assert.Equal("app", ((SettingsViewModel)page.BindingContext).PageState);
            Assert.True(page.FindByName<View>("AppSection").IsVisible);
            Assert.False(page.FindByName<View>("DeviceSection").IsVisible);
        }

        [Fact]
        public void DeviceSettingsThatDoNotLoadShowAnErrorAndEndBusy()
        {
            var vm = (SettingsViewModel)Page.BindingContext;
            // A device known by name that no longer answers.
            App.AppViewModel.Settings = new DeviceSettings { Name = "Bench" };
            // A named device at loopback makes LoadData try a fetch. With nothing answering there,
            // the fetch fails.
            App.AppViewModel.IPAddress = IPAddress.Loopback;
            vm.LoadData();
            // Busy must end even after the failure, and only then is the error alert checked.
            Assert.True(AppHost.WaitFor(() => !vm.IsBusy));
            Assert.Equal("Error: Unable to load settings.  Please try again", FormsAppCompatActivity.Alerts.Last());
        }

        [Fact]
        public void AppSettingsButtonShowsTheAppSectionAgain()
        {
            var page = Page;
            var vm = (SettingsViewModel)page.BindingContext;
            // Setting PageState directly shows the device section without clicking the Device
            // button.
            vm.PageState = "device";
            Assert.True(AppHost.WaitFor(() => page.FindByName<View>("DeviceSection").IsVisible));

            ((IButtonController)page.FindByName<Button>("AppButton")).SendClicked();
            // The App button sets the state back to app at once. Visibility is polled because it
            // follows the state.
            Assert.Equal("app", vm.PageState);
            Assert.True(AppHost.WaitFor(() => page.FindByName<View>("AppSection").IsVisible && !page.FindByName<View>("DeviceSection").IsVisible));
        }
    }
}
