/*
 * Drives the support page. Contact details are kept in Xamarin.Essentials Preferences, so they
 * survive restarts. Three commands open the store review page, open the documentation in a
 * browser, or compose a support email. The email goes only when name, email and telephone are all
 * filled, and it carries the device settings file when device settings are loaded. Failures are
 * tracked with Crashes and shown through the platform's IMessage toast service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using VeldeTra.Helpers;
using VeldeTra.Interfaces;
using VeldeTra.Models;
using VeldeTra.Services;
using Microsoft.AppCenter.Crashes;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Plugin.StoreReview;
using Xamarin.Essentials;
using Xamarin.Forms;
using AppInfo = Xamarin.Essentials.AppInfo;
using Command = Xamarin.Forms.Command;

namespace VeldeTra.ViewModels
{
    public class SupportViewModel :BaseViewModel
    {
        public ICommand SendToSupportCommand { get; set; }
        public ICommand ProductDocumentationCommand { get; set; }
        public ICommand ReviewCommand { get; set; }

        /// <summary>
        /// Reads and writes the "Name" preference directly, with no backing field; a failed read
        /// gives an empty string, which the send command treats as missing.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    return Preferences.Get("Name", "");
                }
                catch (Exception e)
                {
                    return "";
                }
            }
            set
            {
                Preferences.Set("Name", value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stored under the "Email" key, following the same pattern as Name.
        /// </summary>
        public string Email
        {
            get
            {
                try
                {
                    return Preferences.Get("Email", "");
                }
                catch (Exception e)
                {
                    return "";
                }
            }
            set
            {
                Preferences.Set("Email", value);
                OnPropertyChanged();
            }
        }

        public string Telephone
        {
            get
            {
                try
                {
                    return Preferences.Get("Telephone", "");
                }
                catch (Exception e)
                {
                    return "";
                }
            }
            set
            {
                Preferences.Set("Telephone", value);
                OnPropertyChanged();
            }
        }

        public string VersionLabel { get; set; }
        /// <summary>
        /// Free-text part of the request body; if left null it adds nothing, because string
        /// concatenation treats null as empty.
        /// </summary>
        public string Message { get; set; }

        public SupportViewModel()
        {

            // Shown as "Version <version>:<build>" from the installed package's metadata.
            VersionLabel = "Version " + AppInfo.VersionString + ":" + AppInfo.BuildString;
            SendToSupportCommand = new Command(ExecuteSendSupportCommand);
            ProductDocumentationCommand = new Command(ExecuteDocumentationCommand);
            ReviewCommand = new Command(ExecuteReviewCommand);
        }

        /// <summary>
        /// Any platform other than Android gets the iOS store id.
        /// </summary>
        private async void ExecuteReviewCommand()
        {
            string appStoreId;
            if (DeviceInfo.Platform==DevicePlatform.Android)
            {
                appStoreId = "YOUR_ANDROID_APP_ID";
            }
            else
            {
                appStoreId = "YOUR_IOS_APP_ID";
            }

            CrossStoreReview.Current.OpenStoreReviewPage(appStoreId);
            
            
        }

        private async void ExecuteDocumentationCommand()
        {
            // A failure to open the browser is tracked and shown as a long toast that includes the
            // exception message.
            try
            {
                await Browser.OpenAsync("https://northwind.example/support/handbooks/");
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                DependencyService.Get<IMessage>().LongAlert("Unable to open the documentation: " + e.Message);
            }
        }

        private async void ExecuteSendSupportCommand()
        {
            // Checks run in the order email, name, telephone; the first empty one shows a short
            // toast and nothing is sent.
            if (String.IsNullOrEmpty(Email))
            {
                DependencyService.Get<IMessage>().ShortAlert("Email Required");
                return;
            }

            if (String.IsNullOrEmpty(Name))
            {
                DependencyService.Get<IMessage>().ShortAlert("Name Required");
                return;
            }

            if (String.IsNullOrEmpty(Telephone))
            {
                DependencyService.Get<IMessage>().ShortAlert("Telephone Required");
                return;
            }

            try
            {
                List<string> toAddress = new List<string>();
                toAddress.Add("support@northwind.example");
                // The subject carries the current local time in the culture's short date and time
                // pattern ("g").
                var message = new EmailMessage
                {
                    Subject = "Northwind Support " + DateTime.Now.ToString("g"),
                    To = toAddress
                };

                message.Body = "Support request from " +
                               Name + "\nEmail: " +
                               Email + "\nPhone: " +
                               Telephone + "\nMessage: " +
                               Message + "\n";
                

                // The settings file is attached only when real device settings exist; with none
                // loaded, or with the "---" placeholder, the email goes without it.
                if (App.AppViewModel.Settings != null && App.AppViewModel.Settings.Name != "---")
                {
                   CSVHelper csvHelper = new CSVHelper();
                   var settingsPath = await csvHelper.GetDeviceSettingsPath();
                   message.Attachments.Add(new EmailAttachment(settingsPath));
                }

                // Opens the device's mail composer; Xamarin.Essentials throws
                // FeatureNotSupportedException when email is unavailable, and that case is handled
                // separately below.
                await Xamarin.Essentials.Email.ComposeAsync(message);

            }

            catch (FeatureNotSupportedException fbsEx)
            {
                Crashes.TrackError(fbsEx);
                DependencyService.Get<IMessage>().LongAlert("Email not supported on this device.  Please setup a default email provider.");
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                DependencyService.Get<IMessage>().LongAlert("Unknown Error: " + ex.Message);
            }
        
        }
    }
}
