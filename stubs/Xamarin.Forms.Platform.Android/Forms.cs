// Stand-in for Xamarin.Forms' Android platform: what it does for Xamarin.Forms, without drawing.
// Forms.Init sets the platform services, the device info and the system resources and registers
// [ExportRenderer] and [Dependency] types; posted work runs on Android's main looper.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
                return;
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            // An assembly loaded later, such as a control library a page first uses, brings its
            // renderers with it.
            AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }

        class ResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }

    /// <summary>A phone held upright: 411 x 823 units at 2.625 pixels a unit.</summary>
    class AndroidDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(ScaledScreenSize.Width * ScalingFactor, ScaledScreenSize.Height * ScalingFactor);
        public override Size ScaledScreenSize => new Size(411, 823);
        public override double ScalingFactor => 2.625;
    }

    class AndroidPlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => Thread.CurrentThread != Looper.MainThread;

        /// <summary>
        /// Always Dark here, where Xamarin.Forms follows the phone's theme setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Dark;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => Looper.Post(action);

        public Ticker CreateTicker() => new LooperTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                // Fixed sizes in units, not the text sizes read from the Android theme.
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        /// <summary>
        /// Always Color.Default; no named Android color is looked up.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
                return new MemoryStream(await client.GetByteArrayAsync(uri));
        }

        /// <summary>
        /// Throws on every call, where Xamarin.Forms gives the app's isolated storage.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        /// <summary>
        /// Only prints the address; no activity is started to open it.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine("[Android] open " + uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Looper.Post(() =>
            {
                if (!callback())
                    timer.Dispose();
            }), null, interval, interval);
        }

        /// <summary>
        /// Does nothing; the app keeps running after this call.
        /// </summary>
        public void QuitApplication()
        {
        }

        /// <summary>Text and controls get the size of one line of text, as wide as they may be.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Nothing is measured: an unbounded width gives 100 and an unbounded height 40,
            // otherwise the height is capped at 40, so a 300 x 500 constraint yields 300 x 40.
            var width = double.IsInfinity(widthConstraint) ? 100 : widthConstraint;
            var height = double.IsInfinity(heightConstraint) ? 40 : Math.Min(40, heightConstraint);
            return new SizeRequest(new Size(width, height));
        }

        class LooperTicker : Ticker
        {
            Timer timer;

            protected override void EnableTimer()
            {
                timer = new Timer(_ => Looper.Post(() => SendSignals()), null, 0, 16);
            }

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }
    }
}
