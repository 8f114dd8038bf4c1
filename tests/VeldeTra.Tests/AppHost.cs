using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace VeldeTra.Tests
{
    /// <summary>
    /// Starts the app once, the way the launcher does, with its home in a temporary folder. Every
    /// test class that uses it runs in the one "App" collection, one at a time.
    /// </summary>
    public static class AppHost
    {
        static readonly Lazy<NavigationPage> started = new Lazy<NavigationPage>(() =>
        {
            var home = Path.Combine(Path.GetTempPath(), "veldetra-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
            Environment.SetEnvironmentVariable("VELDETRA_DEVICE_ADDRESS", "127.0.0.1");
            Launcher.AndroidSystem.Start(false, CancellationToken.None).Wait();
            return (NavigationPage)Application.Current.MainPage;
        });

        public static NavigationPage MainPage => started.Value;

        public static TabbedPage Tabs => (TabbedPage)MainPage.RootPage;

        public static T Tab<T>() where T : Page
        {
            foreach (var page in Tabs.Children)
                if (page is T found)
                    return found;
            throw new InvalidOperationException(typeof(T).Name + " is not a tab");
        }

        /// <summary>Runs the action as on a phone set to the given language, on every thread.</summary>
        public static void InCulture(string name, Action action)
        {
            var (current, fallback) = (CultureInfo.CurrentCulture, CultureInfo.DefaultThreadCurrentCulture);
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                (CultureInfo.CurrentCulture, CultureInfo.DefaultThreadCurrentCulture) = (current, fallback);
            }
        }

        /// <summary>
        /// Runs the action on the app's main thread, where the pages' bindings apply, and waits
        /// for it, so that a bound property set in a test is not raced by an earlier apply.
        /// </summary>
        public static void OnMainThread(Action action) => Xamarin.Forms.Device.InvokeOnMainThreadAsync(action).Wait();

        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }
    }

    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection
    {
    }
}
