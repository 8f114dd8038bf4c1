using System;
using System.Collections.Generic;
using VeldeTra.Models;
using VeldeTra.ViewModels;
using Microsoft.AppCenter.Analytics;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        private SettingsViewModel vm;
        public SettingsPage()
        {
            // The binding context is set before InitializeComponent, so XAML bindings see it when
            // they are created.
            vm = new SettingsViewModel();
            BindingContext = vm;

            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);

            Analytics.TrackEvent("Page Viewed", new Dictionary<string, string> { { "name", "Settings Page" } });
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Undefined releases the portrait lock taken in OnAppearing, so other pages can rotate
            // again.
            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Undefined);
        }

        void ChangeStates(object sender, EventArgs e)
        {
            // Dispatch uses the button's visible text, so these strings must match the XAML
            // labels; any other text does nothing.
            string title = (sender as Button).Text;
            if(title == "App Settings")
            {
                vm.PageState = "app";
            }
            else if(title == "Device Settings")
            {
                // Without an active connection, only an alert is shown and the state stays
                // unchanged.
                if (!App.AppViewModel.IsActive)
                {
                    Application.Current.MainPage.DisplayAlert("Not Connected", "You are not connected to a device to view settings", "OK");
                    return;
                }
                else
                {
                    vm.LoadData();
                    vm.PageState = "device";
                }
            }
        }
        void Button_OnClicked(object sender, EventArgs e)
        {
            vm.SaveData();
        }
    }
}
