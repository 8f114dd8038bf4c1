/*
 * Shows one log: the constructor wraps it in a view model that becomes the binding context, the
 * buttons email it or open it in a viewer page, and the page keeps portrait orientation and the
 * view model's counting switched on only while it is visible.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using VeldeTra.ViewModels;
using VeldeTra.Helpers;
using VeldeTra.Models;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Microsoft.AppCenter.Analytics;

namespace VeldeTra.Views
{
    public partial class LogDetail : ContentPage
    {
        private LogDetailViewModel vm;

        public LogDetail(Log log)
        {
            vm = new LogDetailViewModel(log);
            // Set before InitializeComponent, so elements built from the XAML inherit this
            // context.
            BindingContext = vm;
            Title = log.Name;
            InitializeComponent();
        }

        private async void BtnEmailLog_OnClicked(object sender, EventArgs e)
        {
            CSVHelper helper = new CSVHelper();
            // EmailCSVLogs takes a list, so the single log is wrapped in a one-item list.
            List<Log> logs = new List<Log>();

            logs.Add(vm.ThisLog);

            await helper.EmailCSVLogs(logs);
        }

        private async void BtnViewLog_OnClicked(object sender, EventArgs e)
        {
            await Application.Current.MainPage.Navigation.PushAsync(new ViewLog(vm.ThisLog));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
            // Paired with SetCounting(false) in OnDisappearing.
            vm.SetCounting(true);

            // analytics page view
            Analytics.TrackEvent("Page Viewed", new Dictionary<string, string> {
                { "name", "Log Detail" }
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Undefined releases the portrait lock so other pages can rotate again.
            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Undefined);
            vm.SetCounting(false);
        }
    }
}
