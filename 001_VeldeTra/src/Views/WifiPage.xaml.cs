/*
 * Shows a Xamarin.Forms page bound to its own WifiViewModel. It holds the screen in portrait while
 * visible and logs each appearance to App Center Analytics. The lock is released when the page
 * goes away.
 */
using VeldeTra.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiPage : ContentPage
    {
        private WifiViewModel vm;

        public WifiPage()
        {
            vm = new WifiViewModel();
            // The context is set before InitializeComponent, so XAML bindings find the view model
            // as they load.
            BindingContext = vm;

            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            Plugin.DeviceOrientation.CrossDeviceOrientation.Current.LockOrientation(Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Portrait);

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Page Viewed", new System.Collections.Generic.Dictionary<string, string>() { { "name", "Wifi Page" } });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Undefined releases the portrait lock so later pages can rotate again.
            Plugin.DeviceOrientation.CrossDeviceOrientation.Current.LockOrientation(Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Undefined);
        }
    }
}
