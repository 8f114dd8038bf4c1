using Xamarin.Forms;

namespace VeldeTra.Views
{
    /// <summary>The app's tabs, inside the NavigationPage that App sets as its main page.</summary>
    public class ParentTabbedPage : TabbedPage
    {
        public ParentTabbedPage()
        {
            Children.Add(new LivePage());
            Children.Add(new LoggingPage());
            Children.Add(new SettingsPage());
            Children.Add(new SupportPage());
            Children.Add(new WifiPage());
        }
    }
}
