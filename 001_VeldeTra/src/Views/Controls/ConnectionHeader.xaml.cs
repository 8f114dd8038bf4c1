/*
 * Reusable header view whose XAML bindings read from the shared view model held by App.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConnectionHeader : ContentView
    {
        public ConnectionHeader()
        {
            // Assigned before the markup loads, so the XAML bindings find this context as soon as
            // they are created.
            BindingContext = App.AppViewModel;

            InitializeComponent();
        }
    }
}
