// Stand-in for Android.Webkit and Android.Views of Mono.Android: views built from the app's
// layouts, and a web view that prints the address it loads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Java.Interop;

namespace Android.Views
{
    public enum LayerType
    {
        Software = 1
    }

    public class View : Java.Lang.Object
    {
        public View(Context context) => Context = context;

        public Context Context { get; }

        public int Id { get; set; }

        /// <summary>The activity method a click calls (android:onClick in the layout).</summary>
        public string OnClickMethodName { get; set; }

        /// <summary>
        /// Empty in this stub, whereas Android changes how the view is drawn.
        /// </summary>
        public void SetLayerType(LayerType layerType, Android.Graphics.Paint paint)
        {
        }

        public virtual View FindViewById(int id) => Id == id ? this : null;

        /// <summary>A click: the activity method named by android:onClick, exported under that name, gets the view.</summary>
        public bool PerformClick()
        {
            if (OnClickMethodName == null)
                return false;
            var method = Context.GetType().GetMethods().FirstOrDefault(m =>
                m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name == OnClickMethodName)
                ?? throw new InvalidOperationException("Could not find method " + OnClickMethodName + "(View) in the activity");
            method.Invoke(Context, new object[] { this });
            return true;
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public void AddView(View child) => children.Add(child);

        public override View FindViewById(int id) => base.FindViewById(id) ?? children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    /// <summary>Builds views from the app's layout files, as the packaged layouts describe them.</summary>
    public sealed class LayoutInflater : Java.Lang.Object
    {
        const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        LayoutInflater(Context context) => this.context = context;

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        /// <summary>
        /// When attachToRoot is true, Android returns root rather than the inflated view, and it
        /// skips attaching when root is null. This stub returns the inflated view and throws on a
        /// null root.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var path = Path.Combine(AppResources.Directory, "layout", AppResources.GetName("Layout", resource) + ".xml");
            var view = Build(XDocument.Load(path).Root);
            if (attachToRoot)
                root.AddView(view);
            return view;
        }

        View Build(XElement element)
        {
            string Attribute(string name) => (string)element.Attribute(XName.Get(name, AndroidNamespace));
            View view;
            if (element.Name.LocalName == "fragment")
            {
                var className = ((string)element.Attribute("class") ?? Attribute("name")).Replace('.', '/');
                var fragment = (Android.App.Fragment)Activator.CreateInstance(JavaVM.ManagedType(className)
                    ?? throw new InvalidOperationException("No fragment class " + className));
                view = fragment.View = new View(context);
                ((Android.App.Activity)context).FragmentManager.Add(IdOf(Attribute("id")), fragment);
            }
            else if (element.HasElements)
            {
                var group = new ViewGroup(context);
                foreach (var child in element.Elements())
                    group.AddView(Build(child));
                view = group;
            }
            else
            {
                // Unlike Android, the element's name picks no class here, so a leaf such as a
                // WebView element becomes a plain View.
                view = new View(context);
            }
            view.Id = IdOf(Attribute("id"));
            view.OnClickMethodName = Attribute("onClick");
            return view;
        }

        static int IdOf(string reference) => reference == null ? 0 : AppResources.GetId("Id", reference.Substring(reference.IndexOf('/') + 1));
    }
}

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public enum MixedContentHandling
    {
        CompatibilityMode = 2
    }

    public class WebSettings : Java.Lang.Object
    {
        public enum PluginState
        {
            On
        }

        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public MixedContentHandling MixedContentMode { get; set; }

        public void SetPluginState(PluginState state)
        {
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    public class WebView : Android.Views.View
    {
        WebViewClient client = new WebViewClient();

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public static void SetWebContentsDebuggingEnabled(bool enabled)
        {
        }

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        /// <summary>
        /// Empty in this stub, so no object reaches page script, unlike Android.
        /// </summary>
        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
        {
        }

        public void RemoveJavascriptInterface(string interfaceName)
        {
        }

        /// <summary>The page is the web's: the host is told the address; then the client hears it finished.</summary>
        public void LoadUrl(string url)
        {
            // Android loads the page asynchronously and calls the client later on the UI thread.
            // This stub calls OnPageFinished before LoadUrl returns.
            Console.WriteLine("WEBVIEW " + url);
            client.OnPageFinished(this, url);
        }

        /// <summary>No page script runs here; the callback hears no result.</summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback) => resultCallback?.OnReceiveValue(null);
    }
}
