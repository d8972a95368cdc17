// Stand-in for Google Maps for Android (Xamarin.GooglePlayServices.Maps): the map fragment and a
// GoogleMap that keeps its markers, which the host's screen prints. Camera and style draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public override string ToString() => FormattableString.Invariant($"{Latitude:0.000000},{Longitude:0.000000}");
    }

    public sealed class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom, float tilt, float bearing)
        {
        }
    }

    public sealed class MapStyleOptions : Java.Lang.Object
    {
        public MapStyleOptions(string json)
        {
        }
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        internal string Title { get; private set; }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options) => Title = options.Title;

        public string Title { get; }

        public void ShowInfoWindow()
        {
        }
    }
}

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
    }

    public static class CameraUpdateFactory
    {
        /// <summary>
        /// Both factories return an empty update, and MoveCamera and AnimateCamera ignore it, so
        /// the camera never moves here, unlike Google Maps.
        /// </summary>
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate();

        public static CameraUpdate NewCameraPosition(CameraPosition position) => new CameraUpdate();
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        readonly List<Marker> markers = new List<Marker>();

        public interface IOnMarkerClickListener
        {
            bool OnMarkerClick(Marker marker);
        }

        public IReadOnlyList<Marker> Markers
        {
            get { lock (markers) return markers.ToList(); }
        }

        /// <summary>
        /// Always returns true without reading the style; Google Maps returns false when the style
        /// fails to parse.
        /// </summary>
        public bool SetMapStyle(MapStyleOptions style) => true;

        public void MoveCamera(CameraUpdate update)
        {
        }

        public void AnimateCamera(CameraUpdate update, int durationMs, Java.Lang.Object callback)
        {
        }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            lock (markers)
                markers.Add(marker);
            return marker;
        }

        public void Clear()
        {
            lock (markers)
                markers.Clear();
        }
    }

    /// <summary>The fragment that holds the map; its map is made when first asked for.</summary>
    [Android.Runtime.Register("com/google/android/gms/maps/MapFragment", DoNotGenerateAcw = true)]
    public class MapFragment : Android.App.Fragment
    {
        GoogleMap map;

        /// <summary>The callback runs on the main thread once the map is ready, after what runs there now.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            map ??= new GoogleMap();
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => callback.OnMapReady(map));
        }
    }
}
