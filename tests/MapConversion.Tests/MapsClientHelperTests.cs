/*
 * Tests MapsClientHelper's pre-conversion checks on DataSets shaped like a legacy map: one
 * "Maps_1_Floor" table with a single row, plus one "MapsIcons_<id>_Door" table per icon holding
 * its corner coordinates. Overlapping passes one threshold for both axes and sorts the returned
 * ids, so the assertions do not depend on the order of the result. The permission test first swaps
 * MapSession into TypeManager under the server session's name. It then calls the private
 * CreateUnifiedMapPermissionSpecifiers through reflection, so MapSession.Register must run before
 * that call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using CrossfireClient;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using UtilityLibrary;
using Xunit;

namespace MapConversion.Tests
{
    /// <summary>
    /// 031 MapsClientHelper: the checks the conversion wizard runs on a legacy map's DataSet (the
    /// shape GetMap builds: a "Maps_..." table, "MapsIcons_..." tables) before converting it, and
    /// the map permissions the conversion copies to the unified map.
    /// </summary>
    public class MapsClientHelperTests
    {
        private class Settings : IAppSettingsService
        {
            public FileInfo ApplicationLocation { get; set; }
            public IDictionary<string, string> AppSettings { get; set; } = new Dictionary<string, string> { { "DiagnosticsMode", "false" } };
        }

        /// <summary>
        /// Logging stub: every call does nothing and WriteLine reports success, so the helper can
        /// log without a file.
        /// </summary>
        private class Log : ILoggingService
        {
            public string DefaultLoggingServiceLogFileName { get; set; }
            public void RemoveLog(string logFileName) { }
            public void AddLog(string logFileName) { }
            public bool WriteLine(string message) { return true; }
            public void Cleanup() { }
        }

        /// <summary>
        /// The other columns a map table carries besides ObjectID; the helpers below add them typed
        /// as object and never fill them.
        /// </summary>
        private static readonly string[] MapColumns = { "Name", "GUID", "Description", "Layers", "ScalingX", "ScalingY", "ScalingZ", "PanX", "PanY",
            "TranslationX", "TranslationY", "TranslationZ", "CameraTheta", "CameraPhi", "CameraDistance", "BackgroundColor", "CameraPerspective", "MapsVectorID" };

        /// <summary>
        /// The other icon table columns; the coordinates and the reference type are added
        /// separately with real types because the tests set them.
        /// </summary>
        private static readonly string[] IconColumns = { "Name", "Description", "VectorData", "DisplayPropertyID", "ExecutePropertyID", "Layer", "HideWhenInactive",
            "UseFadeBlink", "BlinkMilliseconds", "ToolTip", "Z0", "Z1", "ReferenceObjectID", "ExecuteProperty", "DisplayProperty", "ShowContextMenu" };

        /// <summary>
        /// Builds a table with an int ObjectID followed by each named column as object, so new rows
        /// leave those columns DBNull.
        /// </summary>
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
            // The row is added empty and then given ObjectID 1, matching the 1 in the table name.
            map.Rows.Add(map.NewRow());
            map.Rows[0]["ObjectID"] = 1;
            dataSet.Tables.Add(map);
            foreach (double[] icon in icons)
            {
                // The id arrives as a double and is cast for the name, for example 2.0 gives
                // "MapsIcons_2_Door".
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
                // The Door type name matches the "_Door" suffix in the table name.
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
            // A null result is turned into an empty array so Assert.Empty and Assert.Equal work on
            // every outcome.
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

            // Icon 2 spans 10 to 20 and icon 3 starts at 22, so only icons 1 and 2 share a point,
            // namely (10, 10).
            Assert.Equal(new[] { 1, 2 }, Overlapping(map, 100));
            // With icon 2 gone, icon 1 ends at 10 and icon 3 starts at 22, so no pair shares a
            // point.
            Assert.Empty(Overlapping(MapDataSet(new double[] { 1, 0, 0, 10, 10 }, new double[] { 3, 22, 22, 30, 30 }), 100));
        }

        [Fact]
        public void AnIconWithoutAReferenceTypeIsReadWithTheMap()
        {
            // the icon table's reference type column may be empty (database null)
            DataSet map = MapDataSet(new double[] { 1, 0, 0, 10, 10 });
            // Makes the reference type DBNull, as a database row without a reference type would
            // hold.
            map.Tables["MapsIcons_1_Door"].Rows[0]["ReferenceObjectType"] = DBNull.Value;

            Assert.True(Helper().DoesMapContainIcons(map));
        }

        [Fact]
        public void IconsBeyondTheThresholdAreComparedByStrictCornersInTheMapsAxisDirection()
        {
            // Same icons and an area over the threshold: a corner must lie strictly inside another icon.
            DataSet touching = MapDataSet(new double[] { 1, 0, 0, 10, 10 }, new double[] { 2, 10, 10, 20, 20 }, new double[] { 3, 22, 22, 30, 30 });
            // With threshold 5 the area is over the threshold; icons 1 and 2 only meet at (10,
            // 10), which is not strictly inside either, so none are reported.
            Assert.Empty(Overlapping(touching, 5));

            DataSet inside = MapDataSet(new double[] { 1, 0, 0, 10, 10 }, new double[] { 2, 5, 5, 20, 20 }, new double[] { 3, 22, 22, 30, 30 });
            // Icon 2's corner (5, 5) lies strictly between 0 and 10 on both axes of icon 1.
            Assert.Equal(new[] { 1, 2 }, Overlapping(inside, 5));

            // Y running downwards (each icon's Y0 above its Y1): icon 2's top corner lies inside icon 1.
            DataSet yDown = MapDataSet(new double[] { 1, 0, 100, 10, 90 }, new double[] { 2, 5, 95, 20, 80 }, new double[] { 3, 40, 50, 50, 40 });
            // Icon 2's corner (5, 95) lies between X 0 and 10 and between Y 90 and 100, so it is
            // inside icon 1 even though Y0 is greater than Y1.
            Assert.Equal(new[] { 1, 2 }, Overlapping(yDown, 5));
        }

        [Fact]
        public void APermissionExceptionForAnotherMapIsNotCopiedToThisMapsUnifiedMap()
        {
            // converting legacy map 10, whose privilege 5001 holds an exception for legacy map 11 only
            MapSession.Register();
            // The last slot receives the method's output list; Invoke copies by-reference
            // arguments back into this array, which is read afterwards.
            object[] args = { 10, 20, Guid.NewGuid(), null };
            typeof(MapsClientHelper).GetMethod("CreateUnifiedMapPermissionSpecifiers", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Helper(), args);

            // The only specifier served is an exception for map 11, so nothing is copied for map
            // 10.
            Assert.Empty((IList<Privilege>)args[3]);
        }
    }

    /// <summary>
    /// Test double of the server's in-process session, which ClientServerConnection's "Local" mode finds
    /// under the server's name (App.config gives it a base address): it lists one map permission
    /// specifier, an exception for legacy map 11; it finds no unified map specifiers, answers a privilege by its key and makes new objects.
    /// </summary>
    public class MapSession : IClientSession
    {
        /// <summary>
        /// Points the server session's type name in TypeManager's private type dictionary at
        /// MapSession, so a local connection builds this class instead.
        /// </summary>
        public static void Register()
        {
            var types = (Dictionary<string, Type>)typeof(TypeManager).GetField("_typesByName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(TypeManager.Instance);
            // Locks the dictionary itself while writing to it.
            lock (types)
            {
                // The indexer overwrites any earlier entry, so calling Register from more than one
                // test does no harm.
                types["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"] = typeof(MapSession);
            }
        }

        public ServerResult ServiceRequest(string serviceName, string request, object[] args)
        {
            // Answers only a collection search whose first criteria argument is the Maps type
            // name; any other search falls through to the null result at the end.
            if (request == "FindCollection" && args[0] is CollectionCriteria criteria && (string)criteria.Arguments[0] == typeof(Maps).FullName)
            {
                DataTable table = new DataTable("PermissionSpecifier");
                table.Columns.Add("ObjectID", typeof(int));
                table.Columns.Add("PersistentObjectType", typeof(string));
                table.Columns.Add("ParentPrivilegeObjectID", typeof(int));
                table.Columns.Add("ExceptionObjectID", typeof(int));
                // The primary key and AcceptChanges make the single row an unchanged, keyed
                // record: id 1, parent privilege 5001, exception for map 11.
                table.PrimaryKey = new[] { table.Columns["ObjectID"] };
                table.Rows.Add(1, typeof(Maps).FullName, 5001, 11);
                table.AcceptChanges();
                DataServiceCollection found = new DataServiceCollection(typeof(PermissionSpecifier));
                found.Criteria = new CollectionCriteria(typeof(PermissionSpecifier), null);
                // The collection's DataTable is set through reflection rather than by a plain
                // property assignment.
                typeof(DataServiceCollection).GetProperty("DataTable").SetValue(found, table, null);
                return new ServerResult(found);
            }
            if (request == "FindByPrimaryKey")
            {
                // Every key lookup returns privilege 5001, whatever key is asked for, which
                // matches the specifier's parent privilege.
                Privilege privilege = new Privilege();
                privilege["ObjectID"] = 5001;
                return new ServerResult(privilege);
            }
            if (request == "Create")
            {
                // Builds the type named in the first argument; passing true allows a non-public
                // constructor.
                return new ServerResult(Activator.CreateInstance(TypeManager.Instance[(string)args[0]], true));
            }
            // Any other request gets a null result.
            return new ServerResult((object)null);
        }

        public ServerResult Ping(ClientInfo clientInfo) { return new ServerResult((object)null); }
        public void UnregisterTypeLevelNotification(string eventArgsType, string[] typesToRemove) { }
        public void RegisterTypeLevelNotification(string[] typesRequested, string eventArgsType, NotificationReturn notificationReturnOptions, List<string[]> filterNotificationBy, bool overwriteExistingRegistration) { }
        /// <summary>
        /// Interop requests get the same answers as ServiceRequest.
        /// </summary>
        public ServerResult ServiceRequestInterop(string serviceName, string request, object[] args) { return ServiceRequest(serviceName, request, args); }
        public List<ClientInfo> GetClientsInfo() { return new List<ClientInfo>(); }
        public IWorkstation GetWorkstation() { return null; }
        public ServerResult NegotiateKeyExchange(System.Security.Cryptography.RSAParameters clientParams) { return new ServerResult((object)null); }
        public ServerResult ServiceRequestBasic(byte[] requestData, bool isInterop) { return new ServerResult((object)null); }
        public ServerResult ValidateUser(byte[] encryptedUserName, byte[] encryptedPassword) { return new ServerResult((object)null); }
        public ServerResult ValidateCustomUser(string usernameTag, byte[] encryptedPassword) { return new ServerResult((object)null); }
    }
}
