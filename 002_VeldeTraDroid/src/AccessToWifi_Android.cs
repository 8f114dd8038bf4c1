/*
 * Opens the Android Wi-Fi settings screen for IAccessToWifi, registered for DependencyService by
 * the assembly attribute.
 */
using Android.Content;
using VeldeTra.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(AccessToWifi_Android))]
namespace VeldeTra.Droid
{
    public class AccessToWifi_Android : IAccessToWifi
    {
        public void setupWifi()
        {
            var intent = new Intent(Android.Provider.Settings.ActionWifiSettings);
            // Android requires this flag when starting an activity from the application context.
            intent.AddFlags(ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(intent);
        }
    }
}
