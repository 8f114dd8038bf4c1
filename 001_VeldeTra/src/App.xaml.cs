/*
 * Sets up the app's shared static state: a lazily opened database, the app view model and a
 * connection service. Mock mode is chosen on virtual devices, and the main page is a tabbed page
 * inside a navigation page. Device settings are refreshed at construction, on start and on every
 * connectivity change.
 */
using System;
using System.Threading.Tasks;
using VeldeTra.Services;
using VeldeTra.Views;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VeldeTra.ViewModels;

namespace VeldeTra
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {

        public static ConnectService ConnectService { get; set; }

        static DatabaseService database;
        public static AppViewModel AppViewModel { get; set; }

        public static bool IsMock { get; set; }

        /// <summary>
        /// Created on first read from the path and name in AppConstants, then reused.
        /// </summary>
        public static DatabaseService Database
        {
            get
            {
                if (database == null)
                {
                    database = new DatabaseService(AppConstants.dbPath, AppConstants.dbName);
                }
                return database;
            }
        }

        public App()
        {
            IsMock = false;

            // Ensures that mock data is used on emulators 
            if (DeviceInfo.DeviceType == DeviceType.Virtual)
            {
                IsMock = true;
            }


            InitializeComponent();
            AppViewModel = new AppViewModel();
            MainPage = new NavigationPage(new ParentTabbedPage());
            ConnectService = new ConnectService();
            // The returned task is not awaited, so construction goes on while settings load.
            AppViewModel.GetDeviceSettings();
            Connectivity.ConnectivityChanged += ConnectionChanged;
            // Runs on a thread-pool task so the constructor does not block on it.
            Task.Run(() => ConnectService.Run()); 
        }

        async void ConnectionChanged(object s, ConnectivityChangedEventArgs e)
        {
            await AppViewModel.GetDeviceSettings();
        }

        protected override void OnStart()
        {
    
            AppCenter.Start("ios=YOUR_IOS_APP_SECRET;" +
                  "android=YOUR_ANDROID_APP_SECRET;",
                  typeof(Analytics), typeof(Crashes));  
            // The handler ignores its arguments, so passing nulls just triggers a settings refresh
            // at startup.
            ConnectionChanged(null, null);
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
