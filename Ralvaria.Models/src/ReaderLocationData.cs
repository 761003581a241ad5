/*
 * Holds one reported position for a reader: the reader id, a latitude and longitude stored
 * together as "lat,lng" text, and an optional timestamp.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Globalization;

namespace Ralvaria.Models
{
    [ParentTable("reader_locations", "", "name")]
    [DataContract()]
    public class ReaderLocationData : BaseData
    {
        [DataMember()]
        public int reader_id;

        //lat, lon
        [DataMember()]
        public string location_lat_lng;

        [DataMember()]
        public System.DateTime timestamp;

        /// <summary>
        /// Parses the part before the first comma using the invariant culture, so "51.5,-0.12"
        /// gives 51.5 whatever the machine's decimal separator is.
        /// </summary>
        public double GetLatitude()
        {
            return double.Parse(location_lat_lng.Split(',')[0], CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Parses the second comma-separated part, e.g. -0.12 for "51.5,-0.12".
        /// </summary>
        public double GetLongitude()
        {
            return double.Parse(location_lat_lng.Split(',')[1], CultureInfo.InvariantCulture);
        }


        public ReaderLocationData() : base()
        {
            this.reader_id = -1;
            this.location_lat_lng = "";
        }

        public ReaderLocationData(DataRow drReaderLocation) : base()
        {
            this.reader_id = -1;
            this.location_lat_lng = "";
            this.Fill(drReaderLocation);
        }

        public override void Fill(System.Data.DataRow drReaderLocation)
        {
            this.reader_id = modSafeCasts.NullToInteger(drReaderLocation["reader_id"], -1);
            // Semicolons become commas, so a value stored as "51.5;-0.12" still splits correctly
            // in GetLatitude and GetLongitude.
            this.location_lat_lng = modSafeCasts.NullToString(drReaderLocation["location_lat_lng"], "").Replace(";", ",");
            // timestamp is read only when the source table has that column; otherwise it keeps the
            // default DateTime value.
            if (drReaderLocation.Table.Columns.Contains("timestamp"))
                this.timestamp = modSafeCasts.NullToDate(drReaderLocation["timestamp"]);
            // Base fields are filled after this class's own columns.
            base.Fill(drReaderLocation);
        }

        public override string GetSingularName()
        {
            return "Reader Location";
        }

        public override string GetPluralName()
        {
            return "Reader Locations";
        }
    }
}
