/*
 * A page that shows one log: it wraps the log in a view model bound as its data context, and on
 * each appearance reloads the data and records a page-view analytics event.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Infragistics.XamarinForms.Controls.Gauges;
using Microsoft.AppCenter.Analytics;

namespace VeldeTra.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewLog : ContentPage
    {
        private ViewModels.ViewLogViewModel vm;

        public ViewLog(Models.Log log)
        {
            vm = new ViewModels.ViewLogViewModel(log);
            // The context is set before InitializeComponent, so the XAML controls are bound to the
            // view model as they are built.
            BindingContext = vm;

            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            // This runs on every appearance, so data is reloaded when returning to the page.
            vm.LoadData();

            base.OnAppearing();

            Analytics.TrackEvent("Page Viewed", new Dictionary<string, string>
			{
			    { "name", "View Log" }
			});
        }
    }
}
