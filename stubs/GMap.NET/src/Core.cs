// Stand-in for GMap.NET.Core: a point in latitude/longitude, the tile access mode and the map providers. No tiles
// are fetched: the provider only names the map that the control shows.
using System;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public enum AccessMode { ServerOnly, ServerAndCache, CacheOnly }

    /// <summary>The map settings shared by every control.</summary>
    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();

        public AccessMode Mode { get; set; }
    }

    /// <summary>Web Mercator: latitude/longitude to world pixels at a zoom level (256-pixel tiles).</summary>
    internal static class Mercator
    {
        public const double MaxLatitude = 85.05112878;

        public static System.Drawing.PointF ToPixel(PointLatLng p, double zoom)
        {
            double size = 256 * Math.Pow(2, zoom);
            double lat = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, p.Lat)) * Math.PI / 180;
            double x = (p.Lng + 180) / 360 * size;
            double y = (1 - Math.Log(Math.Tan(lat) + 1 / Math.Cos(lat)) / Math.PI) / 2 * size;
            return new System.Drawing.PointF((float)x, (float)y);
        }

        public static PointLatLng FromPixel(double x, double y, double zoom)
        {
            double size = 256 * Math.Pow(2, zoom);
            double lng = x / size * 360 - 180;
            double n = Math.PI - 2 * Math.PI * y / size;
            double lat = 180 / Math.PI * Math.Atan(Math.Sinh(n));
            return new PointLatLng(lat, lng);
        }
    }
}

namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
        internal GMapProvider(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider OpenStreetMap = new GMapProvider("OpenStreetMap");
    }
}
