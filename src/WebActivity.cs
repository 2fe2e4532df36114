using Android.App;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Views;
using Android.Webkit;

namespace CyleLix
{
    [Activity(Label = "WebActivity")]
    public class WebActivity : Activity
    {
        WebView webview1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            //Removes the title bar
            RequestWindowFeature(WindowFeatures.NoTitle);
            // Content is set after the NoTitle request, which is the order Android requires.
            SetContentView(Resource.Layout.web_layout);

            //Locks the orientation to portrait
            RequestedOrientation = ScreenOrientation.Portrait;

            //Loads the ads into the App
            MobileAds.Initialize(this, "ca-app-pub-0000000000000000~0000000000");
            // The ad id is adView2 here, which differs from the list screen's id.
            AdView adView = FindViewById<AdView>(Resource.Id.adView2);
            AdRequest adRequest = new AdRequest.Builder().Build();
            adView.LoadAd(adRequest);

            //Takes in the url from the previous activity
            string URL = Intent.GetStringExtra("theurl");

            //Creates the webview
            webview1 = FindViewById<WebView>(Resource.Id.webview1);
            // Script is enabled because the listed sites rely on it for their pages and logins.
            webview1.Settings.JavaScriptEnabled = true;
            webview1.SetWebViewClient(new HelloWebViewClient());
            webview1.LoadUrl(URL);
        }

        //Enables the back button in the webview
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back is consumed only while the page history has entries; otherwise the default
            // handling closes this screen and returns to the list.
            if (keyCode == Keycode.Back && webview1.CanGoBack())
            {
                webview1.GoBack();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        //View client to override normal Android behavior
        public class HelloWebViewClient : WebViewClient
        {
            /// <summary>
            /// Link taps stay inside this WebView instead of being handed to an external browser.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                view.LoadUrl(request.Url.ToString());
                return true;
            }
        }
    }
}
