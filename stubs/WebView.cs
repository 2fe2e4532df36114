// Stand-in for Android.Webkit of Mono.Android. The WebView is a renderer and not rebuilt: it keeps
// the URL loaded, its history, its settings and its client, and fetches nothing.
using Android.Content;
using Android.Views;
using System.Collections.Generic;
using System.Linq;

namespace Android.Webkit
{
    public class WebView : View
    {
        private readonly List<string> history = new List<string>();
        private WebViewClient client;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url => history.LastOrDefault();

        public void SetWebViewClient(WebViewClient client) => this.client = client;
        public bool CanGoBack() => history.Count > 1;
        public void GoBack() => history.RemoveAt(history.Count - 1);

        public void LoadUrl(string url) => history.Add(url);

        // A link tapped in the page: the client may take it, else the view loads it.
        public void TapLink(string url)
        {
            if (client == null || !client.ShouldOverrideUrlLoading(this, new Request(Net.Uri.Parse(url))))
                LoadUrl(url);
        }

        private record Request(Net.Uri Url) : IWebResourceRequest;
    }

    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public interface IWebResourceRequest
    {
        Net.Uri Url { get; }
    }

    public class WebViewClient
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
    }
}
