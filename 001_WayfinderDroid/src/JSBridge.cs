/*
 * Gives page script a callable invokeAction method that passes its string to the renderer's
 * element. The renderer is held weakly, so the bridge, which the WebView keeps on the Java side,
 * does not keep the renderer alive. Once the renderer is collected, calls are dropped without
 * error.
 */
using System;
using Android.Webkit;
using Wayfinder.CustomRenderer.HybridWebView;
using Java.Interop;
using Wayfinder.Helpers;

namespace Wayfinder.Droid
{
    public class JSBridge : Java.Lang.Object
    {
        readonly WeakReference<HybridWebViewRenderer> hybridWebViewRenderer;

        public JSBridge(HybridWebViewRenderer hybridRenderer)
        {
            hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
        }

        [JavascriptInterface]
        [Export("invokeAction")]
        public void InvokeAction(string data)
        {
            HybridWebViewRenderer hybridRenderer;

            if (hybridWebViewRenderer != null && hybridWebViewRenderer.TryGetTarget(out hybridRenderer))
            {
                hybridRenderer.Element.InvokeAction(data);
            }
        }
    }
}
