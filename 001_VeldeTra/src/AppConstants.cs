using System;
using VeldeTra.Models;

namespace VeldeTra
{
    public static class AppConstants
    {
        /// <summary>
        /// Strips "/.config" so the database file sits one folder above it.
        /// </summary>
        public static readonly string dbPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).Replace("/.config", ""); 
        public static readonly string dbName = "veldetra.db3";

        /// <summary>
        /// The device's address on its own Wi-Fi network, where output modes and setup are posted;
        /// the environment variable VELDETRA_DEVICE_ADDRESS points it elsewhere.
        /// </summary>
        public static string DeviceAddress = Environment.GetEnvironmentVariable("VELDETRA_DEVICE_ADDRESS") ?? "192.168.4.1";
    }
}
