/*
 * Live page that binds to the app-wide shared view model, logs an analytics page-view event each
 * time it appears, and reports its orientation to that view model whenever its size is laid out.
 */
using Microsoft.AppCenter.Analytics;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views
{
    public partial class LivePage : ContentPage
    {
        public LivePage()
        {
            // Set before InitializeComponent, so bindings built from the XAML already find the
            // shared view model.
            this.BindingContext = App.AppViewModel;
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            Analytics.TrackEvent("Page Viewed", new Dictionary<string, string>
            {
                { "name", "Live Page" }
            });
            base.OnAppearing();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // A square size counts as portrait; for example, 800 by 400 gives landscape.
            App.AppViewModel.ScreenOrientation = width > height ? "landscape" : "portrait";
        }

        void CarouselView_OnCurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {
        }

        void PageCarouselView_OnRemainingItemsThresholdReached(object sender, EventArgs e)
        {
            Console.Write("No items");
        }
    }
}
