// Stand-in of Android (Mono.Android): a web view that fetches nothing: it keeps the URLs it is sent to and tells its
// client that each page started and finished (through the UI queue, as a load would).
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace Android.Webkit
{
    public class WebView : AbsoluteLayout
    {
        private readonly List<string> history = new List<string>();
        private WebViewClient client = new WebViewClient();

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url => history.Count == 0 ? null : history[history.Count - 1];

        public void SetWebViewClient(WebViewClient webViewClient)
        {
            client = webViewClient ?? new WebViewClient();
        }

        public void LoadUrl(string url)
        {
            history.Add(url);
            new Handler(Looper.MainLooper).Post(() =>
            {
                client.OnPageStarted(this, url, null);
                client.OnPageFinished(this, url);
            });
        }

        // The user taps a link to the url: the client may take it, else the view loads it.
        internal void FollowLink(string url)
        {
            if (!client.ShouldOverrideUrlLoading(this, url))
            {
                LoadUrl(url);
            }
        }

        public bool CanGoBack()
        {
            return history.Count > 1;
        }

        public void GoBack()
        {
            history.RemoveAt(history.Count - 1);
        }
    }
}
