/*
 * Reads legacy map records into DataSets, rebuilds map objects from those DataSets for icon
 * checks, and turns a raster legacy map into a new unified map with one layer and its icons. It
 * then points every known reference to the legacy map at that unified map. Each DataSet holds one
 * table per object, named with a "Maps", "MapsIcons" or "MapsVector" prefix, and GetMapObject
 * matches tables by that prefix. The private linking steps share DataServiceLayerHelper's static
 * IsError state: each one logs problems, collects changed objects and returns !IsError.
 * GenerateUnifiedMapLinks adds the collected objects to the unified map's container, persists once
 * and throws on failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using UtilityLibrary;
using UtilityLibrary.Database;
using UtilityLibrary.GUI;
using UtilityLibrary.Xml;

namespace CrossfireClient
{
    /// <summary>
    /// MapsClientHelper Class
    /// </summary>
    public class MapsClientHelper : ClientHelper
    {
        /// <summary>
        /// Lower bound for ParentPrivilegeObjectID when collecting legacy map permission
        /// specifiers. A specifier whose parent privilege id is 4999 is skipped, and one with 5000
        /// is migrated.
        /// </summary>
        private const int MIN_NON_SYSTEM_ID = 5000;

        /// <summary>
        /// Set once in the constructor from the "DiagnosticsMode" application setting and not
        /// changed afterwards.
        /// </summary>
        private bool DiagnosticsMode { get; set; }

        /// <summary>
        /// Constructor for the MapsClientHelper class.
        /// </summary>
        public MapsClientHelper(ILoggingService loggingService, IAppSettingsService appSettings) : base(loggingService)
        {
            // Starts as false so that a missing or unparseable setting leaves diagnostics off.
            bool value = false;
            // Boolean.TryParse accepts only "true" or "false" (any case, surrounding whitespace
            // allowed). For null, "1", "yes" or any other text it returns false and sets value to
            // false, so no exception escapes the constructor.
            Boolean.TryParse(appSettings.AppSettings["DiagnosticsMode"], out value);
            DiagnosticsMode = value;
        }

        /// <summary>
        /// This method call will load and return all of the maps from the system.
        /// </summary>
        ///<param name="loadContainer">
        /// Flag <b>loadContainer</b>; the map icons are always loaded.
        /// </param>
        public IDictionary<int, DataSet> GetMaps(bool loadContainer)
        {
            // Stays null when the collection lookup fails, so callers must tell "no data" (null)
            // apart from an empty dictionary. On success the dictionary is keyed by each map's
            // ObjectID.
            IDictionary<int, DataSet> dataSetMaps = null;
            DataServiceCollection dsc = null;
            // Null filter and null arguments fetch every Maps object in one collection. Icon and
            // vector tables are then built per map inside the loop.
            if (DataServiceLayerHelper.FindCollection<Maps>(null, null, true, out dsc))
            {
                // The try/finally makes sure the collection is disposed even if building a table
                // or adding a duplicate key throws partway through.
                try
                {
                    // Fixup the dataset meta data based on the DataContract names.                       
                    dataSetMaps = new Dictionary<int, DataSet>();
                    // order the Maps by ObjectID                    
                    foreach (Maps map in dsc.OrderBy(dso => (dso.ObjectKey.Values)[0]))
                    {
                        // now add it as a data table to the dataset 
                        DataSet dataSetMap = new DataSet();
                        // The map's own row table is added first. GetMapObject relies on this
                        // order: its "Maps" prefix also matches icon and vector tables, and it
                        // stops at the first single-row match.
                        DataTable dt = map.ToDataTable();
                        // fix table name since reflection messes it up 
                        dt.TableName = string.Format("Maps_{0}_{1}", map.ObjectID, map.Name);
                        dataSetMap.Tables.Add(dt);
                        // load maps icons
                        foreach (MapsIcons mapIcon in map.Container)
                        {
                            // Each icon in the map's container gets its own one-row table, for
                            // example "MapsIcons_311_Door". GetMapObject later merges every
                            // "MapsIcons" table back into one icon list.
                            DataTable iconDt = mapIcon.ToDataTable();
                            iconDt.TableName = string.Format("MapsIcons_{0}_{1}", mapIcon.ObjectID, mapIcon.Name);
                            dataSetMap.Tables.Add(iconDt);
                        }
                        // now load the vector data 
                        MapsVector mapVector = null;
                        // The vector record is looked up by the map's MapsVectorID. If it is not
                        // found, the DataSet simply has no "MapsVector" table and GetMapObject
                        // leaves MapVector null.
                        if (DataServiceLayerHelper.FindObject<MapsVector>(map.MapsVectorID, false, true, out mapVector))
                        {
                            DataTable dtVector = mapVector.ToDataTable();
                            // fix table name since reflection messes it up
                            dtVector.TableName = string.Format("MapsVector_{0}_{1}", mapVector.ObjectID, mapVector.Name);
                            dataSetMap.Tables.Add(dtVector);
                        }
                                    
                        // Dictionary.Add throws ArgumentException if two maps have the same
                        // ObjectID. That exception leaves the method after the finally block has
                        // disposed the collection.
                        dataSetMaps.Add(map.ObjectID, dataSetMap);
                    }   
                }
                finally
                {
                    // Runs on every path once FindCollection succeeded, including when the loop
                    // throws.
                    if (dsc != null)
                    {
                        dsc.Dispose();
                    }
                }
            }
            return dataSetMaps;
        }

        /// <summary>
        /// This method call will load and return a specific map from the system.
        /// </summary>
        ///<param name="objectID">
        /// Param <b>objectID</b> is the object id of the map to load.
        /// </param>
        ///<param name="loadContainer">
        /// Flag <b>loadContainer</b> used to load the map icons.
        /// </param>
        public DataSet GetMap(int objectID, bool loadContainer)
        {
            // Null is returned when no map with objectID is found, so a caller cannot get a
            // DataSet without a map table.
            DataSet dataSetMap = null;
            
            Maps map = null;
            // loadContainer is passed to the lookup and also decides below whether icon tables are
            // added. With false, the DataSet holds only the map table and, if found, the vector
            // table.
            if (DataServiceLayerHelper.FindObject<Maps>(objectID, loadContainer, true, out map))
            {                
                try
                {
                    // Fixup the dataset meta data based on the DataContract names.                       
                    dataSetMap = new DataSet();
                    // now add it as a data table to the dataset                                 
                    DataTable dt = map.ToDataTable();
                    // fix table name since reflection messes it up 
                    dt.TableName = string.Format("Maps_{0}_{1}", map.ObjectID, map.Name);
                    // Added before any icon or vector table, so the map table comes first,
                    // matching GetMaps and the prefix scan in GetMapObject.
                    dataSetMap.Tables.Add(dt);
                    //  load maps icons
                    if (loadContainer)
                    {
                        // Each icon becomes one table named "MapsIcons_{ObjectID}_{Name}", the
                        // same shape GetMaps produces.
                        foreach (MapsIcons mapIcon in map.Container)
                        {
                            DataTable iconDt = mapIcon.ToDataTable();
                            iconDt.TableName = string.Format("MapsIcons_{0}_{1}", mapIcon.ObjectID, mapIcon.Name);
                            dataSetMap.Tables.Add(iconDt);
                        }
                    }

                    // now load the vector data
                    MapsVector mapVector = null;
                    // A missing vector record is not an error; the DataSet is returned without a
                    // vector table.
                    if (DataServiceLayerHelper.FindObject<MapsVector>(map.MapsVectorID, false, true, out mapVector))
                    {
                        DataTable dtVector = mapVector.ToDataTable();
                        // fix table name since reflection messes it up 
                        dtVector.TableName = string.Format("MapsVector_{0}_{1}", mapVector.ObjectID, mapVector.Name);
                        dataSetMap.Tables.Add(dtVector);
                    }                                          
                }
                finally
                {
                    // The map is disposed once its tables have been built, whether or not building
                    // them threw.
                    if (map != null)
                    {
                        map.Dispose();
                    }
                }
            }

            return dataSetMap;
        }

        /// <summary>
        /// Retrieves the Appserver name and online status
        /// </summary>
        public bool GetMapAppserverInformation(int mapPartitionID, out string sasName, out string sasStatus, out string partitionName)
        {
            // Starts as true. Only an exception in either lookup makes the method return false;
            // finding nothing is still a success.
            bool isSuccessfull = true;
            // All three outputs are set to empty strings before the try block. This lets the out
            // parameters be assigned on every path, and callers get "" rather than null for
            // anything not found.
            partitionName = string.Empty;
            sasStatus = string.Empty;
            sasName = string.Empty;
            try
            {
                // Finds the application server responsible for the partition. If none is found,
                // sasName and sasStatus stay empty and the method still returns true.
                CoreApplicationServer sas = ApplicationServerClient.Instance.FindResponsibleApplicationServer(mapPartitionID);
                if ((sas != null))
                {
                    sasStatus = sas.ClientServerConnectedStatus.ToString();
                    sasName = sas.Name;
                }

                // The partition is looked up on its own, independent of whether a server was
                // found. A partition that is missing or not a Partition leaves partitionName
                // empty.
                Partition partition = ClientServerConnection.Instance.FindObject(typeof(Partition), mapPartitionID) as Partition;
                if ((partition != null))
                {
                    partitionName = partition.Name;
                }
            }
            catch (Exception exception)
            {
                // Only the exception message is logged. Outputs filled before the throw keep their
                // values; for example, a throw during the partition lookup returns false with
                // sasName already set.
                LoggingService.WriteLine(String.Format("An error occurred while attempting to retrieve the Appserver name and status for partitionID={0} : Error={1}", mapPartitionID, exception.Message));
                isSuccessfull = false;
            }
            
            return isSuccessfull;
        }

        /// <summary>
        /// Retrieves the Unified Map object id given a legacy map guid
        /// </summary>
        public int GetUnifiedMapObjectIDFromGuid(Guid mapGuid)
        {
            // -1 is returned when no unified map has the given GUID.
            var objectID = -1;
            UnifiedMap unifiedMap = null;
            const string strSearchFilter = "GUID = ?";
            object[] searchArgs = { mapGuid };
            
            // The "?" placeholder is bound to mapGuid from searchArgs. The unified map is disposed
            // once its ObjectID has been read.
            if (DataServiceLayerHelper.FindObject<UnifiedMap>(strSearchFilter, searchArgs, true, true, out unifiedMap))
            {
                objectID = unifiedMap.ObjectID;
                unifiedMap.Dispose();
            }

            return objectID;
        }

        /// <summary>
        /// Checks each map icon to see if it overlaps onto an adjacent map icon
        /// </summary>
        public IList<int> DoesMapContainOverlappingIcons(DataSet mapDs, int iconAreaHeightThreshold, int iconAreaWidthThreshold)
        {
            // Stays null when the DataSet has no map, has no icons, or the matrix returns no
            // result. Callers must check for null, not for an empty list.
            IList<int> reasonCode = null;

            // The map and icons are rebuilt from the DataSet tables rather than loaded from the
            // server, so the check only sees what the DataSet holds.
            var mapInfo = GetMapObject(mapDs);

            if ((mapInfo != null) && (mapInfo.Map != null) && (mapInfo.MapIcons != null))
            {
                MapMatrix mapMatrix = null;
                // The ObjectID comes from the Tag dictionary that GetMapObject fills; the rebuilt
                // Maps object does not carry it as a property. It is read here so the error
                // message below can name the map.
                int mapID = (int)mapInfo.Map.Tag["ObjectID"];

                // Repeats the null check and adds Count > 0. A map with zero icons skips the
                // matrix and returns null.
                if (mapInfo.MapIcons != null && mapInfo.MapIcons.Count > 0)
                {
                    try
                    {
                        // The two thresholds are passed through to MapMatrix unchanged; this
                        // method applies no limits to them itself.
                        mapMatrix = new MapMatrix(mapInfo.Map, mapInfo.MapIcons, iconAreaHeightThreshold, iconAreaWidthThreshold);
                        var mixedIcons = mapMatrix.CalculateIfOverlappingIcons();

                        if (mixedIcons != null)
                        {
                            // Only the dictionary's values are returned, in the dictionary's
                            // enumeration order; its keys are dropped.
                            reasonCode = mixedIcons.Values.ToList();
                        }
                    }
                    catch(Exception exception)
                    {
                        // Any failure is rethrown as a plain Exception with the map's name and id.
                        // Only the inner message is kept, not the inner exception or its stack
                        // trace.
                        throw new Exception(string.Format("DoesMapContainOverlappingIcons: An error occured while processing map with Name={0}, objectID={1} : Error={2}", mapInfo.Map.Name, mapID, exception.Message));
                    }
                    finally
                    {
                        if (mapMatrix != null)
                        {
                            // CleanupMatrixes runs on both success and failure, once a MapMatrix
                            // has been built.
                            mapMatrix.CleanupMatrixes();
                        }
                    }
                }
            }

            return reasonCode;
        }

        /// <summary>
        /// Checks to see if the map contains any icons
        /// </summary>
        public bool DoesMapContainIcons(DataSet mapDs)
        {
            var doesContainIcons = false;
            var mapInfo = GetMapObject(mapDs);
            
            // True only when GetMapObject found a "MapsIcons" table with at least one row.
            // MapIcons stays null when there are no icon rows, so the null check covers that case.
            if ((mapInfo != null) && (mapInfo.MapIcons != null) && (mapInfo.MapIcons.Count > 0))
            {
                doesContainIcons = true;
            }

            return doesContainIcons;
        }

        /// <summary>
        /// Checks to see if the map exist on the server
        /// </summary>
        public bool DoesMapExistOnServer(int mapObjectID, Guid mapGuid)
        {
            Maps map;
            // Both the ObjectID and the GUID must match. A server map with the same id but a
            // different GUID counts as absent.
            const string strSearchFilter = "ObjectID = ? and GUID = ?";
            object[] searchArgs = { mapObjectID, mapGuid };
            // The type argument is inferred from the out parameter, so this searches Maps objects.
            // The found map is disposed at once because only its existence matters.
            var mapExistsOnServer = DataServiceLayerHelper.FindObject(strSearchFilter, searchArgs, true, true, out map);
            
            if (mapExistsOnServer)
            {
                map.Dispose();
            }

            return mapExistsOnServer;
        }        

        /// <summary>
        /// Retrieves a collection of map icon ids
        /// </summary>
        /// <param name="mapDs"></param>
        /// <returns></returns>
        public IList<int> GetMapsIconsObjectIDs(DataSet mapDs)
        {
            // Always returns a list, empty when the DataSet has no icon rows, so callers can
            // iterate without a null check.
            IList<int> mapsIconObjectIDs = new List<int>();
            var mapInfo = GetMapObject(mapDs);

            if ((mapInfo != null) && (mapInfo.MapIcons != null) && (mapInfo.MapIcons.Count > 0))
            {
                foreach (MapsIcons icon in mapInfo.MapIcons)
                {
                    // Ids come from the Tag dictionary that GetMapObject fills. They are returned
                    // in table order, then row order.
                    var id = (int)icon.Tag["ObjectID"];
                    mapsIconObjectIDs.Add(id);
                }
            }

            return mapsIconObjectIDs;
        }

        /// <summary>
        /// Converts a "this server" map [raster image] to a "unified map"
        /// </summary>
        public void ConvertThisServerMapToUnifiedMap(Map map, int mapWithIconsWidth, int mapWithIconsHeight, IList<MapIconCoordinates> mapIconCoordinates)
        {
            // Each step below runs only while success is still true. Any false result skips the
            // rest and ends in the exception at the bottom, built from the helper's trace or error
            // message.
            UnifiedMapLayer unifiedMapLayer = null;
            UnifiedMap unifiedMap = null;
            Maps legacyMap = null;            
            // The legacy Maps object is loaded with its container (true), because its icons drive
            // the icon loop below. Failure here skips every other step.
            bool success = DataServiceLayerHelper.FindObject(map.ObjectID, true, true, out legacyMap);
                        
            if (success)
            {
                // CreateObject only makes a new unified map object; the single PersistObject call
                // further down is where this method saves it.
                success = DataServiceLayerHelper.CreateObject(out unifiedMap);

                if (success)
                {
                    var myFileInfo = new FileInfo(map.MapWithIconsFileName);
                    // The whole image file is read into RasterImage. File.ReadAllBytes throws if
                    // the file is missing or unreadable, and the exception leaves the method
                    // before anything is persisted here.
                    unifiedMap.RasterImage = File.ReadAllBytes(map.MapWithIconsFileName);
                    unifiedMap.FileName = map.MapWithIconsFileName;
                    unifiedMap.Name = map.Name;
                    unifiedMap.Protected = false;
                    // A new GUID is made on every call, so converting the same map twice produces
                    // two unified maps with different GUIDs.
                    unifiedMap.GUID = Guid.NewGuid();
                    // Template and PartitionID come from the server copy of the legacy map, not
                    // from the Map passed in. Width and height are the caller's converted image
                    // size.
                    unifiedMap.Template = legacyMap.Template;
                    unifiedMap.ConvertedWidth = mapWithIconsWidth;
                    unifiedMap.ConvertedHeight = mapWithIconsHeight;
                    unifiedMap.PartitionID = legacyMap.PartitionID;                    
                }

                if (success)
                {
                    success = DataServiceLayerHelper.CreateObject(out unifiedMapLayer);

                    if (success)
                    {
                        // Each converted map gets exactly one layer, named "Layer0".
                        unifiedMapLayer.Name = "Layer0";
                        unifiedMapLayer.GUID = Guid.NewGuid();
                        unifiedMapLayer.Protected = false;
                        unifiedMapLayer.PartitionID = legacyMap.PartitionID;
                        unifiedMapLayer.Enabled = true;
                        unifiedMapLayer.Template = false;
                        unifiedMapLayer.Displayed = true;
                        // The layer is tied to its map both by UnifiedMapGUID and by being placed
                        // in the map's container.
                        unifiedMapLayer.UnifiedMapGUID = unifiedMap.GUID;
                        unifiedMap.Container.Add(unifiedMapLayer);
                    }
                }

                if (success)
                {
                    // loop for each icon, and update their coordinates based on the new map size
                    foreach (MapsIcons mapsIcon in legacyMap.Container)
                    {
                        MapIcon mapIcon = map.Icons.Where(i => i.ObjectID == mapsIcon.ObjectID).FirstOrDefault();

                        if (mapIcon == null)
                        {
                            // Throwing here, or for a missing coordinate below, happens before
                            // PersistObject. The half-built unified map is therefore not saved by
                            // this method.
                            throw new Exception(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: Map={0} has a missing 'MapIcon' for map icon with objectKey={1}", map, mapsIcon.ObjectKey));
                        }

                        IDataServiceObject referencedItem = null;
                        // An icon with no reference key is still converted. It just gets no
                        // TargetGUID and no target type.
                        if (mapsIcon.ReferenceObjectKey == null)
                        {
                            LoggingService.WriteLine(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: Map={0} contains a Map Icon that has a 'ReferenceObjectKey that is 'NULL' for MapIcon={1} that doesn't exist.", map, mapsIcon));
                        }
                        else
                        {
                            // A reference that cannot be found is only logged. The icon is still
                            // converted, but without TargetGUID.
                            referencedItem = DataServiceLayerHelper.FindObject(mapsIcon.ReferenceObjectKey, false, true);
                            if (referencedItem == null)
                            {
                                LoggingService.WriteLine(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: Map={0} contains a Map Icon that references and object with ObjectKey={1} for MapIcon={2} that doesn't exist.", map, mapsIcon.ReferenceObjectKey, mapsIcon));
                            }

                            // The key's ClassType, when present, replaces ReferenceObjectType on
                            // the legacy icon. The type names written below therefore follow the
                            // key.
                            if (mapsIcon.ReferenceObjectKey.ClassType != null)
                            {
                                mapsIcon.ReferenceObjectType = mapsIcon.ReferenceObjectKey.ClassType;
                            }

                            if (mapsIcon.ReferenceObjectType == null)
                            {
                                LoggingService.WriteLine(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: Map={0} contains a Map Icon that contains 'ReferenceObjectType' that is 'NULL' with ObjectKey={1} for MapIcon={2} that doesn't exist.", map, mapsIcon.ReferenceObjectKey, mapsIcon));
                            }
                        }

                        UnifiedMapsIcons unifiedMapsIcons;
                        // Failing to create an icon object stops the loop. success stays false, so
                        // the persist step is skipped and the method throws at the end.
                        success = DataServiceLayerHelper.CreateObject(out unifiedMapsIcons);

                        if (!success)
                        {
                            break;
                        }

                        // Coordinates are matched on MapsIconsObjectID against the legacy icon's
                        // ObjectID. If no entry matches, the else branch throws.
                        MapIconCoordinates mapIconCoord = mapIconCoordinates.Where(m => m.MapsIconsObjectID == mapsIcon.ObjectID).FirstOrDefault();                     
                        if (mapIconCoord != null)
                        {
                            unifiedMapsIcons.Name = mapsIcon.Name;
                            unifiedMapsIcons.GUID = Guid.NewGuid();
                            unifiedMapsIcons.Description = mapsIcon.Description;
                            unifiedMapsIcons.Protected = false;
                            unifiedMapsIcons.PartitionID = unifiedMap.PartitionID;                            
                            unifiedMapsIcons.Enabled = true;
                            unifiedMapsIcons.Template = mapsIcon.Template;
                            // Every converted icon gets zoom 1, opacity 100 and an 80 by 80 size.
                            // Only position and scale come from the caller's coordinates.
                            unifiedMapsIcons.ZoomFactor = 1d;
                            unifiedMapsIcons.Opacity = 100d;
                            unifiedMapsIcons.ScaleX = mapIconCoord.LogicalUnitsIconScaleX;
                            unifiedMapsIcons.ScaleY = mapIconCoord.LogicalUnitsIconScaleY;
                            unifiedMapsIcons.X = mapIconCoord.LogicalUnitsX;
                            unifiedMapsIcons.Y = mapIconCoord.LogicalUnitsY;
                            unifiedMapsIcons.Width = 80d;
                            unifiedMapsIcons.Height = 80d;
                            // The legacy ExecuteProperty and DisplayProperty strings are carried
                            // over into the click-action verb and image-state fields.
                            unifiedMapsIcons.LeftClickActionDenyVerb = mapIcon.ExecuteProperty;
                            unifiedMapsIcons.IconImageStates = mapIcon.DisplayProperty;
                            if (referencedItem != null)
                            {
                                // TargetGUID is read from the referenced object's "GUID" property.
                                unifiedMapsIcons.TargetGUID = (Guid)referencedItem.Property["GUID"];
                            }
                            if (mapsIcon.ReferenceObjectType != null)
                            {
                                // The same full type name is written to both RenderTargetType and
                                // TargetType.
                                unifiedMapsIcons.RenderTargetType = mapsIcon.ReferenceObjectType.FullName;
                                unifiedMapsIcons.TargetType = unifiedMapsIcons.RenderTargetType;
                            }
                            unifiedMapsIcons.UnifiedMapLayerGUID = unifiedMapLayer.GUID;
                            unifiedMapsIcons.ShowDynamicText = false;
                            unifiedMapsIcons.ShowShadow = false;
                            unifiedMapsIcons.DynamicTextIncludeJournal = false;

                            // Icons are placed in the layer's container, not the map's. The map
                            // holds the layer, and the layer holds the icons.
                            unifiedMapLayer.Container.Add(unifiedMapsIcons);

                            // Format item {0} is Environment.NewLine and is used twice between
                            // each field, so each field is followed by a blank line in the log.
                            LoggingService.WriteLine(String.Format("UnifiedMapsIcons: Map Name={1}{0}{0}Map Icon Name={2}{0}{0}Map Icon Coordinates={3}{0}{0}", Environment.NewLine,
                                                                    map.Name, mapsIcon.Name, mapIconCoord));
                        }
                        else
                        {
                            throw new Exception(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: Map={0} has a missing 'MapIconCoordinate' for map icon with objectKey={1}", map, mapsIcon.ObjectKey));
                        }
                    }
                }

                if (success)
                {
                    // The only save in this method, reached only after every icon was built. This
                    // means an icon failure leaves nothing persisted here.
                    success = DataServiceLayerHelper.PersistObject(unifiedMap);

                    if (success)
                    {
                        // The new GUID and ObjectID are recorded on the caller's Map only after a
                        // successful persist, so ConvertedObjectID is the saved object's id.
                        map.ConvertedGuid = unifiedMap.GUID;
                        map.ConvertedObjectID = unifiedMap.ObjectID;
                    }
                }
            }

            if (!success)
            {
                // When the helper has a trace message, it is reported as the missing object;
                // otherwise the helper's ErrorMessage is used. Both paths throw.
                if (DataServiceLayerHelper.IsTraceMessage)
                {
                    throw new Exception(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: The following object couldn't be found={0} while processing Map={1}", DataServiceLayerHelper.TraceMessage, map));
                }

                throw new Exception(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: The following error occurred={0} while processing Map={1}", DataServiceLayerHelper.ErrorMessage, map));
            }
        }

        /// <summary>
        /// Converts an exported map from an external server [raster image] to a "unified map"
        /// </summary>
        public void ConvertExportedExternalServerCCureMaps(Map map, int mapWithIconsWidth, int mapWithIconsHeight, IList<MapIconCoordinates> mapIconCoordinates)
        {
            UnifiedMapLayer unifiedMapLayer = null;
            UnifiedMap unifiedMap = null;            
            // The current operator is read once. It supplies the map's partition and is the target
            // of every icon created below.
            IOperator currentOperator = LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator();
            // Unlike ConvertThisServerMapToUnifiedMap, no legacy map is loaded from the server.
            // Everything comes from the in-memory Map and the current operator.
            var success = DataServiceLayerHelper.CreateObject(out unifiedMap);

            if (success)
            {
                var myFileInfo = new FileInfo(map.MapWithIconsFileName);
                // The whole image file is read into memory. A missing or unreadable file throws
                // before anything is persisted by this method.
                unifiedMap.RasterImage = File.ReadAllBytes(map.MapWithIconsFileName);
                unifiedMap.FileName = map.MapWithIconsFileName;
                unifiedMap.Name = map.Name;
                unifiedMap.Protected = false;
                unifiedMap.GUID = Guid.NewGuid();
                // Template is always false here, instead of being copied from a legacy record.
                unifiedMap.Template = false;
                unifiedMap.ConvertedWidth = mapWithIconsWidth;
                unifiedMap.ConvertedHeight = mapWithIconsHeight;

                // find the first Operator partition that isn't a system default partition to use with this map
                foreach (IDataServiceObject ope in currentOperator.OperatorPartitions)
                {
                    // Takes the first key value of the first non-global partition. For partitions
                    // [global, 7, 9], PartitionID becomes 7. If every partition is global,
                    // PartitionID keeps whatever CreateObject gave it.
                    if (ope.IsGlobal() == false)
                    {
                        unifiedMap.PartitionID = (int)ope.ObjectKey.Values[0];
                        break;
                    }
                }
            }

            if (success)
            {
                success = DataServiceLayerHelper.CreateObject(out unifiedMapLayer);

                if (success)
                {
                    unifiedMapLayer.Name = "Layer0";
                    unifiedMapLayer.GUID = Guid.NewGuid();
                    unifiedMapLayer.Protected = false;
                    // The layer takes the operator's own PartitionID, which can differ from the
                    // partition chosen for the map above.
                    unifiedMapLayer.PartitionID = currentOperator.PartitionID;
                    unifiedMapLayer.Enabled = true;
                    unifiedMapLayer.Template = false;
                    unifiedMapLayer.Displayed = true;
                    unifiedMapLayer.UnifiedMapGUID = unifiedMap.GUID;
                    unifiedMap.Container.Add(unifiedMapLayer);
                }
            }

            if (success)
            {
                // loop for each icon and build up a new unified icon object that targets the current operator
                foreach (MapIcon mapsIcon in map.Icons)
                {                    
                    MapIcon mapIcon = map.Icons.Where(i => i.ObjectID == mapsIcon.ObjectID).FirstOrDefault();

                    if (mapIcon == null)
                    {
                        throw new Exception(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: Map={0} has a missing 'MapIcon' for map icon with objectKey={1}", map, mapsIcon.ObjectID));
                    }                    

                    UnifiedMapsIcons unifiedMapsIcons;
                    // Failing to create an icon object stops the loop. success stays false, so the
                    // persist step is skipped and the method throws at the end.
                    success = DataServiceLayerHelper.CreateObject(out unifiedMapsIcons);

                    if (!success)
                    {
                        break;
                    }

                    // Coordinates are matched on MapsIconsObjectID against the icon's ObjectID. If
                    // no entry matches, the else branch throws.
                    MapIconCoordinates mapIconCoord = mapIconCoordinates.Where(m => m.MapsIconsObjectID == mapsIcon.ObjectID).FirstOrDefault();
                    if (mapIconCoord != null)
                    {
                        // The format puts "_" and an underscore before the name, so an icon named
                        // "Door" becomes "__Door".
                        unifiedMapsIcons.Name = String.Format("{0}_{1}", "_", mapsIcon.Name);
                        unifiedMapsIcons.GUID = Guid.NewGuid();
                        unifiedMapsIcons.Description = mapsIcon.Description;
                        unifiedMapsIcons.Protected = false;
                        unifiedMapsIcons.PartitionID = unifiedMap.PartitionID;
                        unifiedMapsIcons.Enabled = true;
                        unifiedMapsIcons.Template = false;
                        // As in the server-map conversion, zoom is 1, opacity 100 and size 80 by
                        // 80. Only position and scale come from the caller's coordinates.
                        unifiedMapsIcons.ZoomFactor = 1d;
                        unifiedMapsIcons.Opacity = 100d;
                        unifiedMapsIcons.ScaleX = mapIconCoord.LogicalUnitsIconScaleX;
                        unifiedMapsIcons.ScaleY = mapIconCoord.LogicalUnitsIconScaleY;
                        unifiedMapsIcons.X = mapIconCoord.LogicalUnitsX;
                        unifiedMapsIcons.Y = mapIconCoord.LogicalUnitsY;
                        unifiedMapsIcons.Width = 80d;
                        unifiedMapsIcons.Height = 80d;
                        unifiedMapsIcons.LeftClickActionDenyVerb = mapIcon.ExecuteProperty;
                        unifiedMapsIcons.IconImageStates = mapIcon.DisplayProperty;
                        // Every converted icon targets the current operator's GUID and class type.
                        // The icons do not point at the objects they referred to before.
                        unifiedMapsIcons.TargetGUID = currentOperator.GUID;
                        unifiedMapsIcons.RenderTargetType = currentOperator.ClassType.FullName;
                        unifiedMapsIcons.TargetType = currentOperator.ClassType.FullName;
                        unifiedMapsIcons.UnifiedMapLayerGUID = unifiedMapLayer.GUID;
                        unifiedMapsIcons.ShowDynamicText = false;
                        unifiedMapsIcons.ShowShadow = false;
                        unifiedMapsIcons.DynamicTextIncludeJournal = false;

                        unifiedMapLayer.Container.Add(unifiedMapsIcons);                        
                    }
                    else
                    {
                        throw new Exception(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: Map={0} has a missing 'MapIconCoordinate' for map icon with objectID={1}", map, mapsIcon.ObjectID));
                    }
                }
            }

            if (success)
            {
                // The single save for the new map, reached only if every icon was built. On
                // success, the caller's Map records the new GUID and ObjectID.
                success = DataServiceLayerHelper.PersistObject(unifiedMap);

                if (success)
                {
                    map.ConvertedGuid = unifiedMap.GUID;
                    map.ConvertedObjectID = unifiedMap.ObjectID;
                }
            }

            if (!success)
            {
                // When the helper has a trace message, it is reported as the missing object;
                // otherwise the helper's ErrorMessage is used. Both paths throw.
                if (DataServiceLayerHelper.IsTraceMessage)
                {
                    throw new Exception(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: The following object couldn't be found={0} while processing Map={1}", DataServiceLayerHelper.TraceMessage, map));
                }

                throw new Exception(String.Format("MapsClientHelper: ConvertMapToUnifiedMap: The following error occurred={0} while processing Map={1}", DataServiceLayerHelper.ErrorMessage, map));
            }
        }

        /// <summary>
        /// Update all of the references for a legacy map to a unified map
        /// </summary>
        public void GenerateUnifiedMapLinks(int mapObjectID, Guid mapGuid, string mapName, int unifiedMapObjectID, Guid unifiedMapGuid, string mapConversionDataLogFileName, IProgress progress)        
        {            
            // Matches the eight progress.Increment calls below: one after loading the map, one
            // after finding its layer, one after each of the five reference steps, and one after
            // the icon step.
            const int totalProgressSteps = 8;

            progress.Maximum = totalProgressSteps;
            UnifiedMap unifiedMap = null;

            // The unified map is loaded with its container so its layer can be found. If it is not
            // found and the helper reports no error, the method returns quietly without changing
            // anything.
            if (!DataServiceLayerHelper.FindObject(unifiedMapObjectID, true, true, out unifiedMap))
            {
                // something has gone horribly wrong
                if (DataServiceLayerHelper.IsError)
                {
                    throw new Exception(String.Format("GenerateUnifiedMapLinks : Unable to retrieve the unified map with object id = {0} due to the following Error={1}",
                         unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                }
            }
            else
            {
                // Sums the counts returned by each step, for logging only. The action item list
                // holds two entries per migrated item, so this is a rough count; the messages say
                // "at least".
                int totalUpdates = 0;
                progress.Increment();
                // Picks the first container entry that is a UnifiedMapLayer. A unified map with no
                // layer aborts the whole process with an exception.
                UnifiedMapLayer unifiedMapLayer = unifiedMap.Container.Select(unifiedMapContainer => new { unifiedMapContainer, mapLayer = (unifiedMapContainer as UnifiedMapLayer) })
                                                                       .Where(e => (e.mapLayer != null))
                                                                       .Select(e => e.unifiedMapContainer).FirstOrDefault() as UnifiedMapLayer;
                if (unifiedMapLayer == null)
                {
                    throw new Exception(String.Format("GenerateUnifiedMapLinks : Unable to retrieve the unified map layer with object id = {0}.  The process will abort.",                        
                         unifiedMapObjectID));
                }

                progress.Increment();                
                // Becomes true as soon as any step returns objects. Each later step only sets it
                // while it is still false, so once true it stays true.
                bool persistObject = false;

                // ==================================================================
                // update the PermissionSpecifier references
                // ==================================================================
                IList<Privilege> privilegesWithPermissionSpecifiers = null;
                // A failure in the permission step aborts everything. Nothing has been persisted
                // yet at this point.
                if (!CreateUnifiedMapPermissionSpecifiers(mapObjectID, unifiedMapObjectID, unifiedMapGuid, out privilegesWithPermissionSpecifiers))
                {
                    throw new Exception(String.Format("GenerateUnifiedMapLinks: An error occurred while fixing up PermissionSpecifier references for the Maps object with objectID={0} and UnifiedMap object with objectID={1}.",
                                                       mapObjectID, unifiedMapObjectID));                    
                }

                persistObject = (privilegesWithPermissionSpecifiers.Count > 0);

                // Changed privileges are added to the unified map's container. The single
                // PersistObject(unifiedMap) call below is the only save this method makes for
                // them.
                foreach (Privilege newPrivilege in privilegesWithPermissionSpecifiers)
                {
                    unifiedMap.Container.Add(newPrivilege);
                    LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks: Modifying Privilege with objectID={0} and name={1}.", newPrivilege.ObjectID, newPrivilege.Name));
                }

                totalUpdates += privilegesWithPermissionSpecifiers.Count;
                progress.Increment();

                // ==================================================================
                // update the Groups references                
                // ==================================================================
                IList<Group> fixedUpGroups = null;
                // Unlike the other steps, a group failure is only logged. The else branch is then
                // skipped, so groups built before the failure are not added or counted.
                if (!CreateUnifiedMapGroups(mapObjectID, unifiedMapObjectID, unifiedMapGuid, out fixedUpGroups))
                {
                    LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks: An error occurred while fixing up PermissionSpecifier references for the Maps object with objectID={0} and UnifiedMap object with objectID={1}.  The process will continue and the groups will have to be created manually.",
                                                       mapObjectID, unifiedMapObjectID));                    
                }
                else
                {
                    if (!persistObject)
                    {
                        persistObject = (fixedUpGroups.Count > 0);                        
                    }

                    foreach (Group newGroup in fixedUpGroups)
                    {
                        unifiedMap.Container.Add(newGroup);
                        LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks: Modifying Group with objectID={0} and name={1}.", newGroup.ObjectID, newGroup.Name));
                    }

                    totalUpdates += fixedUpGroups.Count;                            
                }
                progress.Increment();

                // ==================================================================
                // update the ActionItem references                
                // ==================================================================
                IList<IDataServiceObject> fixedUpActionItems = null;
                // A failure here aborts before anything is persisted. The returned list mixes
                // legacy action items and the source objects that now own their replacements.
                if (!MigrateMapsActionItemsToUnifiedActionItems(mapObjectID, unifiedMapObjectID, unifiedMapGuid, out fixedUpActionItems))
                {
                    throw new Exception(String.Format("GenerateUnifiedMapLinks: An error occurred while fixing up ActionItem references for the Maps object with objectID={0} and UnifiedMap object with objectID={1}.",
                                                       mapObjectID, unifiedMapObjectID));
                }

                if (!persistObject)
                {
                    persistObject = (fixedUpActionItems.Count > 0);
                }

                foreach (IDataServiceObject newAction in fixedUpActionItems)
                {
                    unifiedMap.Container.Add(newAction);                    
                    LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks: Modifying Privilege with objectID={0} and name={1}.", 
                                             newAction.ObjectKey, 
                                             newAction.Property.Contains("Name") ? newAction.Property["Name"] : String.Empty ));
                }

                totalUpdates += fixedUpActionItems.Count;            
                progress.Increment();

                // ==================================================================
                // Update/Replace AppLayout -> Viewers references
                // ==================================================================
                IList<ApplicationLayout> fixedUpAppLayouts = null;
                // A layout is added to the returned list once per viewer changed in it, so the
                // same layout can appear, and be counted, more than once.
                if (!MigrateMapsAppLayoutViewersToUnifiedMapAppLayoutViewers(mapObjectID, mapName, unifiedMapObjectID, unifiedMapGuid, out fixedUpAppLayouts))
                {
                    throw new Exception(String.Format("GenerateUnifiedMapLinks: An error occurred while fixing up ApplicationLayout references for the Maps object with objectID={0} and UnifiedMap object with objectID={1}.",
                                                       mapObjectID, unifiedMapObjectID));                                        
                }

                if (!persistObject)
                {
                    persistObject = (fixedUpAppLayouts.Count > 0);
                }

                foreach (ApplicationLayout newAppLayout in fixedUpAppLayouts)
                {
                    unifiedMap.Container.Add(newAppLayout);
                    LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks: Modifying ApplicationLayouts with objectID={0} and name={1}.", newAppLayout.ObjectID, newAppLayout.Name));
                }

                totalUpdates += fixedUpAppLayouts.Count;            
                progress.Increment();

                // ==================================================================
                // update the Event references
                // ==================================================================
                IList<XFEvent> fixedUpEvents = null;
                // The action item list is passed in so events already held there as action sources
                // are changed on that same instance, not on a second copy.
                if (!MigrateMapsEventsToUnifiedEvents(mapObjectID, unifiedMapObjectID, unifiedMapGuid, fixedUpActionItems, out fixedUpEvents))
                {
                    throw new Exception(String.Format("GenerateUnifiedMapLinks: An error occurred while fixing up Event references for the Maps object with objectID={0} and UnifiedMap object with objectID={1}.",
                                                       mapObjectID, unifiedMapObjectID));
                }

                if (!persistObject)
                {
                    persistObject = (fixedUpEvents.Count > 0);                    
                }

                foreach (XFEvent newEvent in fixedUpEvents)
                {
                    unifiedMap.Container.Add(newEvent);
                    LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks: Modifying Event with objectID={0} and name={1}.", newEvent.ObjectID, newEvent.Name));
                }

                totalUpdates += fixedUpEvents.Count;                            
                progress.Increment();

                // ==================================================================
                // update the icon references
                // ==================================================================
                IList<UnifiedMap> fixedUpUnifiedMapIcons = null;
                CCureMaps ccureMaps = null;
                try
                { 
                    // Any load or deserialize failure is rethrown with the file path. The original
                    // exception is not attached.
                    ccureMaps = XmlSerializerHelper.LoadSerializableObjectFromXmlFile<CCureMaps>(mapConversionDataLogFileName);
                }
                catch (Exception)
                {
                    throw new Exception(String.Format("GenerateUnifiedMapLinks: An error occurred while loading the 'MapConversionData.log' from the following location '{0}' while fixing up UnifiedMap Icon references for the Maps object with objectID={1} and UnifiedMap object with objectID={2}.",
                                                           mapConversionDataLogFileName, mapObjectID, unifiedMapObjectID));
                }

                // Also returns the parent unified maps of other maps whose icons pointed at the
                // legacy map. Those maps are added to this map's container like the other changed
                // objects.
                if (!MigrateExistingIconMapsLinksToConvertedUnifiedMap(ccureMaps, mapObjectID, mapGuid, unifiedMapObjectID, unifiedMapLayer, out fixedUpUnifiedMapIcons))
                {
                    throw new Exception(String.Format("GenerateUnifiedMapLinks: An error occurred while fixing up UnifiedMap Icon references for the Maps object with objectID={0} and UnifiedMap object with objectID={1}.",
                                                       mapObjectID, unifiedMapObjectID));
                }

                if (!persistObject)
                {
                    persistObject = (fixedUpUnifiedMapIcons.Count > 0);
                }

                foreach (UnifiedMap newUnifiedIcon in fixedUpUnifiedMapIcons)
                {
                    unifiedMap.Container.Add(newUnifiedIcon);
                    LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks: Modifying UnifiedMap with objectID={0} and name={1}.", newUnifiedIcon.ObjectID, newUnifiedIcon.Name));
                }

                totalUpdates += fixedUpUnifiedMapIcons.Count;            
                progress.Increment();

                // The unified map is persisted only when at least one step produced changed
                // objects.
                if (persistObject)
                {
                    // A persist that returns false without setting IsError does not throw. The
                    // method then goes on to log and to update the legacy map.
                    if (!DataServiceLayerHelper.PersistObject(unifiedMap) && DataServiceLayerHelper.IsError)
                    {
                        throw new Exception(String.Format("GenerateUnifiedMapLinks : Unable to persist the changes for the unified map with object id = {0} due to the following Error={1}.  There were at least {2} changes that were made.",                         
                            unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage, totalUpdates));
                    }

                    // Logs every container object except the layer as now referring to the unified
                    // map. This includes the layer that was already there before the process
                    // started.
                    foreach (DataServiceObject dso in unifiedMap.Container)
                    {                            
                        if (!(dso is UnifiedMapLayer))
                        {
                            LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks : The following object: {0} referenced Legacy Map={1} and now references UnifiedMap={2}",
                                dso.ObjectKey, mapObjectID, unifiedMapObjectID));
                        }
                    }
                }

                // update and save the legacy map with the new unified map id
                Maps legacyMap;
                // The legacy map is reloaded without its container. It is updated whether or not
                // the unified map was persisted above.
                if (!DataServiceLayerHelper.FindObject<Maps>(mapObjectID, false, true, out legacyMap))
                {
                    // something has gone horribly wrong
                    if (DataServiceLayerHelper.IsError)
                    {
                        throw new Exception(String.Format("GenerateUnifiedMapLinks : Unable to Update the GUID with the legacy GUID for the unified map with object id = {0} due to the following Error={1}",
                             unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                    }
                }
                else
                {
                    // Links the legacy map to its unified map by ObjectID. A failed persist here
                    // throws only when the helper reports an error.
                    legacyMap.UnifiedMapID = unifiedMapObjectID;

                    if (!DataServiceLayerHelper.PersistObject(legacyMap))
                    {
                        // something has gone horribly wrong
                        if (DataServiceLayerHelper.IsError)
                        {
                            throw new Exception(String.Format("GenerateUnifiedMapLinks : Unable to persist the changes for the legacy map with object id = {0} while updating its 'IsConverted' field, due to the following Error={1}",
                                                                mapObjectID, DataServiceLayerHelper.ErrorMessage));
                        }
                    }
                    else
                    {
                        LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks : Successfully updated the references for the unified map with object id = {0} and Name={1}.  There were at least {2} reference(s) that needed to be updated.",                        
                            unifiedMapObjectID, unifiedMap.Name, totalUpdates));
                    }
                }

                // clear the MapID of the converted Events so that they only reference the unified map
                if (persistObject && (fixedUpEvents != null) && (fixedUpEvents.Count > 0))
                {
                    // Runs only after the unified map was persisted. Events whose MapID is already
                    // 0 or less are skipped, and a failed save is only logged.
                    foreach (XFEvent xFEvent in fixedUpEvents)
                    {
                        if (xFEvent.MapID <= 0)
                        {
                            continue;
                        }

                        xFEvent.MapID = 0;

                        if (!DataServiceLayerHelper.PersistObject(xFEvent) && DataServiceLayerHelper.IsError)
                        {
                            LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks : Unable to persist the changes for the Event with object id = {0} while updating its 'MapID' field to 0, due to the following Error={1}",
                                                                    xFEvent.ObjectID, DataServiceLayerHelper.ErrorMessage));
                        }
                    }
                }

                // clear the MapID of the Events that were picked up as action item sources
                if (fixedUpActionItems != null && fixedUpActionItems.Count > 0)
                {
                    // Events that appear as action sources are cleared here too, with their
                    // containers emptied before saving. An event already handled in the loop above
                    // now has MapID 0, so it is skipped.
                    for (int i = 0; i < fixedUpActionItems.Count; i++)
                    {
                        XFEvent actionEvent = fixedUpActionItems[i] as XFEvent;
                        if ((actionEvent == null) || (actionEvent.MapID <= 0))
                        {
                            continue;
                        }

                        actionEvent.MapID = 0;
                        actionEvent.Container.Clear();

                        if (!DataServiceLayerHelper.PersistObject(actionEvent) && DataServiceLayerHelper.IsError)
                        {
                            LoggingService.WriteLine(String.Format("GenerateUnifiedMapLinks : Unable to persist the changes for the Event with object id = {0} while updating its 'MapID' field to 0, due to the following Error={1}",
                                                                    actionEvent.ObjectID, DataServiceLayerHelper.ErrorMessage));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks to see if the server is the master, since we run the conversion on "this" server.  This is called by the wizard to allow the user to hit "Run", or an error, that
        /// this can only be ran on the master".
        /// </summary>
        public bool IsMasterServer 
        {
            get 
	        { 
		         // Both checks must hold; in a non-multi-server environment this returns false.
		         // Because && short-circuits, ApplicationServer is only read when the multi-server
		         // check passes.
		         return ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer;
	        }
        }

        /// <summary>
        /// This method call will read maps and icons in database 
        /// </summary>
        /// <param name="dataSetMaps"></param>
        /// <returns></returns>
        private MapsInfo GetMapObject(DataSet dataSetMaps)
        {
            // Always returns a MapsInfo, never null. Map, MapIcons and MapVector stay null when
            // their tables are missing or empty.
            var mapInfo = new MapsInfo();
                        
            try
            {                
                // store Maps 
                if (dataSetMaps != null)
                {
                    foreach (DataTable dt in dataSetMaps.Tables)
                    {
                        // The "Maps" prefix also matches "MapsIcons" and "MapsVector" tables. The
                        // single-row test and the break take the first matching table, which is
                        // the map table when GetMaps or GetMap built the DataSet.
                        if (dt.TableName.StartsWith("Maps"))
                        {
                            if ((dt != null) && (dt.Rows.Count == 1))
                            {
                                DataRow dataRow = dt.Rows[0];
                                var map = new Maps();
                                map.Tag = new Dictionary<string, object>();
                                // The ObjectID is kept in the Tag dictionary rather than a
                                // property. Callers read it back with Tag["ObjectID"].
                                map.Tag.Add("ObjectID", DataCleaner.CleanDSRowIntColumn(dataRow["ObjectID"]));
                                map.Name = DataCleaner.CleanDSRowStringColumn(dataRow["Name"]);
                                map.GUID = DataCleaner.CleanDSRowGUIDColumn(dataRow["GUID"]);
                                map.Description = DataCleaner.CleanDSRowStringColumn(dataRow["Description"]);
                                map.Layers = DataCleaner.CleanDSRowStringColumn(dataRow["Layers"]);
                                map.ScalingX = DataCleaner.CleanDSRowDoubleColumn(dataRow["ScalingX"]);
                                map.ScalingY = DataCleaner.CleanDSRowDoubleColumn(dataRow["ScalingY"]);
                                map.ScalingZ = DataCleaner.CleanDSRowDoubleColumn(dataRow["ScalingZ"]);
                                map.PanX = DataCleaner.CleanDSRowIntColumn(dataRow["PanX"]);
                                map.PanY = DataCleaner.CleanDSRowIntColumn(dataRow["PanY"]);
                                map.TranslationX = DataCleaner.CleanDSRowDoubleColumn(dataRow["TranslationX"]);
                                map.TranslationY = DataCleaner.CleanDSRowDoubleColumn(dataRow["TranslationY"]);
                                map.TranslationZ = DataCleaner.CleanDSRowDoubleColumn(dataRow["TranslationZ"]);
                                map.CameraTheta = DataCleaner.CleanDSRowDoubleColumn(dataRow["CameraTheta"]);
                                map.CameraPhi = DataCleaner.CleanDSRowDoubleColumn(dataRow["CameraPhi"]);
                                map.CameraDistance = DataCleaner.CleanDSRowDoubleColumn(dataRow["CameraDistance"]);
                                map.BackgroundColor = DataCleaner.CleanDSRowIntColumn(dataRow["BackgroundColor"]);
                                map.CameraPerspective = DataCleaner.CleanDSRowBoolColumn(dataRow["CameraPerspective"]);
                                map.MapsVectorID = DataCleaner.CleanDSRowIntColumn(dataRow["MapsVectorID"]);                            
                                mapInfo.Map = map;
                                break;
                            }
                        }
                    }
                }
                
                // store Icons
                if (dataSetMaps != null)
                {
                    // One list collects rows from every "MapsIcons" table, so a DataSet with three
                    // icon tables of one row each yields three icons.
                    IList<MapsIcons> mapIcons = new List<MapsIcons>();
                    foreach (DataTable dt in dataSetMaps.Tables)
                    {
                        if (dt.TableName.StartsWith("MapsIcons"))
                        {
                            if ((dt != null) && (dt.Rows.Count > 0))
                            {
                                foreach (DataRow dataRow in dt.Rows)
                                {
                                    var mapIcon = new MapsIcons();
                                    mapIcon.Tag = new Dictionary<string, object>();
                                    mapIcon.Tag.Add("ObjectID", DataCleaner.CleanDSRowIntColumn(dataRow["ObjectID"]));
                                    mapIcon.Name = DataCleaner.CleanDSRowStringColumn(dataRow["Name"]);
                                    mapIcon.Description = DataCleaner.CleanDSRowStringColumn(dataRow["Description"]);
                                    mapIcon.VectorData = DataCleaner.CleanDSRowByteArrayColumn(dataRow["VectorData"]);
                                    mapIcon.DisplayPropertyID = DataCleaner.CleanDSRowIntColumn(dataRow["DisplayPropertyID"]);
                                    mapIcon.ExecutePropertyID = DataCleaner.CleanDSRowIntColumn(dataRow["ExecutePropertyID"]);
                                    mapIcon.Layer = DataCleaner.CleanDSRowStringColumn(dataRow["Layer"]);
                                    mapIcon.HideWhenInactive = DataCleaner.CleanDSRowBoolColumn(dataRow["HideWhenInactive"]);
                                    mapIcon.UseFadeBlink = DataCleaner.CleanDSRowBoolColumn(dataRow["UseFadeBlink"]);
                                    mapIcon.BlinkMilliseconds = DataCleaner.CleanDSRowIntColumn(dataRow["BlinkMilliseconds"]);
                                    mapIcon.ToolTip = DataCleaner.CleanDSRowStringColumn(dataRow["ToolTip"]);
                                    mapIcon.X0 = DataCleaner.CleanDSRowDoubleColumn(dataRow["X0"]);
                                    mapIcon.Y0 = DataCleaner.CleanDSRowDoubleColumn(dataRow["Y0"]);
                                    mapIcon.Z0 = DataCleaner.CleanDSRowDoubleColumn(dataRow["Z0"]);
                                    mapIcon.X1 = DataCleaner.CleanDSRowDoubleColumn(dataRow["X1"]);
                                    mapIcon.Y1 = DataCleaner.CleanDSRowDoubleColumn(dataRow["Y1"]);
                                    mapIcon.Z1 = DataCleaner.CleanDSRowDoubleColumn(dataRow["Z1"]);
                                    // ReferenceObjectType is stored as the raw column string in
                                    // Tag, and only when the cleaned value is not null.
                                    if (DataCleaner.CleanDSRowStringColumn(dataRow["ReferenceObjectType"]) != null)
                                    {
                                        mapIcon.Tag.Add("ReferenceObjectType", (string)dataRow["ReferenceObjectType"]);
                                    }
                                    mapIcon.ReferenceObjectID = DataCleaner.CleanDSRowIntColumn(dataRow["ReferenceObjectID"]);
                                    mapIcon.ExecuteProperty = DataCleaner.CleanDSRowStringColumn(dataRow["ExecuteProperty"]);
                                    mapIcon.DisplayProperty = DataCleaner.CleanDSRowStringColumn(dataRow["DisplayProperty"]);
                                    mapIcon.ShowContextMenu = DataCleaner.CleanDSRowBoolColumn(dataRow["ShowContextMenu"]);
                                    mapIcons.Add(mapIcon);
                                }
                                // The same list instance is assigned after each table that has
                                // rows. MapIcons stays null if no icon table has any rows.
                                mapInfo.MapIcons = mapIcons;
                            }
                        }
                    }
                }

                // store map vector data
                if (dataSetMaps != null)
                {
                    foreach (DataTable dt in dataSetMaps.Tables)
                    {
                        if (dt.TableName.StartsWith("MapsVector"))
                        {
                            if ((dt != null) && (dt.Rows.Count > 0))
                            {
                                // Only the first row of the first "MapsVector" table with rows is
                                // used.
                                DataRow dataRow = dt.Rows[0];							
                                var mapVector = new MapsVector();
                                mapVector.Tag = new Dictionary<string, object>();
                                mapVector.Tag.Add("ObjectID", DataCleaner.CleanDSRowIntColumn(dataRow["ObjectID"]));
                                mapVector.Name = DataCleaner.CleanDSRowStringColumn(dataRow["Name"]);
                                mapVector.Description = DataCleaner.CleanDSRowStringColumn(dataRow["Description"]);
                                mapVector.VectorData = DataCleaner.CleanDSRowByteArrayColumn(dataRow["VectorData"]);
                                mapInfo.MapVector = mapVector;
                                break;
                            }
                        }
                    }      
                }
            }
            catch(Exception ex)
            {
                // Any parse or cast failure is rethrown as a plain Exception whose text holds the
                // inner message and stack trace.
                throw new Exception(String.Format("GetMapObject: The following error occurred while attempting to retrieve map and icon data from the database: {0} : StackTrace = {1}",
                    ex.Message, ex.StackTrace.ToString()));
            }

            return mapInfo;
        }

        /// <summary>
        /// Returns the PermissionSpecifiers that match the specified map object id and 
        /// update it to point to the new Unified Map object id
        /// </summary>
        /// <param name="mapObjectID"></param>
        /// <param name="unifiedMapObjectID"></param>
        /// <param name="unifiedMapGuid"></param>
        /// <param name="permissionSpecifierPrivileges"></param>
        /// <returns></returns>
        private bool CreateUnifiedMapPermissionSpecifiers(int mapObjectID, int unifiedMapObjectID, Guid unifiedMapGuid,                 
                                                          out IList<Privilege> permissionSpecifierPrivileges)
        {
            // The out list is created first, so callers get a list, possibly empty, even when the
            // method returns false.
            permissionSpecifierPrivileges = new List<Privilege>();

            // Find all non-system PermissionSpecifiers that were dropped into real (non-system default) partitions
            // These mean that they were explict assigned to a map object for ACL and should be grabbed for replication            
            DataServiceCollection mapPermissionSpecifiers = null;
            // Finds Maps-type specifiers with ParentPrivilegeObjectID >= 5000.
            var strSearchFilter = String.Format("PersistentObjectType = ? and ParentPrivilegeObjectID >= ?");

            object[] searchArgs = { typeof(Maps).FullName, MIN_NON_SYSTEM_ID};
            // A lookup that finds nothing and sets no error returns true with an empty list.
            if (!DataServiceLayerHelper.FindCollection<PermissionSpecifier>(strSearchFilter, searchArgs, true, out mapPermissionSpecifiers))
            {
                // something has gone horribly wrong
                if (DataServiceLayerHelper.IsError)
                {
                    LoggingService.WriteLine(String.Format("CreateUnifiedMapPermissionSpecifiers : Unable to determine whether PermissionSpecifiers exist for 'Maps' while processing the map with object id = {0} due to Error = {1}.",
                        mapObjectID, DataServiceLayerHelper.ErrorMessage));
                }
            }
            else
            {            
                foreach (PermissionSpecifier mapPermissionSpecifier in mapPermissionSpecifiers)
                {                    
                    bool isExceptionObject = false;
                    strSearchFilter = String.Empty;
                    searchArgs = null;

                    // An exception for another legacy map is migrated with that map.
                    if (mapPermissionSpecifier.IsExceptionObject && (mapPermissionSpecifier.ExceptionObjectID != mapObjectID))
                    {
                        continue;
                    }

                    // A specifier is an exception for this map only when its ExceptionObjectID is
                    // set (not int.MinValue) and equals the legacy map id. A specifier with no
                    // ExceptionObjectID is type-wide and looked up by privilege alone.
                    if ((mapPermissionSpecifier.ExceptionObjectID != int.MinValue) && (mapPermissionSpecifier.ExceptionObjectID == mapObjectID))
                    {
                        // Exception specifiers are searched by privilege, unified map id and
                        // unified map GUID, so only one already made for this very unified map
                        // counts as existing.
                        isExceptionObject = true;
                        searchArgs = new object[]{typeof(UnifiedMap).FullName, mapPermissionSpecifier.ParentPrivilegeObjectID, 
                                                      unifiedMapObjectID, unifiedMapGuid};
                        strSearchFilter = String.Format("PersistentObjectType = ? and ParentPrivilegeObjectID = ? and ExceptionObjectID = ? and ExceptionObjectGuid = ?");
                    }
                    else
                    {
                        searchArgs = new object[]{typeof(UnifiedMap).FullName, mapPermissionSpecifier.ParentPrivilegeObjectID};
                        strSearchFilter = String.Format("PersistentObjectType = ? and ParentPrivilegeObjectID = ?");
                    }

                    DataServiceCollection unifiedMapPermissionSpecifier = null;
                    bool isUnifiedMapPermissionSpecifierFound = DataServiceLayerHelper.FindCollection<PermissionSpecifier>(strSearchFilter, searchArgs, true,
                                                                                                                           out unifiedMapPermissionSpecifier);

                    // For an exception specifier, any match found above means one already exists.
                    bool doesPrivilegeContainUnifiedPermissionSpecifier = isUnifiedMapPermissionSpecifierFound && isExceptionObject;
                    
                    if (isUnifiedMapPermissionSpecifierFound && !doesPrivilegeContainUnifiedPermissionSpecifier)
                    {
                        // For a type-wide specifier, only found entries with ExceptionObjectID <=
                        // 0 count. int.MinValue qualifies as unset. For example, entries with ids
                        // 812 and int.MinValue count as existing because of the second.
                        var permSpec = unifiedMapPermissionSpecifier.Select(umps => new { umps, permSpec = (umps as PermissionSpecifier) })
                                                                           .Where(e => (e.permSpec.ExceptionObjectID <= 0))
                                                                           .Select(e => e.umps);

                        doesPrivilegeContainUnifiedPermissionSpecifier = ((permSpec != null) && (permSpec.Count() > 0));
                    }

                    if (doesPrivilegeContainUnifiedPermissionSpecifier)
                    {
                        if (isExceptionObject)
                        {
                            LoggingService.WriteLine(String.Format("CreateUnifiedMapPermissionSpecifiers : A permissionSpecifier exception already exists for the unified map with object id = {0} and Privilege with object id={1} and so one won't be created now.",                                 
                                unifiedMapObjectID, mapPermissionSpecifier.ParentPrivilegeObjectID));                         
                        }
                        else
                        {
                            LoggingService.WriteLine(String.Format("CreateUnifiedMapPermissionSpecifiers : A permissionSpecifier already exists for the unified map type and Privilege with object id={0} and so one won't be created now.",                                                         
                                mapPermissionSpecifier.ParentPrivilegeObjectID));                         
                        }
                    }
                    else
                    {
                        // something has gone horribly wrong
                        if (DataServiceLayerHelper.IsError)
                        {
                            if (isExceptionObject)
                            {
                                LoggingService.WriteLine(String.Format("CreateUnifiedMapPermissionSpecifiers : Unable to determine whether a PermissionSpecifier exists for the unified map with object id = {0} due to Error = {1}.",                                 
                                    unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));                         
                            }
                            else
                            {
                                LoggingService.WriteLine(String.Format("CreateUnifiedMapPermissionSpecifiers : Unable to determine whether a PermissionSpecifier exists for the unified map type due to Error = {0}.",                                                         
                                    DataServiceLayerHelper.ErrorMessage));                            
                            }   
                        }
                        else
                        {
                            // Privileges already collected are reused. Two specifiers under
                            // privilege 6001 fetch it once, and both new specifiers go into that
                            // one Privilege's container.
                            Privilege privilege = permissionSpecifierPrivileges.Where(p => (p.ObjectID == mapPermissionSpecifier.ParentPrivilegeObjectID)).FirstOrDefault();
                            if (privilege == null)
                            {
                                // need to pick up the privilege and migrate it into the UnifiedMap
                                if (!DataServiceLayerHelper.FindObject(mapPermissionSpecifier.ParentPrivilegeObjectID, false, true, out privilege))
                                {
                                    if (DataServiceLayerHelper.IsError)
                                    {
                                        LoggingService.WriteLine(String.Format("CreateUnifiedMapPermissionSpecifiers : Unable to retrieve the Privilege with ObjectID={0} for PermissionSpecifier with ObjectID={1} while processing the unified map with object id = {2} due to Error = {3}.",
                                                                    mapPermissionSpecifier.ParentPrivilegeObjectID, mapPermissionSpecifier.ObjectID, unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                                    }
                                }
                                else
                                {
                                    permissionSpecifierPrivileges.Add(privilege);
                                }
                            }
                                
                            // populate the new PermissionSpecifier with the appropriate data
                            if (privilege != null)                                                            
                            {
                                // create the new Permission Specifier object and stuff our values into it
                                PermissionSpecifier unifiedPermSpec = null;
                                // A create failure is logged. When it sets IsError, the add below
                                // is skipped and the loop ends through the following error check.
                                if (!DataServiceLayerHelper.CreateObject(out unifiedPermSpec))
                                {
                                    LoggingService.WriteLine(String.Format("CreateUnifiedMapPermissionSpecifiers : Unable to create a PermissionSpecifier the unified map with object id = {0} due to Error = {1}.  Is PermissionSpecifier an ExceptionObject={2}.",                        
                                        unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage, isExceptionObject));
                                }
                                if (!DataServiceLayerHelper.IsError)
                                {
                                    // The new specifier goes into the privilege's container, and
                                    // the privilege is in the returned list, so saving the unified
                                    // map's container carries it.
                                    privilege.Container.Add(PopulateUnifiedPermissionSpecifier(mapObjectID, unifiedMapObjectID, unifiedMapGuid, isExceptionObject, mapPermissionSpecifier, unifiedPermSpec));
                                }
                            }
                        }

                        // check for an error, since it will break out of the 
                        // loop to exit the method
                        if (DataServiceLayerHelper.IsError)
                        {
                            break;
                        }
                    }
                }
            }

            // False whenever the helper reports an error, including one that arose during the loop
            // and caused the break.
            return !DataServiceLayerHelper.IsError;
        }

        /// <summary>
        /// Copies every field of the legacy specifier, then overrides the class name, the
        /// persistent type and the parent privilege. Exception fields are replaced only for an
        /// exception specifier; otherwise they keep the copied legacy values.
        /// </summary>
        private static PermissionSpecifier PopulateUnifiedPermissionSpecifier(int mapObjectID, int unifiedObjectID, Guid unifiedGuid, bool isExceptionObject, 
                                                                              PermissionSpecifier mapPermissionSpecifier, PermissionSpecifier unifiedMapPermissionSpecifier)
        {
            mapPermissionSpecifier.CopyTo(unifiedMapPermissionSpecifier);
            unifiedMapPermissionSpecifier.FullyQualifiedClassName = typeof(UnifiedMapClientComponent).FullName;
            unifiedMapPermissionSpecifier.PersistentObjectType = typeof(UnifiedMap).FullName;
            unifiedMapPermissionSpecifier.ParentPrivilegeObjectID = mapPermissionSpecifier.ParentPrivilegeObjectID;

            if (isExceptionObject)
            {
                unifiedMapPermissionSpecifier.ExceptionObjectID = unifiedObjectID;
                unifiedMapPermissionSpecifier.ExceptionObjectGuid = unifiedGuid;
            }
            
            return unifiedMapPermissionSpecifier;
        }

        /// <summary>
        /// Scans a privilege's container for specifiers typed as UnifiedMap. For an exception, only
        /// one whose ExceptionObjectID equals unifiedObjectID counts; otherwise the first such
        /// specifier counts.
        /// </summary>
        private static bool DoesPrivilegeContainUnifiedPermissionSpecifier(int unifiedObjectID, bool isExceptionObject, Privilege mapPrivilege)
        {
            bool doesPrivilegeContainUnifiedPermissionSpecifier = false;
            foreach (IDataServiceObject permSpec in mapPrivilege.Container)
            {
                var umps = permSpec as PermissionSpecifier;
                if ((umps != null) && (umps.PersistentObjectType == typeof(UnifiedMap).FullName))
                {
                    if (isExceptionObject)
                    {
                        if (umps.ExceptionObjectID == unifiedObjectID)
                        {
                            doesPrivilegeContainUnifiedPermissionSpecifier = true;
                            break;
                        }
                    }
                    else
                    {
                        doesPrivilegeContainUnifiedPermissionSpecifier = true;
                        break;
                    }
                }
            }

            return doesPrivilegeContainUnifiedPermissionSpecifier;
        }

        /// <summary>
        /// Returns the Groups that match the specified map object id and 
        /// update it to point to the new Unified Map object id
        /// </summary>
        /// <param name="mapObjectID"></param>
        /// <param name="unifiedMapObjectID"></param>
        /// <param name="fixedUpGroups"></param>
        /// <returns></returns>
        private bool CreateUnifiedMapGroups(int mapObjectID, int unifiedMapObjectID, Guid unifiedMapGuid, out IList<Group> fixedUpGroups)
        {
            // The out list is created first, so it is never null, even when the method returns
            // false.
            fixedUpGroups = new List<Group>();

            // get all of the existing maps that reference the specified map object id
            DataServiceCollection groups = null;
            // Fetches every group of Maps type ordered by ObjectID; members are filtered below.
            object[] searchArgs = {typeof(Maps).FullName};
            string strSearchFilter = String.Format("GroupType = ?");
            string[] orderByClauses = {"ObjectID"};

            if (!DataServiceLayerHelper.FindCollection<Group>(strSearchFilter, searchArgs, true, orderByClauses, out groups))
            {
                // something has gone horribly wrong
                if (DataServiceLayerHelper.IsError)
                {
                    LoggingService.WriteLine(String.Format("CreateUnifiedMapGroups: Unable to determine whether Group objects exist for 'Maps' while processing the map with object id = {0} and the UnifiedMap with object id={1} due to Error = {2}.",
                                                mapObjectID, unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                }
            }
            else
            {
                // loop through all the groups that are maps groups
                foreach (Group mapGroup in groups)                
                {
                    foreach (IDataServiceObject container in mapGroup.Container)                    
                    {
                        GroupMember mapGroupMemberser = container as GroupMember;
                        // Only members whose TargetObjectID is the legacy map are migrated; other
                        // members of the same group are ignored.
                        if ((mapGroupMemberser != null) && (mapGroupMemberser.TargetObjectID == mapObjectID))
                        {              
                            Group unifiedMapsGroup = null;
                            // Names are derived from the legacy group. Group 77 "Lobby Doors"
                            // becomes "UnifiedMapGroup_converted_from_maps_group_77_Lobby Doors",
                            // so a repeat run finds the same group instead of making another.
                            string unifiedGroupName = String.Format("UnifiedMapGroup_converted_from_maps_group_{0}_{1}", mapGroup.ObjectID, mapGroup.Name);
                                                        
                            // Returns true with a null group when none exists yet, which leads to
                            // creating one. A false result is only logged.
                            if (!GetUnifiedMapGroup(mapGroup, unifiedGroupName, out unifiedMapsGroup))
                            {                                
                                LoggingService.WriteLine(String.Format("CreateUnifiedMapGroups: Unable to retrieve a group for unified map with object id = {0}",
                                                            unifiedMapObjectID));
                            }
                            else
                            {
                                // didn't have a group defined, so we're going to need to create one
                                if (unifiedMapsGroup == null)
                                {
                                    if (!CreateUnifiedMapGroup(mapGroup, unifiedGroupName, out unifiedMapsGroup))
                                    {
                                        LoggingService.WriteLine(String.Format("CreateUnifiedMapGroups: Unable to create a group for unified map with object id = {0}",
                                           unifiedMapObjectID));                                        
                                    }
                                }
                            }                
                            
                            // if we got the group, then we need to check for an existing GroupMember.  And if there isn't one, we 
                            // need to create one
                            if (unifiedMapsGroup != null)
                            {
                                GroupMember unifiedMapsGroupMember = null;
                                // If the unified group already has a member for this unified map,
                                // nothing is added and the group is not returned as changed.
                                if (!GetUnifiedMapGroupMember(unifiedMapsGroup, unifiedMapObjectID, mapGroupMemberser, out unifiedMapsGroupMember))
                                {
                                     if (!CreateUnifiedMapGroupMember(unifiedMapsGroup, unifiedMapObjectID, mapGroupMemberser, out unifiedMapsGroupMember))
                                     {
                                         LoggingService.WriteLine(String.Format("CreateUnifiedMapGroups: Unable to create a group member for unified map with object id = {0}.  As a consequence, the Unified Group with objectID={1} and Name={2} wasn't processed successfully.",
                                            unifiedMapObjectID, unifiedMapsGroup.ObjectID, unifiedMapsGroup.Name));                                        
                                     }
                                     else
                                     {
                                         // now add the group member to the group
                                         unifiedMapsGroup.Container.Add(unifiedMapsGroupMember);
                                         // A group is returned only when a new member was added to
                                         // it.
                                         fixedUpGroups.Add(unifiedMapsGroup);
                                     }
                                }
                            }
                        }
                        // An error stops the member scan, the group loop, and the method's success
                        // result.
                        if (DataServiceLayerHelper.IsError)
                        {
                            break;
                        }
                    }
                    if (DataServiceLayerHelper.IsError)
                    {
                        break;
                    }
                }
            } 
               
            return !DataServiceLayerHelper.IsError;
        }

        /// <summary>
        /// Returns the UnifiedMapGroup object that matches the specified map group object id.
        /// </summary>
        /// <param name="mapGroup"></param>
        /// <param name="unifiedGroupName"></param>
        /// <param name="unifiedMapGroup"></param>
        /// <returns></returns>
        private bool GetUnifiedMapGroup(Group mapGroup, string unifiedGroupName, out Group unifiedMapGroup)
        {
            // Matches the unified group on type, Name and Description. The latter two are both set
            // to the derived group name when it is created.
            unifiedMapGroup = null;

            object[] searchArgs = {typeof(UnifiedMap).FullName, unifiedGroupName, unifiedGroupName};
            string strSearchFilter = String.Format("GroupType = ? and Name = ? and Description = ?");
            string[] orderByClauses = {"ObjectID"};

            // Finding nothing without an error returns true with unifiedMapGroup null; only an
            // error makes it return false.
            if (!DataServiceLayerHelper.FindObject(strSearchFilter, searchArgs, true, true, out unifiedMapGroup))
            {
                // something has gone horribly wrong
                if (DataServiceLayerHelper.IsError)
                {
                    LoggingService.WriteLine(String.Format("GetUnifiedMapGroup: Unable to retrieve the Unified Group with Name and Description = {0} due to Error = {1}.",
                                    unifiedGroupName, DataServiceLayerHelper.ErrorMessage));
                }
            }            
            
            return !DataServiceLayerHelper.IsError;
        }

        /// <summary>
        /// Creates a new Unified map group based on the specified map group.
        /// </summary>
        /// <param name="mapGroup"></param>
        /// <param name="unifiedMapGroup"></param>
        /// <returns></returns>
        private bool CreateUnifiedMapGroup(Group mapGroup, string unifiedGroupName, out Group unifiedMapGroup)
        {
            // Creates the group object only; it is saved later as part of the changed objects
            // GenerateUnifiedMapLinks persists.
            unifiedMapGroup = null;

            // create the new Group object and stuff our values into it
            if (!DataServiceLayerHelper.CreateObject(out unifiedMapGroup))
            {
                LoggingService.WriteLine(String.Format("CreateUnifiedMapGroup: Unable to create a UnifiedMap group for associated group with object id = {0} due to Error={1}", mapGroup.ObjectID, DataServiceLayerHelper.ErrorMessage));                             
            }
            else
            {
                // populate all of the group fields with the exception of the
                // objectID.
                unifiedMapGroup.Name = unifiedGroupName;
                unifiedMapGroup.Description = unifiedGroupName;
                // Protected, PartitionID, Template and DefaultRecord come from the legacy group.
                // Name and Description both take the derived name so GetUnifiedMapGroup can find
                // it again.
                unifiedMapGroup.Protected = mapGroup.Protected;
                unifiedMapGroup.PartitionID = mapGroup.PartitionID;
                unifiedMapGroup.Template = mapGroup.Template;
                unifiedMapGroup.DefaultRecord = mapGroup.DefaultRecord;
                unifiedMapGroup.GroupType = typeof(UnifiedMap);
            }

            return !DataServiceLayerHelper.IsError;
        }

        /// <summary>
        /// Retrieves a group member that matches the specified map object id.
        /// </summary>
        /// <param name="unifiedMapGroup"></param>
        /// <param name="unifiedMapObjectID"></param>
        /// <param name="mapGroupMember"></param>
        /// <param name="unifiedMapGroupMember"></param>
        /// <returns></returns>
        private bool GetUnifiedMapGroupMember(Group unifiedMapGroup, int unifiedMapObjectID, GroupMember mapGroupMember, out GroupMember unifiedMapGroupMember)
        {
            // A group with an empty container skips the scan and returns false, which leads the
            // caller to create a member.
            unifiedMapGroupMember = null;

            bool doesMapGroupHaveMapMember = false;
            if (unifiedMapGroup.Container.Count > 0)
            {
                foreach (GroupMember groupMember in unifiedMapGroup.Container)                
                {
                    // A member matches only when it targets the unified map's ObjectID and has the
                    // UnifiedMap group type.
                    doesMapGroupHaveMapMember = (groupMember.TargetObjectID == unifiedMapObjectID) && (groupMember.GroupType == typeof(UnifiedMap));

                    if (doesMapGroupHaveMapMember)
                    {
                        unifiedMapGroupMember = groupMember;
                        break;
                    }
                }
            }

            return doesMapGroupHaveMapMember;
        }

        /// <summary>
        /// Creates a Unified map group member that is associated with the specified map group.
        /// </summary>
        /// <param name="unifiedMapGroup"></param>
        /// <param name="unifiedMapObjectID"></param>
        /// <param name="mapGroupMember"></param>
        /// <param name="unifiedMapGroupMember"></param>
        /// <returns></returns>
        private bool CreateUnifiedMapGroupMember(Group unifiedMapGroup, int unifiedMapObjectID, GroupMember mapGroupMember, out GroupMember unifiedMapGroupMember)
        {
            unifiedMapGroupMember = null;

            // The new member gets the group's ObjectID, the unified map's id and the UnifiedMap
            // type. The caller adds it to the group's container.
            if (!DataServiceLayerHelper.CreateObject(out unifiedMapGroupMember))
            {                
                LoggingService.WriteLine(String.Format("CreateUnifiedMapGroupMember: Unable to create a new Unified Group Member referencing UnifiedMap with objectID={0} for Group with objectID={1} and Name={2} and Description = {3} due to Error = {4}",
                                 unifiedMapObjectID, unifiedMapGroup.ObjectID, unifiedMapGroup.Name, unifiedMapGroup.Description, DataServiceLayerHelper.ErrorMessage));
            }
            else
            {
                unifiedMapGroupMember.GroupID = unifiedMapGroup.ObjectID;
                unifiedMapGroupMember.TargetObjectID = unifiedMapObjectID;
                unifiedMapGroupMember.GroupType = typeof(UnifiedMap);
            }

            return !DataServiceLayerHelper.IsError;
        }

        /// <summary>
        /// Returns the ActionItems that match the specified map object id and 
        /// update it to point to the new Unified Map object id
        /// </summary>
        /// <param name="mapObjectID"></param>
        /// <param name="unifiedMapObjectID"></param>
        /// <param name="fixedUpActionItems"></param>
        /// <returns></returns>
        private bool MigrateMapsActionItemsToUnifiedActionItems(int mapObjectID, int unifiedMapObjectID, Guid unifiedMapGuid, out IList<IDataServiceObject> fixedUpActionItems)
        {
            // The out list is created first, so it is never null.
            fixedUpActionItems = new List<IDataServiceObject>();

            // Selects action items that target the legacy map by both its id and the Maps type
            // name.
            object[] searchArgs = {mapObjectID, typeof(Maps).FullName};
            string strSearchFilter = String.Format("TargetID = ? and TargetType = ?");

            // get all the target action items that reference the specified map object
            DataServiceCollection actionItems = null;
            if (!DataServiceLayerHelper.FindCollection<ActionItem>(strSearchFilter, searchArgs, true, out actionItems))
            {
                // something has gone horribly wrong
                if (DataServiceLayerHelper.IsError)
                {
                    LoggingService.WriteLine(String.Format("MigrateMapsActionItemsToUnifiedActionItems: Unable to retrieve the ActionItems for Maps object with objectID={0} while processing the UnifiedMap with objectID={1} due to Error = {2}.", 
                         mapObjectID, unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                }
            }
            else
            {
                // loop through all of the results from the caller
                foreach (ActionItem actionItem in actionItems)
                {
                    // The source object that owns the action item is loaded by id and type. If it
                    // cannot be found, the legacy item is left as it is and only a log line is
                    // written.
                    IDataServiceObject sourceItem = DataServiceLayerHelper.FindObject(actionItem.SourceID, actionItem.SourceType, false, true);
                    if (sourceItem == null)
                    {
                        if (DataServiceLayerHelper.IsError)
                        {
                            LoggingService.WriteLine(String.Format("MigrateMapsActionItemsToUnifiedActionItems: Unable to retrieve the object with SourceID={0} and SourceType={1} for Maps object with objectID={2} while processing the UnifiedMap with objectID={3} and ActionItem with ObjectID={4} and Name = {5} due to Error = {6}.", 
                                actionItem.SourceID, actionItem.SourceType, mapObjectID, unifiedMapObjectID, actionItem.ObjectID, actionItem.Name, DataServiceLayerHelper.ErrorMessage));
                        }
                        else
                        {
                            LoggingService.WriteLine(String.Format("MigrateMapsActionItemsToUnifiedActionItems: Unable to retrieve the object with SourceID={0} and SourceType={1} for Maps object with objectID={2} while processing the UnifiedMap with objectID={3} and ActionItem with ObjectID={4} and Name = {5} because it doesn't exist.", 
                                actionItem.SourceID, actionItem.SourceType, mapObjectID, unifiedMapObjectID, actionItem.ObjectID, actionItem.Name));
                        }
                    }
                    else
                    {
                        // replace this existing ActionItem with the new Unified Map one
                        ActionItem unifiedActionItem = null;
                        if (!DataServiceLayerHelper.CreateObject(out unifiedActionItem))
                        {
                            LoggingService.WriteLine(String.Format("MigrateMapsActionItemsToUnifiedActionItems: Unable to create a replacement ActionItem for Maps object with objectID={0} while processing the UnifiedMap with objectID={1} and ActionItem with ObjectID={2} and Name = {3} due to Error = {4}.", 
                                mapObjectID, unifiedMapObjectID, actionItem.ObjectID, actionItem.Name, DataServiceLayerHelper.ErrorMessage));                            
                        }
                        else
                        {
                            // The legacy item is flagged for deletion. The replacement copies its
                            // fields, then is pointed at the unified map, with schedule, source
                            // and enabled state set explicitly.
                            actionItem.MarkForDeletion = true;
                            actionItem.CopyTo(unifiedActionItem);
                            unifiedActionItem.ScheduleObjectKey = actionItem.ScheduleObjectKey;
                            unifiedActionItem.TargetType = typeof(UnifiedMap);
                            unifiedActionItem.TargetID = unifiedMapObjectID;                            
                            unifiedActionItem.ScheduleID = actionItem.ScheduleID;
                            unifiedActionItem.SourceType = actionItem.SourceType;
                            unifiedActionItem.SourceID = actionItem.SourceID;
                            unifiedActionItem.Enabled = actionItem.Enabled;

                            // add the new action item to the source object that owns it
                            sourceItem.Container.Add(unifiedActionItem);           
                            // Two entries are added per migrated action item. Three action items
                            // give six entries, and a source owning two of them appears twice.
                            fixedUpActionItems.Add(actionItem);    // mark legacy action item for deletion
                            fixedUpActionItems.Add(sourceItem);    // be sure to persist the source item itself since it contains the action item
                        }
                    }
                }
            }

            return !DataServiceLayerHelper.IsError;
        }

        /// <summary>
        /// Returns the Events that match the specified map object id and 
        /// update it to point to the new Unified Map object id
        /// </summary>
        /// <param name="mapObjectID"></param>
        /// <param name="unifiedMapObjectID"></param>
        /// <param name="fixedUpEvents"></param>
        /// <returns></returns>
        private bool MigrateMapsEventsToUnifiedEvents(int mapObjectID, int unifiedMapObjectID, Guid unifiedMapGuid, IList<IDataServiceObject> fixedUpActionItems,
                                                      out IList<XFEvent> fixedUpEvents)
        {
            // The out list is created first, so it is never null.
            fixedUpEvents = new List<XFEvent>();

            // Selects events whose MapID is the legacy map's id.
            object[] searchArgs = {mapObjectID};
            string strSearchFilter = String.Format("MapID = ?");

            // get all the target events that reference the specified map object
            DataServiceCollection events = null;
            if (!DataServiceLayerHelper.FindCollection<XFEvent>(strSearchFilter, searchArgs, true, out events))
            {
                // something has gone horribly wrong
                if (DataServiceLayerHelper.IsError)
                {
                    LoggingService.WriteLine(String.Format("MigrateMapsEventsToUnifiedEvents: Unable to retrieve the Events with a MapID for Maps object with objectID={0} while processing the UnifiedMap with objectID={1} due to Error = {2}.",
                        mapObjectID, unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                }
            }
            else
            {
                // loop through all of the results from the caller
                foreach (XFEvent dataFoundEvent in events)
                {
                    // there's a bug, where it thinks the event's remote action item container has stuff in it, even when it's empty
                    XFEvent fixThisEvent = dataFoundEvent;
                    if (fixThisEvent.Container != null)
                    {
                        fixThisEvent.Container.Clear();
                    }
                    
                    // was there a new Action Item that we need to bundle into the stream too?
                    XFEvent newActionItem = fixedUpActionItems.Select(fuai => new { fuai, evt = (fuai as XFEvent) })
                                                               .Where(e => ((e.evt != null) && (e.evt.GUID == fixThisEvent.GUID)))
                                                               .Select(e => e.fuai).FirstOrDefault() as XFEvent;
                    if (newActionItem != null)
                    {
                        fixThisEvent = newActionItem;
                    }

                    // Sets UnifiedMapID when it is unset, zero, or points elsewhere. An event with
                    // int.MinValue becomes, for example, 812; one already set to 812 is left alone
                    // and not returned.
                    if ((fixThisEvent.UnifiedMapID == int.MinValue) || (fixThisEvent.UnifiedMapID == 0) || (fixThisEvent.UnifiedMapID != unifiedMapObjectID))
                    {
                        fixThisEvent.UnifiedMapID = unifiedMapObjectID;

                        // is this a new action item created by the conversion tool, in which case we don't want it as an add-on, but another update
                        if (newActionItem == null)
                        {
                            fixedUpEvents.Add(fixThisEvent);
                        }
                    }
                }
            }

            return !DataServiceLayerHelper.IsError;
        }

        /// <summary>
        /// Returns the ApplicationLayouts whose viewers reference the specified map object id and 
        /// update them to point to the new Unified Map object id
        /// </summary>
        /// <param name="mapObjectID"></param>
        /// <param name="mapName"></param>
        /// <param name="unifiedMapObjectID"></param>
        /// <param name="unifiedMapGuid"></param>
        /// <param name="fixedUpAppLayouts"></param>
        /// <returns></returns>
        private bool MigrateMapsAppLayoutViewersToUnifiedMapAppLayoutViewers(int mapObjectID, string mapName, int unifiedMapObjectID, Guid unifiedMapGuid, out IList<ApplicationLayout> fixedUpAppLayouts)
        {
            // The out list is created first, so it is never null.
            fixedUpAppLayouts = new List<ApplicationLayout>();

            // get all of the application layouts
            DataServiceCollection applicationLayouts = null;
            // Loads every application layout; each one is then searched for viewers of legacy
            // maps.
            if (!DataServiceLayerHelper.FindCollection<ApplicationLayout>(null, null, false, out applicationLayouts))
            {
                // something has gone horribly wrong
                if (DataServiceLayerHelper.IsError)
                {
                    LoggingService.WriteLine(String.Format("MigrateMapsAppLayoutViewersToUnifiedMapAppLayoutViewers: Unable to retrieve the ApplicationLayouts while processing the Maps object with objectID={0} and the UnifiedMap with objectID={1} due to Error = {2}.",
                        mapObjectID, unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                }
            }
            else
            {
                // Declared outside the layout loop, so at most one wildcard unified map viewer is
                // created per call, across all layouts.
                bool toggleFoundExistingMapsReference = false; // we don't want to add more then one new reference for the unified map since there aren't multiple unified map references like there were with legacy maps
                // loop through all of the viewers for each app layout, and update their references
                foreach (ApplicationLayout applicationLayout in applicationLayouts)
                {
                    // first search for all maps references
                    object[] searchArgs = { applicationLayout.ObjectID, typeof(Maps).FullName };
                    string strSearchFilter = String.Format("ApplicationLayoutID = ? and ReferenceObjectType = ?");
                    DataServiceCollection viewers = null;
                    if (!DataServiceLayerHelper.FindCollection<Viewers>(strSearchFilter, searchArgs, true, out viewers))
                    {
                        if (DataServiceLayerHelper.IsError)
                        {
                            LoggingService.WriteLine(String.Format("MigrateMapsAppLayoutViewersToUnifiedMapAppLayoutViewers: Unable to retrieve the ApplicationLayout Maps Viewers while processing the ApplicationLayout with objectID={0} for Maps object with objectID={1} and the UnifiedMap with objectID={2} due to Error = {3}.",
                                                                     applicationLayout.ObjectID, mapObjectID, unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));                            
                            // A lookup error here leaves the layout loop entirely, not just this
                            // layout.
                            break;
                        }
                    }
                    else
                    {
                        if (viewers.Count > 0)
                        {
                            // search for all unified map references
                            searchArgs = new object[]{applicationLayout.ObjectID, typeof(UnifiedMap).FullName};
                            strSearchFilter = String.Format("ApplicationLayoutID = ? and ReferenceObjectType = ?");
                            DataServiceCollection unifiedMapViewers = null;
                            // Unified map viewers already in this layout decide below whether a
                            // new or retargeted viewer is needed.
                            if (!DataServiceLayerHelper.FindCollection<Viewers>(strSearchFilter, searchArgs, true, out unifiedMapViewers))
                            {
                                if (DataServiceLayerHelper.IsError)
                                {
                                    LoggingService.WriteLine(String.Format("MigrateMapsAppLayoutViewersToUnifiedMapAppLayoutViewers: Unable to retrieve the ApplicationLayout UnifiedMap Viewers while processing the ApplicationLayout with objectID={0} for Maps object with objectID={1} and the UnifiedMap with objectID={2} due to Error = {3}.",
                                                                         applicationLayout.ObjectID, mapObjectID, unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                                    break;
                                }
                            }
                           
                            // we need now need to go find the viewer links for the viewers 
                            searchArgs = new object[]{applicationLayout.ObjectID};
                            strSearchFilter = String.Format("ApplicationLayoutID = ?");
                            DataServiceCollection viewerLinks = null;
                            if (!DataServiceLayerHelper.FindCollection<ViewerLink>(strSearchFilter, searchArgs, true, out viewerLinks))
                            {
                                if (DataServiceLayerHelper.IsError)
                                {
                                    LoggingService.WriteLine(String.Format("MigrateMapsAppLayoutViewersToUnifiedMapAppLayoutViewers: Unable to retrieve the ApplicationLayout ViewerLinks while processing the ApplicationLayout with objectID={0} for Maps object with objectID={1} and the UnifiedMap with objectID={2} due to Error = {3}.",
                                                                         applicationLayout.ObjectID, mapObjectID, unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                                    break;
                                }
                            }

                            // loop through all the existing Maps references
                            foreach (Viewers mapViewers in viewers)
                            {
                                // ReferenceId 0 marks a wildcard viewer. A new unified one is made
                                // only if the layout has no unified wildcard viewer and none was
                                // made yet in this call.
                                if (mapViewers.ReferenceId == 0)
                                {
                                    // create the wildcard one if there isn't a current one that doesn't have a reference ID
                                    if (unifiedMapViewers.Select(v => new { v, uv = (v as Viewers) })
                                        .Where(e => ((e.uv.ReferenceId == 0)))
                                        .Select(e => e.v).FirstOrDefault() == null)
                                    {
                                        if (!toggleFoundExistingMapsReference)
                                        {
                                            Viewers newUnifiedMapViewers = null;
                                            if (!DataServiceLayerHelper.CreateObject(out newUnifiedMapViewers))
                                            {
                                                LoggingService.WriteLine(String.Format("MigrateMapsAppLayoutViewersToUnifiedMapAppLayoutViewers: Unable to create a Viewer for a UnifiedMap with object id = {0} due to Error={1}",
                                                unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));

                                                // A failed create leaves only the viewer loop. The
                                                // IsError check after it then ends the layout loop.
                                                break;
                                            }

                                            ViewerLink newUnifiedMapViewerLink = null;
                                            if (!DataServiceLayerHelper.CreateObject(out newUnifiedMapViewerLink))
                                            {
                                                LoggingService.WriteLine(String.Format("MigrateMapsAppLayoutViewersToUnifiedMapAppLayoutViewers: Unable to create a ViewerLink for a UnifiedMap with object id = {0} due to Error={1}",
                                                unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));

                                                break;
                                            }

                                            // create a new Viewers object and update with the unified map's object id
                                            newUnifiedMapViewers.ReferenceId = 0;
                                            newUnifiedMapViewers.ReferenceObjectType = typeof(UnifiedMap);
                                            newUnifiedMapViewers.ApplicationLayoutID = applicationLayout.ObjectID;
                                            newUnifiedMapViewers.Identifier = mapViewers.Identifier;
                                            newUnifiedMapViewerLink.ViewerType = typeof(LanneDex.CrossFire.Common.Objects.Viewers).FullName;
                                            newUnifiedMapViewerLink.Name = typeof(UnifiedMap).Name;
                                            newUnifiedMapViewers.Container.Add(newUnifiedMapViewerLink);

                                            applicationLayout.Container.Add(newUnifiedMapViewers);                                            
                                            fixedUpAppLayouts.Add(applicationLayout);

                                            toggleFoundExistingMapsReference = true;
                                        }
                                    }
                                }
                                else if (mapViewers.ReferenceId == mapObjectID)
                                {
                                    // update the reference unless a viewer for the unified map already exists
                                    if (unifiedMapViewers.Select(v => new { v, uv = (v as Viewers) })
                                        .Where(e => ((e.uv.ReferenceId == unifiedMapObjectID)))
                                        .Select(e => e.v).FirstOrDefault() == null)
                                    {
                                        mapViewers.ReferenceId = unifiedMapObjectID;
                                        mapViewers.ReferenceObjectType = typeof(UnifiedMap);
                                        // The existing viewer object is put into the layout's
                                        // container, so saving the layout saves the change.
                                        applicationLayout.Container.Add(mapViewers);                                        
                                        fixedUpAppLayouts.Add(applicationLayout);
                                    }
                                }
                            }
                        }
                    }
                    if (DataServiceLayerHelper.IsError)
                    {
                        break;
                    }
                }
            }

            return !DataServiceLayerHelper.IsError;
        }

        /// <summary>
        /// Returns the UnifiedMapLayer Icons that match the specified map GUID and 
        /// update it to point to the new Unified Map GUID
        /// </summary>
        /// <param name="ccureMaps"></param>
        /// <param name="mapObjectID"></param>
        /// <param name="mapGuid"></param>
        /// <param name="unifiedMapObjectID"></param>
        /// <param name="unifiedMapLayer"></param>
        /// <param name="fixedUpUnifiedMapIcons"></param>
        /// <returns></returns>
        private bool MigrateExistingIconMapsLinksToConvertedUnifiedMap(CCureMaps ccureMaps, int mapObjectID, Guid mapGuid, int unifiedMapObjectID,
                                                                       UnifiedMapLayer unifiedMapLayer, out IList<UnifiedMap> fixedUpUnifiedMapIcons)
        {
            // The out list is created first, so it is never null. The cache below makes sure each
            // layer, and its parent map, is fetched only once.
            fixedUpUnifiedMapIcons = new List<UnifiedMap>();
            IList<UnifiedMapLayer> migratedUnifiedMapLayers = new List<UnifiedMapLayer>();

            // get all the target icons that reference the specified map object by guid
            object[] searchArgs = {typeof(Maps).FullName, mapGuid};
            string strSearchFilter = String.Format("TargetType = ? and TargetGUID = ?");
            DataServiceCollection unifiedMapsIcons = null;
            if (!DataServiceLayerHelper.FindCollection<UnifiedMapsIcons>(strSearchFilter, searchArgs, true, out unifiedMapsIcons))
            {
                // something has gone horribly wrong
                if (DataServiceLayerHelper.IsError)
                {
                    LoggingService.WriteLine(String.Format("MigrateExistingIconMapsLinksToConvertedUnifiedMap: Unable to retrieve the UnifiedMapIcons with references to Maps objects while processing the Maps object with objectID={0} and the UnifiedMap with objectID={1} due to Error = {2}.",
                        mapObjectID, unifiedMapObjectID, DataServiceLayerHelper.ErrorMessage));
                }
            }
            else
            {
                // loop through all of the results from the caller
                foreach (UnifiedMapsIcons umi in unifiedMapsIcons)
                {
                    // 1A. we need to figure out the ccureMap to get the new unified map GUID
                    CCureMapsCCureMap ccureMap = ccureMaps.CCureMap.Where((ccm) => (ccm.GUID == umi.TargetGUID.ToString())).FirstOrDefault();
                    if (ccureMap == null)
                    {
                        LoggingService.WriteLine(String.Format("MigrateExistingIconMapsLinksToConvertedUnifiedMap: Unable to find a 'MapConversionData.log' CCureMap object with GUID={0} while processing the Maps object with objectID={1} and the UnifiedMap with objectID={2}.  The most likely cause is that the referenced map hasn't been converted yet.",
                            umi.TargetGUID, mapObjectID, unifiedMapObjectID));
                    }
                    else
                    {
                        // 1 figure out if we've pickup the exising unified map layer already or we need to go pick it up
                        UnifiedMapLayer foundUnifiedMapLayer = migratedUnifiedMapLayers.Where(uml => (uml.GUID == umi.UnifiedMapLayerGUID)).FirstOrDefault();
                        if (foundUnifiedMapLayer == null)
                        {
                            searchArgs = new object[]{umi.UnifiedMapLayerGUID};
                            strSearchFilter = string.Format("GUID = ?");
                            DataServiceCollection umLayers = null;
                            if (!DataServiceLayerHelper.FindCollection<UnifiedMapLayer>(strSearchFilter, searchArgs, true, out umLayers))
                            {
                                // something has gone horribly wrong
                                if (DataServiceLayerHelper.IsError)
                                {
                                    LoggingService.WriteLine(String.Format("MigrateExistingIconMapsLinksToConvertedUnifiedMap: Unable to retrieve the UnifiedMapIcons Layer for UnifiedMapIcon with objectID={0} and the UnifiedMapLayer GUID={1} due to Error = {2}.",
                                    umi.ObjectID, umi.UnifiedMapLayerGUID, DataServiceLayerHelper.ErrorMessage));
                                }
                            }
                            else
                            {
                                // The first layer with the icon's layer GUID is used.
                                foundUnifiedMapLayer = umLayers[0] as UnifiedMapLayer;

                                // lets go find the unified map for this layer and then stuff the found object in both arrays
                                searchArgs = new object[]{foundUnifiedMapLayer.UnifiedMapGUID};
                                strSearchFilter = string.Format("GUID = ?");
                                DataServiceCollection unifiedFoundMaps = null;
                                if (!DataServiceLayerHelper.FindCollection<UnifiedMap>(strSearchFilter, searchArgs, true, out unifiedFoundMaps))
                                {
                                     // something has gone horribly wrong
                                     if (DataServiceLayerHelper.IsError)
                                     {
                                         LoggingService.WriteLine(String.Format("MigrateExistingIconMapsLinksToConvertedUnifiedMap: Unable to retrieve the UnifiedMap with GUID={0} for UnifiedMapLayer with objectID={1} due to Error = {2}.",
                                         foundUnifiedMapLayer.UnifiedMapGUID, foundUnifiedMapLayer.ObjectID, DataServiceLayerHelper.ErrorMessage));
                                     }
                                }
                                else
                                {
                                    // The parent map is returned as changed and given the layer,
                                    // so persisting it through GenerateUnifiedMapLinks saves the
                                    // layer and the icons added below.
                                    UnifiedMap parentUnifiedMap = unifiedFoundMaps[0] as UnifiedMap;
                                    fixedUpUnifiedMapIcons.Add(parentUnifiedMap);
                                    parentUnifiedMap.Container.Add(foundUnifiedMapLayer);

                                    migratedUnifiedMapLayers.Add(foundUnifiedMapLayer);
                                    unifiedFoundMaps.Dispose();
                                    umLayers.Dispose();
                                }     
                            }
                        }

                        if (foundUnifiedMapLayer != null)
                        {
                            // 3. now get the guid and insert it into the umi
                            Guid unifiedMapGuid;
                            // The target GUID is taken from the log entry's convertedMapGuid.
                            Guid.TryParse(ccureMap.convertedMapGuid, out unifiedMapGuid);

                            // 4. update all of the references to the new unified map (previously it referenced a CCureMap)                    
                            umi.TargetType = typeof(UnifiedMap).FullName;
                            // 5. update the guid value as well
                            umi.TargetGUID = unifiedMapGuid;
                            umi.RenderTargetType = umi.TargetType;      // doesn't cause harm, since the AZF will give us the new map guid anyway
                            foundUnifiedMapLayer.Container.Add(umi);
                        }
                    }
                }
                
                unifiedMapsIcons.Dispose();
                migratedUnifiedMapLayers.Clear();
            }

            // now try and take care of any child unified maps that exist on the "local server" because they link down to it,
            // and we need to convert their references to the new unified map layer
            foreach (UnifiedMapsIcons umi in unifiedMapLayer.Container)
            {                
                // 1A. we need to figure out the ccureMap to get the new unified map GUID
                CCureMapsCCureMap childCCureMap = ccureMaps.CCureMap.Where((ccm) => ((ccm.GUID == umi.TargetGUID.ToString()) && (ccm.conversionStatus == (int)CCureMap.TypeConversionStatus.CCURE_MAP_CONVERSION_COMPLETE) && (ccm.convertedMapObjectID != unifiedMapObjectID))).FirstOrDefault();
                // Entries for this same unified map are excluded. A missing match is only logged,
                // and that icon is left unchanged.
                if (childCCureMap == null)
                {
                    LoggingService.WriteLine(String.Format("MigrateExistingIconMapsLinksToConvertedUnifiedMap: Unable to find a 'MapConversionData.log' CCureMap object with GUID={0} while processing the Maps object with objectID={1} and the UnifiedMap with objectID={2}.  The mosts likely cause is that the icon doesn't reference a new map.",
                        umi.TargetGUID, mapObjectID, unifiedMapObjectID));
                }
                else
                {
                        // 3. now get the guid and insert it into the umi
                        Guid unifiedMapGuid;
                        Guid.TryParse(childCCureMap.convertedMapGuid, out unifiedMapGuid);

                        // 4. update all of the references to the new unified map (previously it referenced a CCureMap)                    
                        umi.TargetType = typeof(UnifiedMap).FullName;
                        // 5. update the guid value as well
                        umi.TargetGUID = unifiedMapGuid;
                        umi.RenderTargetType = umi.TargetType;      // doesn't cause harm, since the AZF will give us the new map guid anyway
                    }
            }

            // Reflects only the helper's error state. Unmatched log entries and skipped icons
            // still return true.
            return !DataServiceLayerHelper.IsError;
        }
    }
}
