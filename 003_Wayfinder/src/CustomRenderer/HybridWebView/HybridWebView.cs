/*
 * A Xamarin.Forms view that carries a bindable Uri string and holds one string callback:
 * RegisterAction stores it, InvokeAction passes data to it, and Cleanup drops it so later
 * invocations do nothing.
 */
using System;
using Xamarin.Forms;
using Wayfinder.Models;

namespace Wayfinder.CustomRenderer.HybridWebView
{
    [Preserve(AllMembers = true)]
    public class HybridWebView : View
    {
        private Action<string> action;

        public static readonly BindableProperty UriProperty = BindableProperty.Create(
            propertyName: "Uri",
            returnType: typeof(string),
            declaringType: typeof(HybridWebView),
            defaultValue: default(string));

        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        /// <summary>
        /// Replaces any earlier callback, since only one is held at a time.
        /// </summary>
        public void RegisterAction(Action<string> callback)
        {
            action = callback;
        }

        public void Cleanup()
        {
            action = null;
        }

        public void InvokeAction(string data)
        {
            // Does nothing if no callback is held (never registered, or after Cleanup) or if the
            // data is null.
            if (action == null || data == null)
            {
                return;
            }
            action.Invoke(data);
        }

    }
}
