/*
 * Shows IMessage alerts as Android toasts on the application context, registered for
 * DependencyService by the assembly attribute. The two methods differ only in toast duration.
 */
using Android.Widget;
using VeldeTra.Droid;
using VeldeTra.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(Message_Android))]
namespace VeldeTra.Droid
{
    public class Message_Android : IMessage
    {
        public void LongAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long).Show();
        }

        public void ShortAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show();
        }
    }
}
