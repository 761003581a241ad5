using System;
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
    /// 031 MapsClientHelper: the checks the conversion wizard runs on a legacy map's DataSet (the
    /// shape GetMap builds: a "Maps_..." table, "MapsIcons_..." tables) before converting it.
    /// </summary>
    public class MapsClientHelperTests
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

        private static readonly string[] MapColumns = { "Name", "GUID", "Description", "Layers", "ScalingX", "ScalingY", "ScalingZ", "PanX", "PanY",
            "TranslationX", "TranslationY", "TranslationZ", "CameraTheta", "CameraPhi", "CameraDistance", "BackgroundColor", "CameraPerspective", "MapsVectorID" };

        private static readonly string[] IconColumns = { "Name", "Description", "VectorData", "DisplayPropertyID", "ExecutePropertyID", "Layer", "HideWhenInactive",
            "UseFadeBlink", "BlinkMilliseconds", "ToolTip", "Z0", "Z1", "ReferenceObjectID", "ExecuteProperty", "DisplayProperty", "ShowContextMenu" };

        private static DataTable Table(string name, string[] nullColumns)
        {
            var table = new DataTable(name);
            table.Columns.Add("ObjectID", typeof(int));
            foreach (string column in nullColumns)
            {
                table.Columns.Add(column, typeof(object));
            }
            return table;
        }

        // One map with its icons (id, x0, y0, x1, y1), each icon in a table of its own as GetMap adds them.
        private static DataSet MapDataSet(params double[][] icons)
        {
            var dataSet = new DataSet();
            DataTable map = Table("Maps_1_Floor", MapColumns);
            map.Rows.Add(map.NewRow());
            map.Rows[0]["ObjectID"] = 1;
            dataSet.Tables.Add(map);
            foreach (double[] icon in icons)
            {
                DataTable table = Table("MapsIcons_" + (int)icon[0] + "_Door", IconColumns);
                foreach (string column in new[] { "X0", "Y0", "X1", "Y1" })
                {
                    table.Columns.Add(column, typeof(double));
                }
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

        private static MapsClientHelper Helper()
        {
            return new MapsClientHelper(new Log(), new Settings());
        }

        private static int[] Overlapping(DataSet map, int threshold)
        {
            IList<int> ids = Helper().DoesMapContainOverlappingIcons(map, threshold, threshold);
            return ids == null ? new int[0] : ids.OrderBy(i => i).ToArray();
        }

        [Fact]
        public void IconsWithinTheThresholdAreComparedPointByPointSoTouchingEdgesOverlap()
        {
            // 30 x 30 of icons: within a threshold of 100, the icons' whole-number points are compared.
            DataSet map = MapDataSet(
                new double[] { 1, 0, 0, 10, 10 },
                new double[] { 2, 10, 10, 20, 20 },   // shares the corner point (10, 10) with 1
                new double[] { 3, 22, 22, 30, 30 });  // apart

            Assert.Equal(new[] { 1, 2 }, Overlapping(map, 100));
            Assert.Empty(Overlapping(MapDataSet(new double[] { 1, 0, 0, 10, 10 }, new double[] { 3, 22, 22, 30, 30 }), 100));
        }

        [Fact]
        public void AnIconWithoutAReferenceTypeIsReadWithTheMap()
        {
            // the icon table's reference type column may be empty (database null)
            DataSet map = MapDataSet(new double[] { 1, 0, 0, 10, 10 });
            map.Tables["MapsIcons_1_Door"].Rows[0]["ReferenceObjectType"] = DBNull.Value;

            Assert.True(Helper().DoesMapContainIcons(map));
        }

        [Fact]
        public void IconsBeyondTheThresholdAreComparedByStrictCornersInTheMapsAxisDirection()
        {
            // Same icons and an area over the threshold: a corner must lie strictly inside another icon.
            DataSet touching = MapDataSet(new double[] { 1, 0, 0, 10, 10 }, new double[] { 2, 10, 10, 20, 20 }, new double[] { 3, 22, 22, 30, 30 });
            Assert.Empty(Overlapping(touching, 5));

            DataSet inside = MapDataSet(new double[] { 1, 0, 0, 10, 10 }, new double[] { 2, 5, 5, 20, 20 }, new double[] { 3, 22, 22, 30, 30 });
            Assert.Equal(new[] { 1, 2 }, Overlapping(inside, 5));

            // Y running downwards (each icon's Y0 above its Y1): icon 2's top corner lies inside icon 1.
            DataSet yDown = MapDataSet(new double[] { 1, 0, 100, 10, 90 }, new double[] { 2, 5, 95, 20, 80 }, new double[] { 3, 40, 50, 50, 40 });
            Assert.Equal(new[] { 1, 2 }, Overlapping(yDown, 5));
        }
    }
}
