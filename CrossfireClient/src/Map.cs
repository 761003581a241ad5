using System;
using System.Collections.Generic;

namespace CrossfireClient
{
    /// <summary>
    /// A legacy raster map handed to the unified-map conversion (MapsClientHelper): the map's
    /// rendering with its icons drawn in, the icons on it, and, once converted, the unified map made
    /// from it.
    /// </summary>
    public class Map
    {
        public int ObjectID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The image file of the map with its icons drawn in; it becomes the unified map's raster.
        /// </summary>
        public string MapWithIconsFileName { get; set; }

        public IList<MapIcon> Icons { get; set; } = new List<MapIcon>();

        public Guid ConvertedGuid { get; set; }

        public int ConvertedObjectID { get; set; }

        public override string ToString()
        {
            return string.Format("{0} (ObjectID={1})", Name, ObjectID);
        }
    }
}
