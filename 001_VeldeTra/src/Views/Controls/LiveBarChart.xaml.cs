/*
 * Hosts a compiled XAML view whose bindings read from the single app-wide view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LiveBarChart : ContentView
    {
        public LiveBarChart()
        {
            // Set before InitializeComponent so XAML elements inherit this binding context as they
            // load.
            BindingContext = App.AppViewModel;

            InitializeComponent();
        }
    }
}
