/*
 * Map record whose non-null public properties become the columns of a Map row in AddMap, so every
 * property type must be one SetupInsert supports. The constructor sets the class-type string that
 * picks the table, a new GUID, partition 1, the current time and a fixed last-modified-by ID. It
 * also marks the map enabled, not protected and not a template. ObjectID is left for AddMap to
 * assign.
 */
using System;

namespace UtilityLibrary
{
    public class VictorMap
    {
        public string ClassType { get; set; }
        public int ObjectID { get; set; }
        public string GUID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Protected { get; set; }
        public int PartitionID { get; set; }
        public DateTime LastModifiedTime { get; set; }
        public int LastModifiedByID { get; set; }
        public bool Enabled { get; set; }
        public bool Template { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// A null image array is left out of the insert entirely.
        /// </summary>
        public byte[] RasterImage { get; set; }
        public byte[] VectorImage { get; set; }
        public double ContentOffsetX { get; set; }
        public double ContentOffsetY { get; set; }
        public double ContentScale { get; set; }
        public double CADStartX { get; set; }
        public double CADStartY { get; set; }
        public double CADHeight { get; set; }
        public double CADWidth { get; set; }
        public int ConvertedHeight { get; set; }
        public int ConvertedWidth { get; set; }
        public VictorMap()
        {
            ClassType = "LanneDex.CrossFire.Common.DataServiceLayer.Map";
            GUID = Guid.NewGuid().ToString().Replace("{", "").Replace("}", "");
            Protected = false;
            PartitionID = 1;
            LastModifiedTime = DateTime.Now;
            LastModifiedByID = 5340;
            Enabled = true;
            Template = false;
        }
    }
}
