/*
 * Map layer record that AddMapLayer inserts into the MapLayer table. The constructor sets the
 * class-type string, a new GUID, the name Layer0, Displayed 1, and the shared partition,
 * timestamp, author and flag defaults. MapGuid stays null, and so is left out of the insert, until
 * it is set.
 */
using System;

namespace UtilityLibrary
{
    public class VictorMapLayer
    {
        public string ClassType { get; set; }
        public int ObjectID { get; set; }
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Protected { get; set; }
        public int PartitionID { get; set; }
        public DateTime LastModifiedTime { get; set; }
        public int LastModifiedByID { get; set; }
        public bool Enabled { get; set; }
        public bool Template { get; set; }
        public string MapGuid { get; set; }
        public byte Displayed { get; set; }
        public int BackgroundColor { get; set; }

        public VictorMapLayer()
        {
            ClassType = "LanneDex.CrossFire.Common.DataServiceLayer.MapLayer";
            // The property named Guid hides the System.Guid type inside this class, so the type is
            // written fully qualified here.
            Guid = System.Guid.NewGuid().ToString().Replace("{", "").Replace("}", "");
            Name = "Layer0";
            Protected = false;
            PartitionID = 1;
            LastModifiedTime = DateTime.Now;
            LastModifiedByID = 5340;
            Enabled = true;
            Template = false;
            Displayed = 1;
        }
    }
}
