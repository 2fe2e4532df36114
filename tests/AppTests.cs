using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Support.V7.Widget;
using Android.Webkit;
using Android.Widget;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace CyleLix.Tests
{
    // The jobs, through the app's activities as the stand-in host starts them.
    public class AppTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this reset runs before every test.
        /// </summary>
        public AppTests()
        {
            Host.Stack.Clear();
            Host.Sent.Clear();
            NewDevice("en");
        }

        // A fresh install on a device in that language.
        private static void NewDevice(string language)
        {
            // A new temporary folder each time, so preferences written by an earlier launch or
            // language are not seen and the launch count starts again from 0.
            Host.DataFolder = Directory.CreateTempSubdirectory().FullName;
            CultureInfo.CurrentUICulture = new CultureInfo(language);
        }

        private static Activity Start(Type type) => Host.Start(new Intent(null, type));
        /// <summary>
        /// Reads "theNumber" from the "theData" preferences, 0 when it was never written, which is
        /// where the tests expect the launch count.
        /// </summary>
        private static int Launches(Activity main) => main.GetSharedPreferences("theData", FileCreationMode.Private).GetInt("theNumber", 0);
        private static RecyclerView List(Activity show) => (RecyclerView)show.FindViewById(Resource.Id.my_recyclerView);

        // Launches the app from closed, as the device does, that many times.
        private static Activity Launch(int times)
        {
            Activity main = null;
            for (int i = 0; i < times; i++)
            {
                // Clearing the stack and any dialog imitates the app having closed, while the
                // preferences folder stays, so Launch(6) leaves the count at 6.
                Host.Stack.Clear();
                Host.Dialog = null;
                main = Start(typeof(MainActivity));
            }
            return main;
        }

        [Fact]
        public void LaunchShowsTheDaysPictureAndTappingItOpensTheList()
        {
            Activity main = Launch(1);
            ImageButton picture = main.FindViewById<ImageButton>(Resource.Id.imageButton1);
            // The expected name seeds Random with today's date as a yyyyMMdd number; Next(1, 7)
            // gives 1 to 6, so the picture is one of a1 to a6.
            Assert.Equal("a" + new Random(int.Parse(DateTime.Now.ToString("yyyyMMdd"))).Next(1, 7), picture.Drawable.Name);
            Assert.Equal(ScreenOrientation.Portrait, main.RequestedOrientation);
            Assert.NotNull(main.FindViewById<AdView>(Resource.Id.adView).Request);

            picture.PerformClick();
            Assert.IsType<ShowActivity>(Host.Top);
        }

        [Fact]
        public void SixthLaunchAsksForAReviewInTheDeviceLanguage()
        {
            var titles = new[] { ("zh", "您好,願意協助我們嗎?"), ("pt", "Olá, disposto a nos ajudar?"), ("es", "¿Hola, dispuesto a ayudarnos?"), ("en", "Hello, willing to help us?") };
            foreach ((string language, string title) in titles)
            {
                // Each language gets its own fresh device, so its sixth launch is the first prompt
                // it sees.
                NewDevice(language);
                Activity main = Launch(6);
                AlertDialog dialog = Host.Dialog;
                Assert.Equal(title, dialog.Title);
                Assert.False(dialog.Cancelable);
                Assert.Equal(6, Launches(main));

                // The test expects the last label set to be the button that sends the store link.
                dialog.Click(dialog.Buttons.Keys.Last());
                Intent sent = Assert.Single(Host.Sent);
                Assert.Equal("android.intent.action.VIEW", sent.Action);
                Assert.Equal("https://play.google.com/store/apps/details?id=com.exampledev.dailyapp", sent.Data.ToString());
                Assert.Null(Host.Dialog);
                // Cleared so the next language's Assert.Single sees only its own intent.
                Host.Sent.Clear();
            }
        }

        [Fact]
        public void NoPromptOnOtherLaunchesNorInOtherLanguagesWhileTheCountGrows()
        {
            for (int launch = 1; launch <= 7; launch++)
            {
                Activity main = Launch(1);
                // Only the sixth launch prompts; the seventh, with the count at 7, does not.
                Assert.Equal(launch == 6, Host.Dialog != null);
                Assert.Equal(launch, Launches(main));
            }

            // French is not among the four prompted languages, so six launches count up without
            // any prompt.
            NewDevice("fr");
            Activity french = Launch(6);
            Assert.Null(Host.Dialog);
            Assert.Equal(6, Launches(french));
        }

        [Fact]
        public void BackLeavesThePromptAndItsNegativeButtonClosesItSendingNothing()
        {
            Activity main = Launch(6);
            // Host.Back goes to the open dialog first, and this one is not cancelable, so neither
            // the dialog nor the activity goes away.
            Host.Back();
            Assert.NotNull(Host.Dialog);
            Assert.Same(main, Host.Top);

            Host.Dialog.Click("no");
            Assert.Null(Host.Dialog);
            Assert.Empty(Host.Sent);
            Assert.Same(main, Host.Top);
        }

        [Fact]
        public void ListShowsTheSitesInOrderWithTheirDescriptions()
        {
            string[] titles = { "Google", "Dropbox", "MEGA.nz", "Degoo", "Yandex.Disk", "MediaFire", "Microsoft", "Jumpshare", "ASUS WebStorage", "pCloud - File Security Made Simple", "Backblaze", "Box", "FlipDrive", "HiDrive", "hubiC" };
            // Strings.xml holds the app's name, then the descriptions in the list's order.
            var descriptions = XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "values", "Strings.xml")).Elements("string").Skip(1).Select(e => e.Value);

            Activity show = Start(typeof(ShowActivity));
            RecyclerView list = List(show);
            // SetAdapter adds rows in position order, so child order is the list's order.
            var rows = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).ToList();
            Assert.Equal(titles, rows.Select(r => r.FindViewById<TextView>(Resource.Id.recycler_view_constraint_title_text).Text));
            Assert.Equal(descriptions, rows.Select(r => r.FindViewById<TextView>(Resource.Id.recycler_view_constraint_message_text).Text));
            Assert.NotNull(show.FindViewById<AdView>(Resource.Id.adView).Request);
        }

        [Fact]
        public void TappingARowOpensItsSite()
        {
            // Child 8 is the ninth row, "ASUS WebStorage".
            List(Start(typeof(ShowActivity))).GetChildAt(8).PerformClick();
            WebActivity web = Assert.IsType<WebActivity>(Host.Top);
            Assert.Equal("https://www.asuswebstorage.com/navigate/", web.Intent.GetStringExtra("theurl"));
        }

        [Fact]
        public void WebScreenFollowsLinksInPlaceAndBackReturnsThroughThem()
        {
            Activity show = Start(typeof(ShowActivity));
            // Child 2 is the third row, "MEGA.nz".
            List(show).GetChildAt(2).PerformClick();
            Activity web = Host.Top;
            WebView page = web.FindViewById<WebView>(Resource.Id.webview1);
            Assert.Equal("https://mega.nz/", page.Url);
            Assert.True(page.Settings.JavaScriptEnabled);
            Assert.NotNull(web.FindViewById<AdView>(Resource.Id.adView2).Request);

            page.TapLink("https://mega.nz/help");
            Assert.Equal("https://mega.nz/help", page.Url);
            Assert.Same(web, Host.Top);
            Assert.Empty(Host.Sent);

            // The first Back is expected to step back through the page history, not finish the
            // activity; the second, with one page left, finishes it.
            Host.Back();
            Assert.Equal("https://mega.nz/", page.Url);
            Assert.Same(web, Host.Top);
            Host.Back();
            Assert.Same(show, Host.Top);
        }
    }
}
