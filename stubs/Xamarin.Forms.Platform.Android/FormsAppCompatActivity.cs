// Stand-in for Xamarin.Forms' Android activity: it shows the application's pages the way the
// platform does, without drawing: pages are laid out at a phone's size, their elements get their
// renderers, Appearing and Disappearing follow navigation and tab changes, and alerts are answered.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        /// <summary>Alerts press their accept button unless this is set to false.</summary>
        public static bool AcceptAlerts { get; set; } = true;

        /// <summary>Each alert shown, as "title: message".</summary>
        public static List<string> Alerts { get; } = new List<string>();

        public Application Application { get; private set; }

        protected void LoadApplication(Application application)
        {
            Application = application;
            Application.SetCurrentApplication(application);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, args) =>
            {
                lock (Alerts) Alerts.Add(args.Title + ": " + args.Message);
                Console.WriteLine("[Alert] " + args.Title + ": " + args.Message + (AcceptAlerts || args.Cancel == null ? " -> " + args.Accept : " -> " + args.Cancel));
                args.SetResult(AcceptAlerts || args.Cancel == null);
            });
            Attach(application.MainPage);
            application.MainPage.DescendantAdded += (sender, e) => Attach(e.Element);
            Layout(application.MainPage);
            application.MainPage.SendAppearing();
            application.SendStart();
        }

        /// <summary>Lays the page and the pages it holds out at the screen's size.</summary>
        static void Layout(Page page)
        {
            var screen = Device.Info.ScaledScreenSize;
            page.Layout(new Rectangle(0, 0, screen.Width, screen.Height));
            foreach (var child in ((IElementController)page).LogicalChildren.OfType<Page>())
                Layout(child);
        }

        /// <summary>Gives the element and its descendants their renderers.</summary>
        void Attach(Element element)
        {
            foreach (var visual in new[] { element }.Concat(element.Descendants()).OfType<VisualElement>())
            {
                if (Platform.GetRenderer(visual) != null)
                    continue;
                Platform.SetRenderer(visual, Platform.CreateRenderer(visual));
                if (visual is NavigationPage navigation)
                {
                    navigation.Pushed += (s, e) => Navigated(navigation.Navigation.NavigationStack.Reverse().Skip(1).FirstOrDefault(), e.Page);
                    navigation.Popped += (s, e) => Navigated(e.Page, navigation.CurrentPage);
                }
                if (visual is TabbedPage tabs)
                {
                    var shown = tabs.CurrentPage;
                    tabs.CurrentPageChanged += (s, e) =>
                    {
                        Navigated(shown, tabs.CurrentPage);
                        shown = tabs.CurrentPage;
                    };
                }
            }
        }

        void Navigated(Page from, Page to)
        {
            from?.SendDisappearing();
            if (to == null)
                return;
            Layout(to);
            to.SendAppearing();
        }
    }
}
