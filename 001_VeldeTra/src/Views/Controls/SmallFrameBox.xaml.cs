/*
 * Code-behind for a compiled XAML content view whose constructor only loads the markup.
 */
using VeldeTra.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VeldeTra.Views.Controls
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class SmallFrameBox : ContentView
	{
		public SmallFrameBox() 
		{
			InitializeComponent ();
		}
	}
}
