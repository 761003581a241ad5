/*
 * Decides which object types the video hardware tree may show or create under each node, using
 * license checks on the server and the registered type catalog. A parent node type goes into
 * SupportedTypesForNode. The tree root yields video folders, plus CCTV protocols when licensed. A
 * video folder yields licensed video server types, IP camera subtypes, a licensed CCTV switch,
 * tours and views. A video server yields its camera type. Each license check is a service request
 * to IConsentAuthority. Licensed video server types are cached in _serverTypes, and in
 * multi-server mode the cache is rebuilt when the owner application server of the selected context
 * changes.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.VideoObjects;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.VideoNavigation.Properties;
using LanneDex.CrossFire.Client.Core;

using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.VideoNavigation
{
    public class VideoTreeExtender : CrossFireTreeExtender
    {
        /// <summary>
        /// Cache of licensed video server types shared by both lookup paths. Null means it has not
        /// been loaded, or the last single-server load failed; in multi-server mode the same list
        /// is cleared and refilled in place.
        /// </summary>
        private IList<Type> _serverTypes;

        public override HardwareTreeType SupportedTreeType
        {
            get { return HardwareTreeType.Video; }
        }

        /// <summary>
        /// A null node stands for the tree root. Node types not matched below, such as cameras or
        /// tours, get null rather than an empty array. Each call can issue license requests, so a
        /// root lookup always costs one request for CCTVProtocol.
        /// </summary>
        public override Type[] SupportedTypesForNode(Type node)
        {
            if (node == null)
            {
                //Only support CCTV Protocols if there is an enabled license.
                if (this.IsTypeLicensed(typeof(CCTVProtocol)))
                {
                    return new Type[] { typeof(VideoFolder), typeof(CCTVProtocol) };
                }
                else
                {
                    return new Type[] { typeof(VideoFolder) };
                }
            }
            else if (node == typeof(VideoFolder))
            {
                // Copying into a new list keeps the later Add calls from growing the cached
                // _serverTypes. Result order is server types, IP camera subtypes, the switch if
                // licensed, then VideoTour and TourView; e.g. 2 servers and 1 IP camera with a
                // switch license give 6 entries.
                IList<Type> result = new List<Type>(this.SupportedVideoServerTypes());

                foreach (Type type in TypeManager.Instance.FindTypesByBase(typeof(IPCamera)))
                {
                    result.Add(type);
                }

                //Only support CCTV Switches if there is an enabled license.
                if (this.IsTypeLicensed(typeof(CCTVSwitch)))
                {
                    result.Add(typeof(CCTVSwitch));
                }

                result.Add(typeof(VideoTour));
                result.Add(typeof(TourView));

                Type[] retTypes = new Type[result.Count];

                for (int i = 0; i < retTypes.Length; i++)
                {
                    retTypes[i] = result[i];
                }

                return retTypes;
            }
            else if (node.IsSubclassOf(typeof(VideoServer)))
            {
                // A server node offers at most one child type, the camera type of its client
                // component, and gives an empty array when none is registered.
                IList<Type> result = this.SupportedVideoCameraTypes(node);

                Type[] retTypes = new Type[result.Count];

                for (int i = 0; i < retTypes.Length; i++)
                {
                    retTypes[i] = result[i];
                }

                return retTypes;
            }
            else if (node == typeof(CCTVSwitch))
            {
                // The switch license is checked again here, so switch nodes get CCTVCamera
                // children only while that check succeeds, and null otherwise.
                if (this.IsTypeLicensed(typeof(CCTVSwitch)))
                {
                    return new Type[] { typeof(CCTVCamera) };
                }
                else { return null; }
            }

            return null;
        }

        /// <summary>
        /// Supports the types for node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public override Type[] SupportedTypesForNode(Type node, ObjectKey key)
        {
            // Behaves the same as the single-argument overload except for video server nodes,
            // where the key is used to add dry contacts; key is dereferenced only in that branch.
            if (node == null)
            {
                //Only support CCTV Protocols if there is an enabled license.
                if (this.IsTypeLicensed(typeof(CCTVProtocol)))
                {
                    return new Type[] { typeof(VideoFolder), typeof(CCTVProtocol) };
                }
                else
                {
                    return new Type[] { typeof(VideoFolder) };
                }
            }
            else if (node == typeof(VideoFolder))
            {
                IList<Type> result = new List<Type>(this.SupportedVideoServerTypes());

                foreach (Type type in TypeManager.Instance.FindTypesByBase(typeof(IPCamera)))
                {
                    result.Add(type);
                }

                //Only support CCTV Switches if there is an enabled license.
                if (this.IsTypeLicensed(typeof(CCTVSwitch)))
                {
                    result.Add(typeof(CCTVSwitch));
                }

                result.Add(typeof(VideoTour));
                result.Add(typeof(TourView));

                Type[] retTypes = new Type[result.Count];

                for (int i = 0; i < retTypes.Length; i++)
                {
                    retTypes[i] = result[i];
                }

                return retTypes;
            }
            else if (node.IsSubclassOf(typeof(VideoServer)))
            {
                IList<Type> result = this.SupportedVideoCameraTypes(node);

                #region Add dry contacts configured for the HDVR server
                // Applies when the class type's string form contains "HDVR". The server object is
                // fetched to read its IP address, then DryContact objects with that IPAddress are
                // queried, costing two server round trips. If any match, the collection's item
                // type becomes an extra child type.
                if (key.ClassType.ToString().Contains("HDVR"))
                {
                    object objFromServer = ClientServerConnection.Instance.FindObject(key);
                    if (objFromServer != null && objFromServer is VideoServer)
                    {
                        VideoServer serverobj = objFromServer as VideoServer;

                        string condition = "IPAddress = ?";
                        object[] parameters = new object[] { serverobj.IPAddress };
                        IDataServiceCollection query = ClientServerConnection.Instance.FindCollection(typeof(DryContact), condition, parameters) as IDataServiceCollection;

                        if (query.Count > 0)
                        {
                            result.Add(query.ItemType);
                        }
                    }
                }
                #endregion

                Type[] retTypes = new Type[result.Count];

                for (int i = 0; i < retTypes.Length; i++)
                {
                    retTypes[i] = result[i];
                }

                return retTypes;
            }
            else if (node == typeof(CCTVSwitch))
            {
                if (this.IsTypeLicensed(typeof(CCTVSwitch)))
                {
                    return new Type[] { typeof(CCTVCamera) };
                }
                else { return null; }
            }

            return null;
        }

        /// <summary>
        /// Creation goes through the single-argument overload, so dry contact types added by the
        /// keyed overload are not offered here.
        /// </summary>
        public override Type[] SupportedTypesForCreation(Type node)
        {
            return this.SupportedTypesForNode(node);
        }

        // Root level folders for VideoPane
        public override string DisplayTextForClassFolder(Type node)
        {
                // Captions for class folders at the root. Any other type, including CCTVProtocol
                // without a license, gets an empty string.
                if (node == typeof(TourView))
                {
                    return Resource.Views;
                }
                else if (node == typeof(VideoTour))
                {
                    return Resource.Tours;
                }
                else if (node == typeof(CCTVProtocol) && this.IsTypeLicensed(typeof(CCTVProtocol)))
                {
                    return Resource.Protocols;
                }
                return string.Empty;
        }

        /// <summary>
        /// Returns a list of supported video camera types.
        /// </summary>
        private IList<Type> SupportedVideoCameraTypes(Type serverType)
        {
            List<Type> types = new List<Type>();
            // The list stays empty when no component is found, the component is not a
            // VideoServerClientComponentBase, or it has no CameraType.
            VideoServerClientComponentBase serverClientComponent = LanneDex.CrossFire.Client.Core.ClientComponentsManager.GetComponent(serverType, false) as VideoServerClientComponentBase;
            if (serverClientComponent != null)
            {
                if (serverClientComponent.CameraType != null)
                {
                    types.Add(serverClientComponent.CameraType);
                }
            }

            return types;
        }

        public override ImageList ClassFoldersImageList
        {
            get
            {
                // A new ImageList is built on every get. Keys are the type name plus "_Folder",
                // e.g. "VideoTour_Folder". The protocol image is added only under the same license
                // check that DisplayTextForClassFolder uses for its caption.
                var videoTreeImageList = new ImageList();
                videoTreeImageList.ColorDepth = ColorDepth.Depth32Bit;

                if (this.IsTypeLicensed(typeof(CCTVProtocol)))
                {
                    videoTreeImageList.Images.Add(typeof(CCTVProtocol).Name + "_Folder", Resource.cctvFolder);
                }
                videoTreeImageList.Images.Add(typeof(TourView).Name + "_Folder", Resource.VideoViewerFolder16);
                videoTreeImageList.Images.Add(typeof(VideoTour).Name + "_Folder", Resource.VideoTourFolder16);
                return videoTreeImageList;
            }
        }

        private IList<Type> SupportedVideoServerTypes()
        {
            // In a multi-server environment the list depends on the selected context, so the
            // single-server cache below is bypassed.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                return this.SupportedVideoServerTypesForApplicationServer();
            else
            {
                if (this._serverTypes == null)
                {
                    IList<Type> types = new List<Type>();

                    // The tally must come back as an int above zero. When it is zero or the
                    // request fails, _serverTypes stays null, so this call returns an empty list
                    // and the next call tries again.
                    ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "LicensedOptionTally", new object[] { 0 });
                    if (result.Exception == null && result.Fault == null && (int)result.OperationResult > 0)
                    {
                        foreach (Type type in TypeManager.Instance.FindTypesByBase(typeof(VideoServer)))
                        {
                            if (this.IsOptionLicensed(type))
                            {
                                types.Add(type);
                            }
                        }

                        this._serverTypes = types;
                    }
                }
            }
            return this._serverTypes ?? new List<Type>();
        }

        /// <summary>
        /// Gets the supported video server types for the current context's application server.
        /// </summary>
        /// <returns></returns>
        private IList<Type> SupportedVideoServerTypesForApplicationServer()
        {
            // Refreshes when no context is defined, when the context's owner application server
            // differs from the one seen last, or when nothing is cached yet. With no context
            // defined, this refresh runs on every call.
            if (!ContextManager.IsContextDefined<ISelectedObjectContext>() ||  // Handles race-conditions where the coltrols load before the context is set... so still show them sometimes...
                !this._activeContext.OwnerApplicationServer.Equals(ContextManager.GetActiveContext<ISelectedObjectContext>().OwnerApplicationServer) || this._serverTypes == null)
            {
                if (this._serverTypes == null)
                {
                    this._serverTypes = new List<Type>();
                }
                // Keeps the previous context when none is defined, so the comparison above still
                // has an owner server to use.
                this._activeContext = (ContextManager.IsContextDefined<ISelectedObjectContext>()) ? ContextManager.GetActiveContext<ISelectedObjectContext>() : this._activeContext;

                // Cleared rather than set to null. A zero or failed tally leaves an empty list,
                // which stays until the next refresh condition is met.
                this._serverTypes.Clear();
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "LicensedOptionTally", new object[] { 0 });
                if (result.Exception == null && result.Fault == null && (int)result.OperationResult > 0)
                {
                    foreach (Type type in TypeManager.Instance.FindTypesByBase(typeof(VideoServer)))
                    {
                        // On the master application server every VideoServer subtype is added, and
                        // the || skips the per-type license request. Elsewhere each type costs one
                        // IsOptionLicensed request.
                        if ((this._activeContext != null && this._activeContext.IsDefined && this._activeContext.OwnerApplicationServer.IsMasterApplicationServer) || this.IsOptionLicensed(type))
                        {
                            this._serverTypes.Add(type);
                        }
                    }
                }
            }

            return this._serverTypes;
        }

        /// <summary>
        /// Determines whether the specified type is allowed to be created in the application.
        /// </summary>
        /// <param name="t">The object type.</param>
        /// <returns>
        /// True if the type is allowed to be created in the application.
        /// </returns>
        private bool IsOptionLicensed(Type t)
        {
            // Sends the Type object itself. Returns false on an exception, a fault, or a null
            // operation result.
            try
            {
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsOptionLicensed", new object[] { t });

                if (result.Exception == null && result.Fault == null)
                {
                    return (bool?)result.OperationResult ?? false;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks to see if the type is licensed.
        /// </summary>
        /// <param name="t">The object type.</param>
        /// <returns>
        /// True if the type is licensed.
        /// </returns>
        private bool IsTypeLicensed(Type t)
        {
            // Sends the type's full name rather than the Type object. Any exception, fault or null
            // result counts as unlicensed.
            try
            {
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsTypeLicensed", new object[] { t.FullName });

                if (result.Exception == null && result.Fault == null)
                {
                    return (bool?)result.OperationResult ?? false;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts from the primary application server's default partition with no selection
        /// operation. Its OwnerApplicationServer is what the refresh check compares against the
        /// active context.
        /// </summary>
        private ISelectedObjectContext _activeContext = new SelectedObjectContext(RouterUtilities.PrimaryApplicationServer.DefaultPartitionId, ObjectSelectionOperation.None);
    }
}
