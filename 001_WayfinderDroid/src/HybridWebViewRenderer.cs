using System;
using Android.Content;
using Android.Webkit;
using Wayfinder.CustomRenderer.HybridWebView;
using Xamarin.Forms.Platform.Android;

namespace Wayfinder.Droid
{
    public class HybridWebViewRenderer : ViewRenderer<global::Wayfinder.CustomRenderer.HybridWebView.HybridWebView, Android.Webkit.WebView>
    {
        const string JavascriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";
        Context _context;

        public static WebView MyWebView { get; set; }

        public HybridWebViewRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CustomRenderer.HybridWebView.HybridWebView> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                MyWebView = new WebView(_context);
                MyWebView.Settings.JavaScriptEnabled = true;

#if DEBUG
                Android.Webkit.WebView.SetWebContentsDebuggingEnabled(true);
#endif

                MyWebView.Settings.DomStorageEnabled = true;

                MyWebView.Settings.SetPluginState(WebSettings.PluginState.On);

                // Use subclassed WebViewClient to intercept hybrid native calls
                MyWebView.SetWebViewClient(new JavascriptWebViewClient($"javascript: {JavascriptFunction}"));
                MyWebView.Settings.MixedContentMode = MixedContentHandling.CompatibilityMode;

                SetNativeControl(MyWebView);
                Control.SetLayerType(Android.Views.LayerType.Software, null);

                if (e.OldElement != null)
                {
                    Control.RemoveJavascriptInterface("jsBridge");
                    var hybridWebView = e.OldElement as CustomRenderer.HybridWebView.HybridWebView;
                    hybridWebView.Cleanup();
                }

                if (e.NewElement != null)
                {
                    Control.AddJavascriptInterface(new JSBridge(this), "jsBridge");
                    Control.LoadUrl(Element.Uri);
                }
            }
        }
    }
}
