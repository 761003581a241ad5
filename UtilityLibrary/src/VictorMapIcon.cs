/*
 * Map icon record that AddMapIcon inserts into the MapObject table, one column per non-null
 * property. The constructor sets a default name, the class-type string that routes it to MapObject
 * and a new GUID. It also sets the same partition, timestamp, author and flag defaults as the
 * other map records, an 80 by 80 size at zoom 1, and fixed render-target and target-type strings.
 * Last come a fixed target GUID, the icon image states and an empty alert status.
 */
using System;

namespace UtilityLibrary
{
    public class VictorMapIcon
    {
        public string ClassType { get; set; }
        public int ObjectID { get; set; }
        public string GUID { get; set; }
        public string Name { get; set; }
        public bool Protected { get; set; }
        public int PartitionID { get; set; }
        public DateTime LastModifiedTime { get; set; }
        public int LastModifiedByID { get; set; }
        public bool Enabled { get; set; }
        public bool Template { get; set; }
        public string RenderTargetType { get; set; }
        public double ZoomFactor { get; set; }
        public double Angle { get; set; }
        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public string TargetType { get; set; }
        public string TargetGuid { get; set; }
        /// <summary>
        /// Stays null until set, and null properties are not inserted, so the icon row has no layer
        /// link until this is assigned.
        /// </summary>
        public string MapLayerGuid { get; set; }
        /// <summary>
        /// byte flags are sent as SQL Bit values; left at 0, they are still written.
        /// </summary>
        public byte ShowDynamicText { get; set; }
        public byte ShowShadow { get; set; }
        public string IconImageStates { get; set; }
        public string IconAlertStatus { get; set; }
        public string DynamicTextChangeProperty { get; set; }
        public byte DynamicTextIncludeJournal { get; set; }

        public VictorMapIcon()
        {
            Name = "New Map_Database Owner_1";
            ClassType = "LanneDex.CrossFire.Common.DataServiceLayer.MapObject";
            GUID = Guid.NewGuid().ToString().Replace("{", "").Replace("}", "");
            Protected = false;
            PartitionID = 1;
            LastModifiedTime = DateTime.Now;
            LastModifiedByID = 5340;
            Enabled = true;
            Template = false;
            RenderTargetType = "TORLEVO.Enterprise.Client.Core.Objects.CoreOperatorLite";
            ZoomFactor = 1.0;
            Height = 80.0;
            Width = 80.0;
            TargetType = "LanneDex.CrossFire.Common.Objects.Operator";
            TargetGuid = "bc35b724-9dc4-4f1e-8f6f-fe0992280163";
            IconImageStates = "0,1;";
            // Empty string, not null, so IconAlertStatus is always written.
            IconAlertStatus = "";
        }
    }
}
