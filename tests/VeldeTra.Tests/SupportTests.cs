/*
 * Exercises the Support tab's view model. Sending writes a message folder under Email.Outbox,
 * whose text is checked. A blank email, name or telephone each raises its own toast. The
 * documentation command is checked through the URLs that Browser records.
 */
using System.IO;
using System.Linq;
using Android.Widget;
using VeldeTra.ViewModels;
using VeldeTra.Views;
using Xamarin.Essentials;
using Xunit;

namespace VeldeTra.Tests
{
    [Collection("App")]
    public class SupportTests
    {
        /// <summary>
        /// Read fresh on each use from the live tab's BindingContext.
        /// </summary>
        static SupportViewModel Support => (SupportViewModel)AppHost.Tab<SupportPage>().BindingContext;

        [Fact]
        public void SendToSupportComposesTheRequest()
        {
            var vm = Support;
            // Field values are set on the main thread through AppHost.OnMainThread.
            AppHost.OnMainThread(() =>
            {
                vm.Name = "Ada";
                vm.Email = "ada@example.com";
                vm.Telephone = "0123";
                vm.Message = "The needle sticks";
            });
            // Counts existing message folders first, or 0 without an outbox, so leftovers from
            // earlier runs do not satisfy the wait.
            var before = Directory.Exists(Email.Outbox) ? Directory.GetDirectories(Email.Outbox).Length : 0;
            vm.SendToSupportCommand.Execute(null);
            Assert.True(AppHost.WaitFor(() => Directory.Exists(Email.Outbox) && Directory.GetDirectories(Email.Outbox).Length > before));
            // The folder whose name sorts last is taken as the message just written.
            var text = File.ReadAllText(Directory.GetDirectories(Email.Outbox).OrderBy(d => d).Last() + "/message.txt");
            Assert.Contains("Support request from Ada\nEmail: ada@example.com\nPhone: 0123\nMessage: The needle sticks", text);
        }

        /// <summary>
        /// Each row blanks exactly one field; for example an empty email with name "n" and phone
        /// "1" must raise "Email Required".
        /// </summary>
        [Theory]
        [InlineData("", "n", "1", "Email Required")]
        [InlineData("e@x", "", "1", "Name Required")]
        [InlineData("e@x", "n", "", "Telephone Required")]
        public void SendToSupportRefusesAMissingField(string email, string name, string phone, string alert)
        {
            var vm = Support;
            AppHost.OnMainThread(() =>
            {
                vm.Email = email;
                vm.Name = name;
                vm.Telephone = phone;
            });
            vm.SendToSupportCommand.Execute(null);
            // Only the most recent toast is compared, since earlier tests may have shown others.
            Assert.Equal(alert, Toast.Shown.Last());
        }

        [Fact]
        public void DocumentationLinkOpensTheHandbooks()
        {
            Support.ProductDocumentationCommand.Execute(null);
            Assert.Contains("https://northwind.example/support/handbooks/", Browser.Opened);
        }
    }
}
