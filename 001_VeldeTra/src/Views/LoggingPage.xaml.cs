/*
 * Shows the logs held by a LogViewModel and lets the user add a log, open one in a detail page,
 * email the selected logs as CSV or delete them. The device is locked to portrait while the page
 * is shown. Each log's IsSelected flag marks what the email and delete handlers act on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldeTra.ViewModels;
using Microsoft.AppCenter.Analytics;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoggingPage : ContentPage
    {
        private LogViewModel vm;
        public LoggingPage()
        {
            // The view model is set as BindingContext before InitializeComponent so the XAML
            // bindings resolve against it.
            vm = new LogViewModel();
            BindingContext = vm;
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            vm.LoadData();
            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
            base.OnAppearing();
            Analytics.TrackEvent("Page Viewed", new Dictionary<string, string>
                { {"name", "Logging Page"} });
        }

        protected override void OnDisappearing()
        {
            // Undefined releases the portrait lock set in OnAppearing.
            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Undefined);
            base.OnDisappearing();
        }

        async void AddLog(object sender, EventArgs e)
        {
            vm.AddLog(LogName.Text);
        }

        async void SelectLog(object sender, EventArgs e)
        {
            // The tapped row's Grid carries the log it shows as its BindingContext.
            var log = (sender as Grid).BindingContext as Models.Log;
            await Application.Current.MainPage.Navigation.PushAsync(new LogDetail(log));
        }

        async void EmailLogs_OnClicked(object sender, EventArgs e)
        {
            var CSV = new Helpers.CSVHelper();
            await CSV.EmailCSVLogs(vm.Logs.Where(x => x.IsSelected).ToList());
            // Selections are cleared after the email call returns, so the list starts unselected.
            foreach (var x in vm.Logs)
            {
                x.IsSelected = false;
            }
        }

        async void DeleteLogs_OnClicked(object sender, EventArgs e)
        {
            if(await Application.Current.MainPage.DisplayAlert("Are you sure?", "Are you sure you want to delete these logs?", "Yes", "No"))
            {
                var deleteLogs = vm.Logs.Where(x => x.IsSelected).ToList();
                foreach (var x in deleteLogs)
                {
                    await App.Database.DeleteLog(x);
                }
                // Reloading rebuilds the list from the database once every deletion has finished.
                vm.LoadData();
            }
        }
    }
}
