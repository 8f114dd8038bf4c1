// Stand-in for the Android runtime (Mono.Android): the members that the app's Android head and the
// grid renderer call. Nothing is drawn; what an Android device would show or start is printed.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static bool Updated { get; private set; }

        public static void UpdateIdValues()
        {
            Updated = true;
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    /// <summary>
    /// The main thread's message queue: Loop runs posted actions on the thread that calls it.
    /// </summary>
    public class Looper
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public static Thread MainThread { get; private set; }

        public static void Post(Action action)
        {
            queue.Add(action);
        }

        public static void Loop(CancellationToken token)
        {
            MainThread = Thread.CurrentThread;
            try
            {
                foreach (var action in queue.GetConsumingEnumerable(token))
                {
                    try { action(); }
                    catch (Exception e) { Console.WriteLine(e); }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public static readonly List<Intent> StartedActivities = new List<Intent>();

        public virtual void StartActivity(Intent intent)
        {
            StartedActivities.Add(intent);
            Console.WriteLine("[Android] start activity: " + intent.Action);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000
    }

    public class Intent
    {
        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; }
        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";
    }
}

namespace Android.App
{
    using System;
    using Android.Content;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Application
    {
        public static Context Context { get; set; }
    }

    public class Activity : Context
    {
        public Activity()
        {
            Application.Context = this;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>What the system does to start the activity.</summary>
        public void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }
    }
}

namespace Android.Widget
{
    using Android.Content;

    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast
    {
        public static readonly List<string> Shown = new List<string>();

        readonly string text;
        readonly ToastLength duration;

        Toast(string text, ToastLength duration)
        {
            this.text = text;
            this.duration = duration;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text, duration);
        }

        public void Show()
        {
            lock (Shown) Shown.Add(text);
            Console.WriteLine("[Toast " + duration + "] " + text);
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public static Color Transparent => new Color(0, 0, 0, 0);
    }
}

namespace Android.Views
{
    using Android.Content;
    using Android.Graphics;

    public class View : IDisposable
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public Color BackgroundColor { get; private set; }
        public ViewGroup Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public virtual void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void AddView(View child)
        {
            children.Add(child);
            child.Parent = this;
        }

        public void RemoveView(View child)
        {
            if (children.Remove(child))
                child.Parent = null;
        }

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }
}
