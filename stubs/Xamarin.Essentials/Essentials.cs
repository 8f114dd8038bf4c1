// Stand-in for Xamarin.Essentials: the device APIs the app calls, on this machine. Preferences live
// in a file as invariant text, composed e-mails are written to an outbox folder, opened addresses
// are printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FeatureNotSupportedException : NotSupportedException
    {
    }

    static class Folders
    {
        /// <summary>The app's own folder under the user's configuration folder, made on first use.</summary>
        public static string App => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "VeldeTra");
    }

    public static class Preferences
    {
        static readonly object gate = new object();

        static string FilePath => Path.Combine(Folders.App, "preferences.txt");

        public static string Get(string key, string defaultValue) => Read(key) ?? defaultValue;
        public static bool Get(string key, bool defaultValue) => Read(key) is string s ? bool.Parse(s) : defaultValue;
        public static int Get(string key, int defaultValue) => Read(key) is string s ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        public static double Get(string key, double defaultValue) => Read(key) is string s ? double.Parse(s, CultureInfo.InvariantCulture) : defaultValue;

        public static void Set(string key, string value) => Write(key, value);
        public static void Set(string key, bool value) => Write(key, value.ToString());
        public static void Set(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, double value) => Write(key, value.ToString("R", CultureInfo.InvariantCulture));

        static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, string>();
            // Keys and values are kept as escaped text, one "key=value" pair per line, not typed
            // as Android's shared preferences keep them. A number saved as text is read back
            // through Get(key, int) by parsing, where Xamarin.Essentials keeps the types apart.
            return File.ReadAllLines(FilePath).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p[1]));
        }

        static string Read(string key)
        {
            lock (gate)
                return Load().TryGetValue(key, out var value) ? value : null;
        }

        static void Write(string key, string value)
        {
            lock (gate)
            {
                var all = Load();
                // A null value is stored as an empty string here, while Xamarin.Essentials removes
                // the key when given null.
                all[key] = value ?? "";
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllLines(FilePath, all.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            }
        }
    }

    public enum DeviceType
    {
        Unknown,
        Physical,
        Virtual
    }

    public struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string name;

        DevicePlatform(string name) => this.name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) => name == other.name;
        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
        public override string ToString() => name;
        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public static class DeviceInfo
    {
        /// <summary>Physical unless the launcher starts the app as on an emulator.</summary>
        public static DeviceType DeviceType { get; set; } = DeviceType.Physical;

        /// <summary>
        /// Always Android in this stub, where Xamarin.Essentials reports the platform the app runs
        /// on.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    public static class AppInfo
    {
        /// <summary>
        /// Fixed text here, unlike Xamarin.Essentials, which reads the version and build from the
        /// installed package.
        /// </summary>
        public static string VersionString => "1.0";
        public static string BuildString => "1";
    }

    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public enum ConnectionProfile
    {
        Unknown,
        Bluetooth,
        Cellular,
        Ethernet,
        WiFi
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> profiles)
        {
            NetworkAccess = access;
            ConnectionProfiles = profiles;
        }

        public NetworkAccess NetworkAccess { get; }
        public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }

    public static class Connectivity
    {
        /// <summary>
        /// Starts as Local with WiFi and changes only through Change below, not by following the
        /// machine's network.
        /// </summary>
        public static NetworkAccess NetworkAccess { get; private set; } = NetworkAccess.Local;

        public static IEnumerable<ConnectionProfile> ConnectionProfiles { get; private set; } = new[] { ConnectionProfile.WiFi };

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>What the phone reports when it joins or leaves a network.</summary>
        public static void Change(NetworkAccess access, params ConnectionProfile[] profiles)
        {
            NetworkAccess = access;
            ConnectionProfiles = profiles;
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(access, profiles));
        }
    }

    public static class FileSystem
    {
        public static string CacheDirectory => Path.Combine(Folders.App, "cache");
    }

    public class EmailAttachment
    {
        public EmailAttachment(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> To { get; set; } = new List<string>();
        public List<EmailAttachment> Attachments { get; set; } = new List<EmailAttachment>();
    }

    public static class Email
    {
        /// <summary>Each composed message gets a folder here with message.txt and its attachments.</summary>
        public static string Outbox => Path.Combine(Folders.App, "outbox");

        public static Task ComposeAsync(EmailMessage message)
        {
            // Writes the message to a new folder instead of opening a mail app to compose it. The
            // name pairs the local time to the millisecond with six hex digits of a new GUID, for
            // example 20240101-120000-123-ab12cd, so that quick calls do not collide.
            var folder = Path.Combine(Outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "message.txt"),
                "To: " + string.Join(", ", message.To) + "\nSubject: " + message.Subject + "\n\n" + message.Body);
            foreach (var attachment in message.Attachments)
                File.Copy(attachment.FullPath, Path.Combine(folder, Path.GetFileName(attachment.FullPath)));
            Console.WriteLine("[Email] composed in " + folder);
            return Task.CompletedTask;
        }
    }

    public static class Browser
    {
        public static readonly List<string> Opened = new List<string>();

        public static Task OpenAsync(string uri)
        {
            // Records and prints the address; no browser opens.
            Opened.Add(uri);
            Console.WriteLine("[Browser] open " + uri);
            return Task.CompletedTask;
        }
    }
}
