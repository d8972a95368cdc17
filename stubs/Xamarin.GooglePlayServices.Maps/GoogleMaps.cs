// Stand-in for Google Maps for Android (Xamarin.GooglePlayServices.Maps): the map fragment and a
// GoogleMap that keeps its camera, style and markers as state, which the host's screen prints.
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
            Target = target;
            Zoom = zoom;
            Tilt = tilt;
            Bearing = bearing;
        }

        public LatLng Target { get; }
        public float Zoom { get; }
        public float Tilt { get; }
        public float Bearing { get; }
    }

    public sealed class MapStyleOptions : Java.Lang.Object
    {
        public MapStyleOptions(string json) => Json = json;

        public string Json { get; }
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position { get; private set; }
        internal string Title { get; private set; }

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options)
        {
            Position = options.Position;
            Title = options.Title;
        }

        public LatLng Position { get; }
        public string Title { get; }
        public bool IsInfoWindowShown { get; private set; }

        public void ShowInfoWindow() => IsInfoWindowShown = true;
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
        internal CameraUpdate(LatLng target, float zoom, float? bearing)
        {
            Target = target;
            Zoom = zoom;
            Bearing = bearing;
        }

        internal LatLng Target { get; }
        internal float Zoom { get; }
        internal float? Bearing { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(latLng, zoom, null);

        public static CameraUpdate NewCameraPosition(CameraPosition position) => new CameraUpdate(position.Target, position.Zoom, position.Bearing);
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        /// <summary>Google Maps does not zoom in further than this.</summary>
        public const float MaxZoomLevel = 21;

        readonly List<Marker> markers = new List<Marker>();

        public interface IOnMarkerClickListener
        {
            bool OnMarkerClick(Marker marker);
        }

        public LatLng CameraTarget { get; private set; }
        public float CameraZoom { get; private set; }
        public float CameraBearing { get; private set; }
        public MapStyleOptions Style { get; private set; }

        public IReadOnlyList<Marker> Markers
        {
            get { lock (markers) return markers.ToList(); }
        }

        public bool SetMapStyle(MapStyleOptions style)
        {
            Style = style;
            return true;
        }

        public void MoveCamera(CameraUpdate update)
        {
            CameraTarget = update.Target;
            CameraZoom = Math.Min(update.Zoom, MaxZoomLevel);
            CameraBearing = update.Bearing ?? CameraBearing;
        }

        /// <summary>The animation ends where MoveCamera would put the camera at once.</summary>
        public void AnimateCamera(CameraUpdate update, int durationMs, Java.Lang.Object callback) => MoveCamera(update);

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
