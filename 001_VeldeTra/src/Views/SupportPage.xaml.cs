/*
 * Shows a support page bound to its own SupportViewModel, keeps the device in portrait while the
 * page is visible, and logs a page view to App Center each time it appears.
 */
using VeldeTra.ViewModels;
using Microsoft.AppCenter.Analytics;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportPage : ContentPage
    {
        private SupportViewModel vm;
        
        public SupportPage()
        {
            vm = new SupportViewModel();
            // The binding context is set before InitializeComponent, so XAML bindings resolve
            // against this view model as soon as they are created.
            BindingContext = vm;

            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);

            //Analytics
            Analytics.TrackEvent("Page Viewed", new Dictionary<string, string> {
                { "name", "Support Page" }
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Setting Undefined releases the portrait lock so other pages can rotate again.
            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Undefined);
        }


    }
}
