/*
 * Code-behind for a compiled XAML view; the constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Live_Gauges : ContentView
	{
		public Live_Gauges ()
		{
			InitializeComponent ();
		}
	}
}
