/*
 * Forwards a web view's page-start and page-finish events to an IWebClientCallback after the base
 * WebViewClient handling, so its owner learns when each load begins and ends. The callback passed
 * in must not be null.
 */
using Android.Graphics;
using Android.Webkit;

namespace EvdeRen.Droid
{
    public class WebClientWithCallback : WebViewClient
    {
        private IWebClientCallback _parent;
        public WebClientWithCallback(IWebClientCallback parent)
        {
            _parent = parent;
        }

        public override void OnPageFinished(WebView view, string url)
        {
			base.OnPageFinished (view, url);
            _parent.OnLoadingFinished();
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
			base.OnPageStarted (view, url, favicon);
            _parent.OnLoadingStarted();
        }
    }
}
