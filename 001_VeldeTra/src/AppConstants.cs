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
    }
}
