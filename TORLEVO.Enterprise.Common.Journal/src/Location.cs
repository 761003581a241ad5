#region using statements

using System.Runtime.Serialization;
using System;

#endregion using statements

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// This class represents a location at which a CredentialEvent occurs.
    /// </summary>
    [DataContract]
    public class Location
    {
        /// <summary>
        /// Min Height such that there is no use of height.
        /// </summary>
        public const double MinHeight = double.MinValue;
        /// <summary>
        /// The Spatial Reference System Identifier, which is synonymous with EPSG.
        /// The value of 4326 means the datum used for Latitude and Longitude is
        /// World Geodetic Survey 1984, completion 9/3/2004. Please see
        /// http://www.epsg.org/ for more details.
        /// </summary>
        public const int SRID = 4326;

        /// <summary>
        /// Latitude
        /// </summary>
        [DataMember]
        public double Latitude;
        /// <summary>
        /// Longitude
        /// </summary>
        [DataMember]
        public double Longitude;
        /// <summary>
        /// altitude or height in feet
        /// </summary>
        [DataMember]
        public double Height;

        /// <summary>
        /// Constructor that permits specifying Latitude and Longitude only
        /// </summary>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        public Location(double latitude, double longitude)
            : this(latitude, longitude, Location.MinHeight)
        {
        }

        /// <summary>
        /// Constructor that permits specifying Latitude, Longitude, and Height
        /// </summary>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        /// <param name="height">altitude above mean sea level, in feet, according to
        /// the World Geodetic Survey 1984, completion 9/3/2004</param>
        public Location(double latitude, double longitude, double height)
        {
            Latitude = latitude;
            Longitude = longitude;
            Height = height;
            ValidateLongandLat();
        }

        /// <summary>
        /// Converts location into a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // MinHeight marks that no height was given, so the height is left out; for example, 10
            // and 20 give "10, 20".
            return String.Concat(Latitude, ", ", Longitude, Height.Equals(MinHeight) ? string.Empty : ", " + Height);
        }

        /// <summary>
        /// Checks the validity of both the Latitude and Longitude values. 
        /// If either one of the values is invalid the default values are all set. 
        /// </summary>
        private void ValidateLongandLat()
        {
            // An invalid longitude or latitude sets all three fields to double.MinValue, even
            // though only height is documented as using that marker.
            if ((Longitude < -180) || (Longitude > 180))
            {
                System.Diagnostics.Trace.WriteLine("Invalid longitude passed in for Location object");
                Latitude = Location.MinHeight;
                Longitude = Location.MinHeight;
                Height = Location.MinHeight;
            }

            // This runs even after the longitude reset; the marker value is below -90, so the
            // fields are simply reset again.
            if ((Latitude < -90) || (Latitude > 90))
            {
                System.Diagnostics.Trace.WriteLine("Invalid latitude passed in for Location object");
                Latitude = Location.MinHeight;
                Longitude = Location.MinHeight;
                Height = Location.MinHeight;
            }
        }
    }
}
