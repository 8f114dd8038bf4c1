/*
 * Runs a settings screen that switches between an app view and a device view by setting the view
 * model's PageState string. The screen is locked to portrait while visible, and each appearance is
 * reported as an analytics event. The device view opens only when App.AppViewModel.IsActive is
 * true, and its data is loaded before the state changes. Device parameters are shown as two-column
 * key/value rows built in code.
 */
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
            vm = new SettingsViewModel();
            // The binding context is set before InitializeComponent, so bindings created from XAML
            // resolve against vm at once.
            BindingContext = vm;

            InitializeComponent();
            // DeviceParams is only assigned inside InitializeComponent, so the template must be
            // set after that call.
            DeviceParams.ItemTemplate = CreateKeyValueCellTemplate();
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
            // The branch depends on the button's visible text, so renaming a button in XAML
            // silently disables it; any other text leaves PageState unchanged.
            string title = (sender as Button).Text;
            if(title == "App Settings")
            {
                vm.PageState = "app";
            }
            else if(title == "Device Settings")
            {
                if (!App.AppViewModel.IsActive)
                {
                    // The alert is not awaited, and the return keeps the current PageState.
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

        private static DataTemplate CreateKeyValueCellTemplate()
        {
            // The factory runs once for each row, giving every cell its own grid: the key sits in
            // the left half and the value is right-aligned in the right half.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Margin = new Thickness(10, 0),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                var keyLabel = new Label
                {
                    FontSize = 14,
                    TextColor = Color.White
                };
                keyLabel.SetBinding(Label.TextProperty, "Key");
                grid.Children.Add(keyLabel);

                var valueLabel = new Label
                {
                    FontSize = 14,
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.End
                };
                valueLabel.SetBinding(Label.TextProperty, "Value");
                Grid.SetColumn(valueLabel, 1);
                grid.Children.Add(valueLabel);

                return new ViewCell { View = grid };
            });
        }
    }
}
