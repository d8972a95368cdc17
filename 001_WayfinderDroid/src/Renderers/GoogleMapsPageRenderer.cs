using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Views;
using Wayfinder.Droid.Provider;
using Wayfinder.Droid.Renderers;
using Wayfinder.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GoogleMapsPage), typeof(GoogleMapsPageRenderer))]
namespace Wayfinder.Droid.Renderers
{
    /// <summary>
    /// Puts the indoor map on the map page: the page's layout holds the map fragment and the search
    /// button, and MapsControlProvider sets the map up once the fragment has it ready.
    /// </summary>
    public class GoogleMapsPageRenderer : PageRenderer
    {
        public GoogleMapsPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement == null)
            {
                return;
            }

            LayoutInflater.From(Context).Inflate(Resource.Layout.GoogleMapsLayout, this, true);
            var mapFragment = (MapFragment)((Activity)Context).FragmentManager.FindFragmentById(Resource.Id.map);
            mapFragment.GetMapAsync(new MapsControlProvider(mapFragment));
        }
    }
}
