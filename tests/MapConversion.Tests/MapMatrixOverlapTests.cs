using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CrossfireClient;
using UtilityLibrary;
using Xunit;

namespace MapConversion.Tests
{
    /// <summary>
    /// 031 MapMatrix, through MapsClientHelper's overlap check on an icon area over the threshold:
    /// icons that cover each other without a corner strictly inside the other still overlap.
    /// </summary>
    public class MapMatrixOverlapTests
    {
        private class Settings : IAppSettingsService
        {
            public FileInfo ApplicationLocation { get; set; }
            public IDictionary<string, string> AppSettings { get; set; } = new Dictionary<string, string> { { "DiagnosticsMode", "false" } };
        }

        private class Log : ILoggingService
        {
            public string DefaultLoggingServiceLogFileName { get; set; }
            public void RemoveLog(string logFileName) { }
            public void AddLog(string logFileName) { }
            public bool WriteLine(string message) { return true; }
            public void Cleanup() { }
        }

        // One map and its icons (id, x0, y0, x1, y1), each icon in a table of its own as GetMap adds them.
        private static DataSet Map(params double[][] icons)
        {
            var dataSet = new DataSet();
            DataTable map = new DataTable("Maps_1_Floor");
            map.Columns.Add("ObjectID", typeof(int));
            foreach (string column in new[] { "Name", "GUID", "Description", "Layers", "ScalingX", "ScalingY", "ScalingZ", "PanX", "PanY", "TranslationX",
                "TranslationY", "TranslationZ", "CameraTheta", "CameraPhi", "CameraDistance", "BackgroundColor", "CameraPerspective", "MapsVectorID" })
                map.Columns.Add(column, typeof(object));
            map.Rows.Add(1);
            dataSet.Tables.Add(map);
            foreach (double[] icon in icons)
            {
                DataTable table = new DataTable("MapsIcons_" + (int)icon[0] + "_Door");
                table.Columns.Add("ObjectID", typeof(int));
                foreach (string column in new[] { "Name", "Description", "VectorData", "DisplayPropertyID", "ExecutePropertyID", "Layer", "HideWhenInactive",
                    "UseFadeBlink", "BlinkMilliseconds", "ToolTip", "Z0", "Z1", "ReferenceObjectID", "ExecuteProperty", "DisplayProperty", "ShowContextMenu" })
                    table.Columns.Add(column, typeof(object));
                foreach (string column in new[] { "X0", "Y0", "X1", "Y1" })
                    table.Columns.Add(column, typeof(double));
                table.Columns.Add("ReferenceObjectType", typeof(string));
                DataRow row = table.NewRow();
                row["ObjectID"] = (int)icon[0];
                row["X0"] = icon[1];
                row["Y0"] = icon[2];
                row["X1"] = icon[3];
                row["Y1"] = icon[4];
                row["ReferenceObjectType"] = "LanneDex.CrossFire.Common.Objects.Door";
                table.Rows.Add(row);
                dataSet.Tables.Add(table);
            }
            return dataSet;
        }

        private static int[] Overlapping(DataSet map)
        {
            IList<int> ids = new MapsClientHelper(new Log(), new Settings()).DoesMapContainOverlappingIcons(map, 5, 5);
            return ids == null ? new int[0] : ids.OrderBy(i => i).ToArray();
        }

        [Fact]
        public void IconsCoveringEachOtherWithoutACornerInsideOverlap()
        {
            // the same place
            Assert.Equal(new[] { 1, 2 }, Overlapping(Map(new double[] { 1, 0, 0, 10, 10 }, new double[] { 2, 0, 0, 10, 10 }, new double[] { 3, 40, 40, 50, 50 })));
            // a cross: a wide flat icon over a tall narrow one
            Assert.Equal(new[] { 1, 2 }, Overlapping(Map(new double[] { 1, 0, 4, 20, 6 }, new double[] { 2, 8, 0, 12, 10 }, new double[] { 3, 40, 40, 50, 50 })));
            // the same place with Y running downwards (each icon's Y0 above its Y1)
            Assert.Equal(new[] { 1, 2 }, Overlapping(Map(new double[] { 1, 0, 10, 10, 0 }, new double[] { 2, 0, 10, 10, 0 }, new double[] { 3, 40, 50, 50, 40 })));
        }
    }
}
