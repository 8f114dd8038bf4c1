// Stand-in for Android starting the app: loads the Android head, creates its main launcher
// activity on the main thread and runs that thread's looper until Ctrl+C or --seconds N.
// --emulator makes the device virtual, which the app takes as its mock mode.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;

namespace Launcher
{
    public static class AndroidSystem
    {
        /// <summary>Starts the main thread and creates the activity on it; the thread loops until the token is cancelled.</summary>
        public static Task<Activity> Start(bool emulator, CancellationToken token)
        {
            Xamarin.Essentials.DeviceInfo.DeviceType = emulator ? Xamarin.Essentials.DeviceType.Virtual : Xamarin.Essentials.DeviceType.Physical;
            var head = Assembly.Load("VeldeTra.Droid");
            var activityType = head.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var started = new TaskCompletionSource<Activity>();
            Looper.Post(() =>
            {
                var activity = (Activity)Activator.CreateInstance(activityType);
                activity.PerformCreate(null);
                started.SetResult(activity);
            });
            new Thread(() => Looper.Loop(token)) { Name = "main", IsBackground = true }.Start();
            return started.Task;
        }

        static async Task Main(string[] args)
        {
            var stop = new CancellationTokenSource();
            var seconds = Array.IndexOf(args, "--seconds");
            if (seconds >= 0)
                stop.CancelAfter(TimeSpan.FromSeconds(int.Parse(args[seconds + 1])));
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Cancel(); };
            await Start(args.Contains("--emulator"), stop.Token);
            Console.WriteLine("VeldeTra started" + (args.Contains("--emulator") ? " on an emulator" : ""));
            stop.Token.WaitHandle.WaitOne();
        }
    }
}
