/*
 * Xamarin.Forms view that binds its XAML to the shared app-wide view model.
 */
using VeldeTra.Views.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views.Controls
{
    public partial class LiveReadings : ContentView
    {
        public LiveReadings()
        {
            // Set before InitializeComponent so bindings see this context as soon as they are
            // created.
            this.BindingContext = App.AppViewModel;
            InitializeComponent();
        }
    }
}
