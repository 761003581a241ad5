/*
 * Builds the hardware navigation pane. It wraps a HardwareTreeView for the hardware tree and
 * exposes that view's name, icon, control, new-button menu and initialization state to the
 * navigation framework. Two nested extenders tell the tree which child types each node type may
 * show, create or use as a template, and give the folder captions and icons. HardwareTreeExtender
 * merges fixed built-in tables with answers from the ISupportedTreeNodes implementors that
 * TypeManager finds, and caches each answer per parent type, with typeof(Type) standing in for the
 * root (null) node. HandheldTreeExtender adds a fixed handheld branch under the hardware folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using SecurityObjectDefinitions = LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.Navigation.Hardware
{
    /// <summary>
    /// Implements ICustomNavigationPane over one HardwareTreeView created in the constructor.
    /// Besides that view, it keeps the active type and an initialized flag.
    /// </summary>
    public class HardwarePane : ICustomNavigationPane
    {
        #region Private Members

        /// <summary>
        /// The hardware tree view.
        /// </summary>
        private readonly HardwareTreeView _hardwareTreeView;

        /// <summary>
        /// Active Type
        /// </summary>
        private System.Type _activeType = typeof(HardwareFolder);

        /// <summary>
        /// Whether or not this has been initialized
        /// </summary>
        private bool _isInitialized;

        #endregion Private Members

        #region Class Extenders

        #region Hardware Tree Class Extender

        /// <summary>
        /// This class defines all types supported in the hardware tree view
        /// </summary>
        public class HardwareTreeExtender : CrossFireTreeExtender
        {
            /// <summary>
            /// The collection of supported tree node implementors.
            /// </summary>
            private readonly ISupportedTreeNodes[] _supportedTreeNodesImplementors;

            /// <summary>
            /// Gets the collection of supported tree node implementors.
            /// </summary>
            /// <value>
            /// The collection of supported tree node implementors.
            /// </value>
            private IEnumerable<ISupportedTreeNodes> SupportedTreeNodesImplementors
            {
                // Each read checks the backing field first. When the field is null, discovery
                // runs, and the resulting array is returned without being assigned to the field,
                // so every read while the field is null repeats discovery and creates new
                // implementor instances.
                get
                {
                    if (_supportedTreeNodesImplementors != null)
                        return _supportedTreeNodesImplementors;

                    // A null answer from TypeManager becomes an empty array, so the loop adds
                    // nothing and an empty array is returned.
                    var classes = TypeManager.Instance.FindTypesByInterface(typeof (ISupportedTreeNodes)) ??
                                  new Type[] {};

                    var supportedNodes = new List<ISupportedTreeNodes>();

                    foreach (var type in classes)
                    {
                        try
                        {
                            // Each implementor is built through its parameterless constructor. A
                            // type that fails to construct, or whose instance is not an
                            // ISupportedTreeNodes, is skipped, and discovery of the rest
                            // continues.
                            var metadata = Activator.CreateInstance(type) as ISupportedTreeNodes;
                            if (metadata != null)
                                supportedNodes.Add(metadata);
                        }
                        catch (Exception)
                        {
                            // Eat the exception for a faulty implementor
                        }
                    }
                    // The order follows TypeManager's result. That order decides the outcome
                    // wherever the first non-empty answer from an implementor wins, as in the
                    // two-argument SupportedTypesForCreation and
                    // GetDisplayTextForSupportedTreeNode.
                    return supportedNodes.ToArray();
                }
            }

            /// <summary>
            /// Stores the valid tree types for allowing creation
            /// </summary>
            private readonly Dictionary<Type, Type[]> _supportedTypesForCreation = new Dictionary<Type, Type[]>();

            /// <summary>
            /// Stores the valid tree types for allowing node entract
            /// </summary>
            private readonly Dictionary<Type, Type[]> _supportedTypesForNode = new Dictionary<Type, Type[]>();

            /// <summary>
            /// Stores the valid tree types for template object creation
            /// </summary>
            private readonly Dictionary<Type, Type[]> _supportedTypesForTemplateCreation =
                new Dictionary<Type, Type[]>();

            /// <summary>
            /// Gets the supported types for creation.
            /// </summary>
            /// <param name="node">The node.</param>
            /// <returns></returns>
            private Type[] GetSupportedTypesForCreation(Type node)
            {
                // A null node means the tree root and is cached under typeof(Type), because a
                // Dictionary key cannot be null. The implementors themselves are still asked with
                // the original node value.
                var nodeKey = node ?? typeof (Type);

                // A cached entry is returned as is, including entries that
                // LoadSupportedTypesForCreation wrote with built-in types in front of implementor
                // types. Once a key is present, the implementors are not asked about it again.
                if (_supportedTypesForCreation.ContainsKey(nodeKey))
                    return _supportedTypesForCreation[nodeKey];

                var supportedNodes = new List<Type>();
                foreach (var impl in SupportedTreeNodesImplementors)
                {
                    try
                    {
                        // The answers of all implementors are combined, with a null answer treated
                        // as empty. An implementor that throws adds nothing, and the others still
                        // run.
                        supportedNodes.AddRange(impl.SupportedTypesForCreation(node) ?? new Type[0]);
                    }
                    catch (Exception)
                    {
                        // Eat the exception for a faulty implementor
                    }
                }

                // Duplicates across implementors are removed, and the entry is stored even when
                // empty. For example, two implementors that both return Elevator for one parent
                // store a single Elevator.
                _supportedTypesForCreation[nodeKey] = supportedNodes.Distinct().ToArray();
                return _supportedTypesForCreation[nodeKey];
            }

            /// <summary>
            /// Gets the supported types for node.
            /// </summary>
            /// <param name="node">The node.</param>
            /// <returns></returns>
            private Type[] GetSupportedTypesForNode(Type node)
            {
                // Uses the same cache-or-ask scheme as GetSupportedTypesForCreation, but over the
                // implementors' SupportedTypesForNode answers and the _supportedTypesForNode table
                // that LoadSupportedTypesForNode fills.
                var nodeKey = node ?? typeof (Type);

                if (_supportedTypesForNode.ContainsKey(nodeKey))
                    return _supportedTypesForNode[nodeKey];

                var supportedNodes = new List<Type>();
                foreach (var impl in SupportedTreeNodesImplementors)
                {
                    try
                    {
                        supportedNodes.AddRange(impl.SupportedTypesForNode(node) ?? new Type[0]);
                    }
                    catch (Exception)
                    {
                        // Eat the exception for a faulty implementor
                    }
                }

                // The entry is stored even when empty. GetSupportedTypesForNodeType then receives
                // the empty array for a type with no built-in children and stops descending below
                // it.
                _supportedTypesForNode[nodeKey] = supportedNodes.Distinct().ToArray();
                return _supportedTypesForNode[nodeKey];
            }

            /// <summary>
            /// Gets the supported types for template creation.
            /// </summary>
            /// <param name="node">The node.</param>
            /// <returns></returns>
            private Type[] GetSupportedTypesForTemplateCreation(Type node)
            {
                // Uses the same scheme a third time, over the implementors' template-creation
                // answers and the _supportedTypesForTemplateCreation table.
                var nodeKey = node ?? typeof (Type);

                if (_supportedTypesForTemplateCreation.ContainsKey(nodeKey))
                    return _supportedTypesForTemplateCreation[nodeKey];

                var supportedNodes = new List<Type>();
                foreach (var impl in SupportedTreeNodesImplementors)
                {
                    try
                    {
                        supportedNodes.AddRange(impl.SupportedTypesForTemplateCreation(node) ?? new Type[0]);
                    }
                    catch (Exception)
                    {
                        // Eat the exception for a faulty implementor
                    }
                }

                // The entry is deduplicated and cached like the other two tables. An empty array
                // is stored for a type with no template children.
                _supportedTypesForTemplateCreation[nodeKey] = supportedNodes.Distinct().ToArray();

                return _supportedTypesForTemplateCreation[nodeKey];
            }

            /// <summary>
            /// Gets the supported types for creation.
            /// </summary>
            /// <param name="node">The node.</param>
            /// <returns></returns>
            public override Type[] SupportedTypesForCreation(Type node)
            {
                // The typeof(Type) key doubles as the loaded flag. The root call in
                // LoadSupportedTypesForCreation always writes that key first, so the built-in
                // creation table is loaded once per extender instance.
                if (!_supportedTypesForCreation.ContainsKey(typeof (Type)))
                {
                    LoadSupportedTypesForCreation();
                }

                // Here a null root is replaced by typeof(Type) before the lookup, so on a cache
                // miss the implementors would be asked with typeof(Type) instead of null. After
                // loading, the root entry already exists, so that miss does not occur.
                var nodeKey = node ?? typeof (Type);

                // A type that the built-in table does not name reaches the implementors on its
                // first request and is served from the cache after that.
                return GetSupportedTypesForCreation(nodeKey);
            }

            /// <summary>
            /// Supporteds the types for creation.
            /// </summary>
            /// <param name="node">The node.</param>
            /// <param name="parentComponent">The parent component.</param>
            /// <returns></returns>
            public override Type[] SupportedTypesForCreation(Type node, IClientComponent parentComponent)
            {
                // Clusters are handled apart from other types. The controller types offered under
                // a cluster depend on its encryption setting, which comes from the parent's key
                // or, failing that, from the cluster object itself.
                if (node == typeof (Cluster))
                {
                    Cluster cluster = null;
                    SecurityObjectDefinitions.EncryptionSettingValue encryptionSetting;

                    // Only the first data object key of the parent is used, so the parent must
                    // carry at least one key, and that key is expected to be an ObjectKey.
                    var key = parentComponent.DataObjectKeys[0] as ObjectKey;
                    // A setting carried in the key's Tag avoids a server lookup. In that case
                    // cluster stays null, so the dialup check in the NonEncrypted case cannot
                    // apply.
                    if (key.ContainsProperty<SecurityObjectDefinitions.EncryptionSettingValue>("EncryptionSetting"))
                    {
                        encryptionSetting = (SecurityObjectDefinitions.EncryptionSettingValue) key.Tag["EncryptionSetting"];
                    }
                    else
                    {
                        // Otherwise the cluster is fetched through the server connection. If no
                        // Cluster comes back, an empty list is returned and the implementors are
                        // not asked.
                        cluster = ClientServerConnection.Instance.FindObject(key, false) as Cluster;
                        if (cluster != null)
                        {
                            encryptionSetting = cluster.EncryptionSetting;
                        }
                        else
                        {
                            return new Type[0];
                        }
                    }
                    // Encrypted and NonEncrypted return fixed lists; a cluster with no setting
                    // (Unknown) falls through to the plug-in loop below.
                    switch (encryptionSetting)
                    {
                        // Encrypted returns its fixed list directly, without asking any
                        // implementor.
                        case SecurityObjectDefinitions.EncryptionSettingValue.Encrypted:
                            var types = new List<Type>
                            {
                                typeof (iStarEdgeController),
                                typeof (iStareXController),
                                typeof (iStarUltraController),
                                typeof (iStarVideoController),
                                typeof (iStarUltraLiteController)
                            };
                            return types.ToArray();
                        // Unknown leaves the switch with node still Cluster and continues into the
                        // implementor loop, as does any value that no case matches.
                        case SecurityObjectDefinitions.EncryptionSettingValue.Unknown:
                            break;
                        case SecurityObjectDefinitions.EncryptionSettingValue.NonEncrypted:
                            // If the encryption is Optional, no controller types are offered for a dialup cluster
                            if (cluster != null && cluster.IsDialup)
                                return new Type[0];

                            // NonEncrypted offers the classic and pro models in place of the edge and
                            // eX models of Encrypted; the ultra, video and ultra lite models
                            // appear in both lists.
                            return new[]
                                   {
                                       typeof (iStarClassicController),
                                       typeof (iStarProController),
                                       typeof (iStarUltraController),
                                       typeof (iStarVideoController),
                                       typeof (iStarUltraLiteController)
                                   };
                    }
                }

                // The first non-empty answer wins. Implementors are asked in discovery order, and
                // a null answer, an empty answer or an exception moves on to the next one. Unlike
                // the single-argument overload, nothing is merged or cached here.
                foreach (var impl in SupportedTreeNodesImplementors)
                {
                    try
                    {
                        var supportedTypes = impl.SupportedTypesForCreation(node, parentComponent);
                        if (supportedTypes != null && supportedTypes.Length > 0)
                        {
                            return supportedTypes;
                        }
                    }
                    catch (Exception)
                    {
                        // Eat the exception for a faulty implementor
                    }
                }

                // When no implementor answers, the parent gets an empty list, not null.
                return new Type[0];
            }

            /// <summary>
            /// Gets the supported types for node.
            /// </summary>
            /// <param name="node">The node.</param>
            /// <returns></returns>
            public override Type[] SupportedTypesForNode(Type node)
            {
                // Uses the same load-once check as SupportedTypesForCreation, relying on the
                // typeof(Type) entry written by the root call of LoadSupportedTypesForNode.
                if (!_supportedTypesForNode.ContainsKey(typeof (Type)))
                {
                    LoadSupportedTypesForNode();
                }

                // As in SupportedTypesForCreation, a null node is looked up under typeof(Type),
                // which the loader has already filled with the root list.
                var nodeKey = node ?? typeof (Type);

                return GetSupportedTypesForNode(nodeKey);
            }

            #region Load Supported Types for Creation

            /// <summary>
            /// Loads the supported types for creation.
            /// </summary>
            private void LoadSupportedTypesForCreation()
            {
                // Root - hardware
                GetSupportedTypesForCreationType(null,
                    typeof (DigitalCertificate),
                    typeof (RMReaderLCDMessageSet),
                    typeof (HardwareFolder),
                    typeof (Floor),
                    typeof (CommPort),
                    typeof (AfterHoursReaderGroup));

                // The root and HardwareFolder lists here match those in LoadSupportedTypesForNode.
                // No built-in creation entry exists for Cluster, so the controllers a cluster
                // offers come from the two-argument overload.
                GetSupportedTypesForCreationType(typeof (HardwareFolder),
                    typeof (CommPortApc),
                    typeof (Cluster),
                    typeof (ISCController),
                    typeof (ApcController),
                    typeof (CommPortiSTAR),
                    typeof (HostModem));

                // iStar Controller
                GetSupportedTypesForCreationType(typeof (iStarController),
                    typeof (iStarDoor),
                    typeof (Elevator));

                // ISC CompactController
                GetSupportedTypesForCreationType(typeof (ISCController), typeof (Elevator));

                // ISCBoard may create only ISCDoor children in this table, while its node entry
                // also lists inputs, readers and outputs.
                GetSupportedTypesForCreationType(typeof (ISCBoard), typeof (ISCDoor));

                // Apc Controller
                GetSupportedTypesForCreationType(typeof (ApcController),
                    typeof (ApcDoor),
                    typeof (Elevator));

            }

            /// <summary>
            /// Gets the supported types for creation type.
            /// </summary>
            /// <param name="nodeType">Type of the node.</param>
            /// <param name="internalTypes">The internal types.</param>
            private void GetSupportedTypesForCreationType(Type nodeType, params Type[] internalTypes)
            {
                // Writes one parent's entry as its built-in types followed by the implementor
                // types for that parent. It then descends into each implementor-added type, so
                // their own children are cached as well.
                var nodeKey = nodeType ?? typeof (Type);

                var allTypes = new List<Type>(internalTypes);

                // Asks with the raw nodeType, so the root call passes null to the implementors.
                // This call also caches the implementor answer under nodeKey, and the assignment
                // below then overwrites it.
                var types = GetSupportedTypesForCreation(nodeType);

                // A parent with neither built-in nor implementor children gets no combined entry.
                // The empty implementor answer cached just above remains.
                if (internalTypes.Length == 0 && types.Length == 0)
                    return; // if no types found exit this method

                allTypes.AddRange(types);
                // Built-in types come first. The list is stored without removing duplicates, so a
                // type given both here and by an implementor appears twice.
                _supportedTypesForCreation[nodeKey] = allTypes.ToArray();

                // Only implementor-added types are descended into. Built-in children such as
                // iStarDoor get entries only if they appear as parents in the loader or are asked
                // for later.
                foreach (var type in types)
                {
                    // The recursive call passes no built-in types, so for each child it caches the
                    // implementor answer and goes deeper only when that answer is not empty.
                    GetSupportedTypesForCreationType(type);
                }
            }

            #endregion Load Supported Types for Creation

            #region Load Supported Types for Node

            /// <summary>
            /// Loads the supported types for node.
            /// </summary>
            private void LoadSupportedTypesForNode()
            {
                // Root - hardware
                GetSupportedTypesForNodeType(null,
                    typeof (DigitalCertificate),
                    typeof (RMReaderLCDMessageSet),
                    typeof (HardwareFolder),
                    typeof (Floor),
                    typeof (CommPort),
                    typeof (AfterHoursReaderGroup));
                // Cluster shows only iStarController as a built-in child. The controller's own
                // list is built last, below, because it depends on several version checks.
                GetSupportedTypesForNodeType(typeof (HardwareFolder),
                    typeof (CommPortApc),
                    typeof (Cluster),
                    typeof (ISCController),
                    typeof (ApcController),
                    typeof (CommPortiSTAR),
                    typeof (HostModem));
                // iStar Controller
                GetSupportedTypesForNodeType(typeof (Cluster),
                    typeof (iStarController));
                // Board entries list the point types each board can hold. Output is one shared
                // type that appears under iStar, ISC and Apc parents alike.
                GetSupportedTypesForNodeType(typeof (iStarACMBoard),
                    typeof (iStarInput),
                    typeof (Output),
                    typeof (iStarReader),
                    typeof (iStarInputBoard),
                    typeof (iStarOutputBoard));
                GetSupportedTypesForNodeType(typeof (iStarUltraACMBoard),
                    typeof (iStarInput),
                    typeof (Output),
                    typeof (iStarReader),
                    typeof (iStarComBoard));
                // Readers are parents in this table as well, each holding iStarInput and Output
                // children.
                GetSupportedTypesForNodeType(typeof (iStarReader),
                    typeof (iStarInput),
                    typeof (Output));
                GetSupportedTypesForNodeType(typeof (iStarPIM485Reader),
                    typeof (iStarInput),
                    typeof (Output));
                GetSupportedTypesForNodeType(typeof (iStarOutputBoard),
                    typeof (iStarInput),
                    typeof (Output));
                GetSupportedTypesForNodeType(typeof (iStarInputBoard),
                    typeof (iStarInput));
                // ISC CompactController
                GetSupportedTypesForNodeType(typeof (ISCController),
                    typeof (ISCBoard),
                    typeof (Elevator));
                GetSupportedTypesForNodeType(typeof (ISCBoard),
                    typeof (ISCInput),
                    typeof (ISCReader),
                    typeof (Output),
                    typeof (ISCDoor));
                // Apc Controller
                GetSupportedTypesForNodeType(typeof (ApcController),
                    typeof (ApcAddOnBoard),
                    typeof (ApcInput),
                    typeof (Output),
                    typeof (ApcReader),
                    typeof (ApcDoor),
                    typeof (Elevator));
                // The Apc add-on board groups the input, output and star coupler boards, and each
                // of those has its own entry below.
                GetSupportedTypesForNodeType(typeof (ApcAddOnBoard),
                    typeof (ApcI32InputBoard),
                    typeof (ApcI8InputBoard),
                    typeof (ApcR48OutputBoard),
                    typeof (ApcR8OutputBoard),
                    typeof (ApcStarCouplerMiniStar),
                    typeof (ApcStarCouplerStar),
                    typeof (ApcStarCouplerWPSC));
                GetSupportedTypesForNodeType(typeof (ApcReader),
                    typeof (ApcInput),
                    typeof (Output));
                GetSupportedTypesForNodeType(typeof (ApcI32InputBoard),
                    typeof (ApcInput));
                GetSupportedTypesForNodeType(typeof (ApcR48OutputBoard),
                    typeof (Output));
                GetSupportedTypesForNodeType(typeof (ApcR8OutputBoard),
                    typeof (ApcInput),
                    typeof (Output));
                GetSupportedTypesForNodeType(typeof (ApcI8InputBoard),
                    typeof (ApcInput));
                GetSupportedTypesForNodeType(typeof (ApcStarCouplerMiniStar),
                    typeof (ApcReader));
                GetSupportedTypesForNodeType(typeof (ApcStarCouplerStar),
                    typeof (ApcInput),
                    typeof (Output),
                    typeof (ApcReader));
                GetSupportedTypesForNodeType(typeof (ApcStarCouplerWPSC),
                    typeof (ApcInput),
                    typeof (ApcReader));
                // iSTAR Ultra IP Controller
                var subTypes = new List<Type>();
                // From here on, the entries depend on DataUtilities.IsSupportedInVersion. When a
                // check fails, the parent gets an empty built-in list, and unless an implementor
                // adds types, it gets no entry at all.
                if (DataUtilities.IsSupportedInVersion(typeof (iSTARAperioReader)))
                {
                    subTypes.Add(typeof (iStarInput));
                }

                GetSupportedTypesForNodeType(typeof(iSTARAperioReader),
                    subTypes.ToArray());

                // One list is reused for each parent. ToArray copies the current contents, so
                // without Clear the next parent would also inherit the previous parent's types.
                subTypes.Clear();

                // For example, when iStarUltraIPACMBoard is not supported, subTypes stays empty
                // and that board shows only what implementors supply.
                if (DataUtilities.IsSupportedInVersion(typeof (iStarUltraIPACMBoard)))
                {
                    subTypes.AddRange(new[]
                    {typeof (iStarInput), typeof (Output), typeof (iStarReader), typeof (iStarComBoard)});
                }

                GetSupportedTypesForNodeType(typeof (iStarUltraIPACMBoard), subTypes.ToArray());

                subTypes.Clear();

                // iStarGCBoard always lists iStarPIM485Board, even when the iStarPIM485Board
                // version check further down leaves the PIM485 board itself with no built-in
                // children.
                subTypes.Add(typeof(iStarPIM485Board));

                if (DataUtilities.IsSupportedInVersion(typeof(iStarAperioHubBoard)))
                {
                    subTypes.Add(typeof(iStarAperioHubBoard));
                }

                GetSupportedTypesForNodeType(typeof(iStarGCBoard), subTypes.ToArray());

                subTypes.Clear();

                // iStarComBoard always lists these four types. The Aperio hub board is added only
                // when its version check passes.
                subTypes.AddRange(new[]
                {typeof (iStarInputBoard), 
                typeof (iStarOutputBoard), 
                typeof (iStarReader),
                typeof(iStarPIM485Board)});

                if (DataUtilities.IsSupportedInVersion(typeof (iStarAperioHubBoard)))
                {
                    subTypes.Add(typeof(iStarAperioHubBoard));
                }

                GetSupportedTypesForNodeType(typeof(iStarComBoard), subTypes.ToArray());

                subTypes.Clear();

                // Every child of the Aperio hub board depends on the hub board's own version
                // check.
                if (DataUtilities.IsSupportedInVersion(typeof(iStarAperioHubBoard)))
                {
                    subTypes.AddRange(new[] { typeof(iSTARAperioReader), typeof(iStarAperioDoor), typeof(iStarInput) });
                }

                GetSupportedTypesForNodeType(typeof(iStarAperioHubBoard), subTypes.ToArray());

                subTypes.Clear();

                if (DataUtilities.IsSupportedInVersion(typeof(iStarPIM485Board)))
                {
                    subTypes.AddRange(new[]
                    {typeof (iStarPIM485Reader), typeof (iStarInput)});
                }

                GetSupportedTypesForNodeType(typeof(iStarPIM485Board), subTypes.ToArray());

            // The controller list starts with seven types that are listed without any check, then
            // adds boards that depend on version checks.
            subTypes.Clear();
                subTypes.AddRange(new[]
               {typeof (iStarComBoard), typeof (iStarACMBoard),
                typeof (iStarInput), typeof (Output), typeof (iStarDoor), typeof (Elevator), typeof(iStarReader)});

                // The GC board depends on the iStarPIM485Board check, not on a check of its own
                // type.
                if (DataUtilities.IsSupportedInVersion(typeof(iStarPIM485Board)))
                    subTypes.Add(typeof(iStarGCBoard));

                if (DataUtilities.IsSupportedInVersion(typeof (iStarUltraController)))
                {
                    subTypes.AddRange(new[] {typeof (iStarUltraACMBoard), typeof (iStarAperioDoor)});
                }
                // iStarAperioHubBoard is added here without a version check, unlike in the
                // iStarGCBoard and iStarComBoard lists above.
                subTypes.Add(typeof(iStarAperioHubBoard));

                if (DataUtilities.IsSupportedInVersion(typeof (iStarUltraIPACMBoard)))
                {
                    subTypes.Add(typeof (iStarUltraIPACMBoard));
                }

                // For example, with only the ultra controller check passing, the controller entry
                // holds the seven base types plus iStarUltraACMBoard, iStarAperioDoor and
                // iStarAperioHubBoard, ten types in all, followed by any implementor types.
                GetSupportedTypesForNodeType(typeof (iStarController), subTypes.ToArray());
            }

            /// <summary>
            /// Gets the supported types for node type.
            /// </summary>
            /// <param name="nodeType">Type of the node.</param>
            /// <param name="internalTypes">The internal types.</param>
            private void GetSupportedTypesForNodeType(Type nodeType, params Type[] internalTypes)
            {
                // Works like GetSupportedTypesForCreationType, but the combined list is
                // deduplicated, so a type given both here and by an implementor appears once.
                var nodeKey = nodeType ?? typeof (Type);

                var allTypes = new List<Type>(internalTypes);

                var types = GetSupportedTypesForNode(nodeType);

                if (internalTypes.Length == 0 && types.Length == 0)
                    return; // if no types found exit this method

                allTypes.AddRange(types);
                _supportedTypesForNode[nodeKey] = allTypes.Distinct().ToArray();

                foreach (var type in types)
                {
                    GetSupportedTypesForNodeType(type);
                }
            }

            #endregion Load Supported Types for Node

            /// <summary>
            /// Gets the class folders image list. Has to be one list, with every class folder.
            /// </summary>
            /// <value>
            /// The class folders image list.
            /// </value>
            public override ImageList ClassFoldersImageList
            {
                get
                {
                    // A new ImageList is built on every read, keyed by the type's Name plus
                    // "_Folder". Several types share one resource; for example, every reader type
                    // and RMReaderLCDMessageSet use Reader_folder.
                    var images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

                    // for no-support data.  Just a safety-type thing
                    images.Images.Add(typeof(iStarInput).Name + "_Folder",
                        Properties.Resources.Input_Folder);
                    images.Images.Add(typeof(iStarReader).Name + "_Folder",
                        Properties.Resources.Reader_folder);
                    images.Images.Add(typeof(iStarPIM485Reader).Name + "_Folder",
                        Properties.Resources.Reader_folder);
                    images.Images.Add(typeof(iSTARAperioReader).Name + "_Folder",
                        Properties.Resources.Reader_folder);
                    images.Images.Add(typeof(iStarDoor).Name + "_Folder",
                        Properties.Resources.Door_folder);
                    images.Images.Add(typeof(ISCInput).Name + "_Folder",
                        Properties.Resources.Input_Folder);

                    images.Images.Add(typeof(ISCDoor).Name + "_Folder",
                        Properties.Resources.Door_folder);
                    images.Images.Add(typeof(iStarAperioDoor).Name + "_Folder",
                        Properties.Resources.Door_folder);
                    images.Images.Add(typeof(ISCReader).Name + "_Folder",
                        Properties.Resources.Reader_folder);
                    images.Images.Add(typeof(Output).Name + "_Folder",
                        Properties.Resources.Output_folder);
                    images.Images.Add(typeof(Floor).Name + "_Folder",
                        Properties.Resources.floorfolder16);
                    images.Images.Add(typeof(RMReaderLCDMessageSet).Name + "_Folder",
                        Properties.Resources.Reader_folder);
                    images.Images.Add(typeof(Elevator).Name + "_Folder",
                        Properties.Resources.Elevator_folder);
                    images.Images.Add(typeof(iStarInputBoard).Name + "_Folder",
                        Properties.Resources.Input_board_folder);
                    images.Images.Add(typeof(iStarOutputBoard).Name + "_Folder",
                        Properties.Resources.Output_board_folder);
                    images.Images.Add(typeof(CommPort).Name + "_Folder",
                        Properties.Resources.Commport_folder);
                    images.Images.Add(typeof(CommPortApc).Name + "_Folder",
                        Properties.Resources.Commport_folder);
                    images.Images.Add(typeof(ApcInput).Name + "_Folder",
                        Properties.Resources.Input_Folder);
                    images.Images.Add(typeof(ApcReader).Name + "_Folder",
                        Properties.Resources.Reader_folder);
                    images.Images.Add(typeof(ApcDoor).Name + "_Folder",
                        Properties.Resources.Door_folder);
                    images.Images.Add(typeof(ApcI32InputBoard).Name + "_Folder",
                        Properties.Resources.Input_board_folder);
                    images.Images.Add(typeof(ApcI8InputBoard).Name + "_Folder",
                        Properties.Resources.Input_board_folder);
                    images.Images.Add(typeof(ApcR48OutputBoard).Name + "_Folder",
                        Properties.Resources.Input_board_folder);
                    images.Images.Add(typeof(ApcR8OutputBoard).Name + "_Folder",
                        Properties.Resources.Output_board_folder);
                    images.Images.Add(typeof(ApcStarCouplerMiniStar).Name + "_Folder",
                        Properties.Resources.Input_board_folder);
                    images.Images.Add(typeof(ApcStarCouplerStar).Name + "_Folder",
                        Properties.Resources.Input_board_folder);
                    images.Images.Add(typeof(ApcStarCouplerWPSC).Name + "_Folder",
                        Properties.Resources.Input_board_folder);
                    images.Images.Add(typeof(CommPortiSTAR).Name + "_Folder",
                        Properties.Resources.Commport_folder);
                    images.Images.Add(typeof(HostModem).Name + "_Folder",
                        Properties.Resources.Modem_folder);

                    // Images from implementors are appended after the built-in ones.
                    foreach (var impl in SupportedTreeNodesImplementors)
                    {
                        try
                        {
                            // An implementor that throws adds no images, and the rest still run.
                            var imageList = impl.ClassFoldersImageList;
                            if (imageList != null && imageList.Count == 0) continue;
                            // Each entry supplies its own key and image, which are added as given.
                            foreach (var image in imageList)
                            {
                                images.Images.Add(image.Key, image.Value);
                            }
                        }
                        catch (Exception)
                        {
                            // Eat the exception for a faulty implementor
                        }
                    }

                    return images;
                }
            }

            /// <summary>
            /// Displays the friendly text for the class folder name.
            /// </summary>
            /// <param name="node">The node.</param>
            /// <returns></returns>
            public override string DisplayTextForClassFolder(Type node)
            {
                // node must not be null, because the first IsSubclassOf call dereferences it. The
                // checks run in order and the first match wins. IsSubclassOf does not match the
                // type itself, so typeof(Input) or typeof(Reader) as such falls through to later
                // checks.
                if (node == typeof(Output))
                    return Properties.Resources.Outputs;
                if (node.IsSubclassOf(typeof(Input)))
                    return Properties.Resources.Inputs;
                if (node.IsSubclassOf(typeof(Reader)))
                    return Properties.Resources.Readers;
                if (node == typeof(DigitalCertificate))
                    return Properties.Resources.DigitalCertificates;
                if (node == typeof(AfterHoursReaderGroup))
                    return Properties.Resources.AfterHoursReaderGroups;
                if (node == typeof(RMReaderLCDMessageSet))
                    return Properties.Resources.RMReaderLCDMessageSet;
                // This exact match comes before the IsSubclassOf(Door) check, so iStarAperioDoor
                // gets the AperioDoors caption even if it derives from Door.
                if (node == typeof(iStarAperioDoor))
                    return Properties.Resources.AperioDoors;
                if (node.IsSubclassOf(typeof(Door)))
                    return Properties.Resources.Doors;
                if (node == typeof(iStarOutputBoard))
                    return Properties.Resources.Outputboards;
                if (node == typeof(iStarInputBoard))
                    return Properties.Resources.Inputboards;
                if (node == typeof(CommPort))
                    return Properties.Resources.CommportISCs;
                if (node == typeof(CommPortApc))
                    return Properties.Resources.CommportApcs;
                if (node == typeof(Elevator))
                    return Properties.Resources.Elevators;
                if (node == typeof(ApcI32InputBoard))
                    return Properties.Resources.I32Inputboards;
                if (node == typeof(ApcI8InputBoard))
                    return Properties.Resources.I8Inputboards;
                if (node == typeof(ApcR48OutputBoard))
                    return Properties.Resources.R48Outputboards;
                if (node == typeof(ApcR8OutputBoard))
                    return Properties.Resources.R8Outputboards;
                if (node == typeof(ApcStarCouplerMiniStar))
                    return Properties.Resources.apcStarCouplerMiniStar;
                if (node == typeof(ApcStarCouplerStar))
                    return Properties.Resources.apCStarCouplerStar;
                if (node == typeof(ApcStarCouplerWPSC))
                    return Properties.Resources.apCStarCouplerWPSC;
                if (node == typeof(CommPortiSTAR))
                    return Properties.Resources.iSTARCommPort;
                if (node == typeof(HostModem))
                    return Properties.Resources.HostModem;
                // Any type not matched above, such as HardwareFolder or the controller types, is
                // passed on to the implementors.
                return GetDisplayTextForSupportedTreeNode(node);
            }

            /// <summary>
            /// Returns the first non-blank caption that any implementor gives for the type, in
            /// discovery order, or an empty string when none does. An implementor that throws is
            /// skipped.
            /// </summary>
            private string GetDisplayTextForSupportedTreeNode(Type node)
            {
                foreach (var metadata in SupportedTreeNodesImplementors)
                {
                    try
                    {
                        var displayText = metadata.GetDisplayTextForType(node);
                        if (!String.IsNullOrWhiteSpace(displayText))
                        {
                            return displayText;
                        }
                    }
                    catch
                    {
                        // Eat the exception for a faulty implementor
                    }
                }
                return string.Empty;
            }

            /// <summary>
            /// Returns a list of types that would normally be orphaned.  This list is
            /// used when calculating if a type is attached properly.  If it is not attached
            /// properly, it won't be displayed.
            /// </summary>
            /// <returns></returns>
            public override Type[] OrphanTypes()
            {
                // iStarController and Cluster are always listed. Implementor orphan types are
                // added after them, with null answers treated as empty and duplicates removed.
                var results = new List<Type>
                {
                    typeof(iStarController),
                    typeof(Cluster),
                };

                foreach (var impl in SupportedTreeNodesImplementors)
                {
                    try
                    {
                        results.AddRange(impl.OrphanTypes ?? new Type[0]);
                    }
                    catch (Exception)
                    {
                        // Eat the exception for a faulty implementor
                    }
                }
                return results.Distinct().ToArray();
            }

            /// <summary>
            /// Gets the supported types for template creation.
            /// </summary>
            /// <param name="node">The node.</param>
            /// <returns></returns>
            public override Type[] SupportedTypesForTemplateCreation(Type node)
            {
                // Uses the same load-once pattern keyed on typeof(Type).
                // LoadSupportedTypesForTemplateCreationNode has no root call, so the key is
                // written only by a lookup of the root below, and until then the loader runs on
                // each call. A rerun rebuilds the same entries, because each one merges the cached
                // list through Distinct.
                if (!_supportedTypesForTemplateCreation.ContainsKey(typeof (Type)))
                {
                    LoadSupportedTypesForTemplateCreationNode();
                }

                var nodeKey = node ?? typeof (Type);

                return GetSupportedTypesForTemplateCreation(nodeKey);
            }

            /// <summary>
            /// Each controller family lists its own input and reader types plus the shared Output
            /// type as template children.
            /// </summary>
            private void LoadSupportedTypesForTemplateCreationNode()
            {
                // iStar Controller
                GetSupportedTypesForTemplateCreationType(typeof (iStarController),
                    typeof (iStarInput),
                    typeof (Output),
                    typeof (iStarReader));

                // ISC CompactController
                GetSupportedTypesForTemplateCreationType(typeof (ISCController),
                    typeof (ISCInput),
                    typeof (Output),
                    typeof (ISCReader));

                // Apc Controller
                GetSupportedTypesForTemplateCreationType(typeof (ApcController),
                    typeof (ApcInput),
                    typeof (Output),
                    typeof (ApcReader));
            }

            /// <summary>
            /// Builds one parent's template entry and then descends into the types added by
            /// implementors, as the node helper does, with duplicates removed.
            /// </summary>
            private void GetSupportedTypesForTemplateCreationType(Type nodeType, params Type[] internalTypes)
            {
                var nodeKey = nodeType ?? typeof(Type);

                var allTypes = new List<Type>(internalTypes);

                var types = GetSupportedTypesForTemplateCreation(nodeType);

                if (internalTypes.Length == 0 && types.Length == 0)
                    return; // if no types found exit this method

                allTypes.AddRange(types);
                _supportedTypesForTemplateCreation[nodeKey] = allTypes.Distinct().ToArray();

                foreach (var type in types)
                {
                    GetSupportedTypesForTemplateCreationType(type);
                }
            }
        }

        #endregion Hardware Tree Class Extender

        /// <summary>
        /// This class defines the handheld types supported in the hardware tree view
        /// </summary>
        public class HandheldTreeExtender : CrossFireTreeExtender
        {
            /// <summary>
            /// Gives a fixed two-level branch: the root lists HardwareFolder, and HardwareFolder
            /// lists LORMEZA_Handheld. Any other type gets null rather than an empty array.
            /// </summary>
            public override Type[] SupportedTypesForNode(Type node)
            {
                if (node == null)
                    return new Type[] {typeof (HardwareFolder)};

                if (node == typeof (HardwareFolder))
                    return new Type[] {typeof (LORMEZA_Handheld)};

                return null;
            }

            /// <summary>
            /// The key is not used, and the answers match the single-argument overload.
            /// </summary>
            public override Type[] SupportedTypesForNode(Type node, ObjectKey key)
            {
                if (node == null)
                    return new Type[] { typeof(HardwareFolder) };

                if (node == typeof(HardwareFolder))
                    return new Type[] { typeof(LORMEZA_Handheld) };

                return null;
            }

            /// <summary>
            /// Creation reuses the node answers, including the null returned for unlisted types.
            /// </summary>
            public override Type[] SupportedTypesForCreation(Type node)
            {
                return SupportedTypesForNode(node);
            }

            /// <summary>
            /// Only the handheld type gets a caption; every other type gets an empty string.
            /// </summary>
            public override string DisplayTextForClassFolder(Type node)
            {
                if (node == typeof (LORMEZA_Handheld))
                    return Properties.Resources.LORMEZA_Handheld;

                return string.Empty;
            }

            public override ImageList ClassFoldersImageList
            {
                get
                {
                    // Supplies just the handheld folder icon, reusing the reader folder image
                    // under the same Name plus "_Folder" key form.
                    var images = new ImageList {ColorDepth = ColorDepth.Depth32Bit};
                    images.Images.Add(typeof (LORMEZA_Handheld).Name + "_Folder",
                        Properties.Resources.Reader_folder);

                    return images;
                }
            }
        }
        #endregion Class Extenders

        #region Public members

        /// <summary>
        /// Initializes a new instance of the <see cref="HardwarePane" /> class.
        /// </summary>
        public HardwarePane()
        {
            // The view is created with this pane and HardwareTreeType.Hardware and lives until
            // Dispose. ContainerControl, SupportedTypes, Initialize and UpdateNewButton all use
            // this one instance.
            _hardwareTreeView = new HardwareTreeView(this, HardwareTreeType.Hardware);
        }

        /// <summary>
        /// Gets the name of the pane.
        /// </summary>
        /// <value>
        /// The name of the pane.
        /// </value>
        public string PaneName
        {
            get { return Properties.Resources.HardwarePaneName; }
        }

        /// <summary>
        /// Gets the pane icon.
        /// </summary>
        /// <value>
        /// The pane icon.
        /// </value>
        public Image PaneIcon
        {
            get 
            {
                // Converts the icon resource to an Image on every read. The result is null if the
                // conversion does not yield an Image.
                IconConverter icon = new IconConverter();
                return icon.ConvertTo(Properties.Resources.Hardware, typeof(Image)) as Image;
            }
        }

        /// <summary>
        /// Gets the containing control that is used for the pane.
        /// </summary>
        /// <value>
        /// The containing control.
        /// </value>
        public Control ContainerControl
        {
            // The tree view itself serves as the pane's container control.
            get { return _hardwareTreeView; }
        }

        /// <summary>
        /// Gets a value indicating whether [support quick find].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [support quick find]; otherwise, <c>false</c>.
        /// </value>
        public bool QuickFind
        {
            // Quick find is reported as supported, while SearchBuilder below reports false.
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether [support search builder].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [support search builder]; otherwise, <c>false</c>.
        /// </value>
        public bool SearchBuilder
        {
            get { return false; }
        }

        /// <summary>
        /// Sets or gets the Active Type of 
        /// pane.  It allows for tracking of the 
        /// last selected object on a pane.
        /// </summary>
        public Type ActiveType
        {
            get { return _activeType; }
            set
            {
                // The value is stored before the event is raised, so handlers that read ActiveType
                // see the new type. The event is raised even when the value is unchanged or null.
                _activeType = value;
                if (ActiveTypeChanged != null)
                {
                    var activeTypeArgs = new NavigationActiveTypeEventArgs();
                    activeTypeArgs.NewActiveType = value;
                    ActiveTypeChanged(this, activeTypeArgs);
                }
            }
        }

        public ICollection<Type> SupportedTypes
        {
            get
            {
                // The tree view reports this collection, not the extenders in this class.
                return _hardwareTreeView.SupportedTypes;
            }
        }
        
        /// <summary>
        /// Occurs when [find].
        /// </summary>
        public event EventHandler<FindEventArgs> Find;

        /// <summary>
        /// Raises the find event handler.
        /// </summary>
        public void RaiseFind(FindEventArgs args)
        {
            // When nothing has subscribed, raising the event does nothing.
            if (Find != null)
                Find(this, args);
        }

        /// <summary>
        /// Event that is fired when the active type has changed.
        /// </summary>
        public event EventHandler<NavigationActiveTypeEventArgs> ActiveTypeChanged;

        /// <summary>
        /// Initialize the navigation pane.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // The wait cursor stays up for the duration of the tree load.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                _hardwareTreeView.Initialize();
                // The flag is set only after the tree view initializes without throwing. If
                // Initialize throws, the flag keeps its previous value and the finally block still
                // restores the cursor.
                _isInitialized = true;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Determines whether the current instance is initialized.
        /// </summary>
        /// <returns></returns>
        public bool IsInitialized()
        {
            return _isInitialized;
        }

        /// <summary>
        /// Updates the new button control based on the currently selected node.
        /// </summary>
        /// <param name="newButton">The new button.</param>
        /// <param name="filterType"></param>
        /// <param name="buildDropDownItems">if true opens the dropdown and builds the objects in the dropdown</param>
        public void UpdateNewButton(ToolStripSplitButton newButton, Type filterType, bool buildDropDownItems)
        {
            // The menu is built from the current tree selection, with filterType and
            // buildDropDownItems passed straight through.
            var menuStrip = _hardwareTreeView.BuildMenuForSelection(false, filterType, buildDropDownItems);

            // The old items are cleared first, so a null menu leaves the button with an empty
            // dropdown.
            newButton.DropDownItems.Clear();

            if (menuStrip != null)
            {
                // A ToolStripItem belongs to one ToolStrip at a time, so adding it to the button
                // moves it out of menuStrip.Items. Copying the items into an array first keeps
                // AddRange from reading a collection that shrinks as items move.
                var menuItems = new ToolStripItem[menuStrip.Items.Count];
                menuStrip.Items.CopyTo(menuItems, 0);

                newButton.DropDownItems.AddRange(menuItems);
            }
        }

        /// <summary>
        /// Tab text on the managent container
        /// </summary>
        public string ContainerTabText
        {
            get { return Properties.Resources.HardwareTree; }
        }

        /// <summary>
        /// Sets the pane to be delayed initialized. 
        /// </summary>
        public void DelayedInitialize()
        {
            // Only clears the flag, so IsInitialized reports false. The tree view is not touched,
            // and a later Initialize call initializes it again.
            _isInitialized = false;
        }


        #endregion Public members

        /// <summary>
        /// Performs application-defined tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Disposes the tree view created in the constructor, which is the pane's only field
            // holding a control.
            _hardwareTreeView.Dispose();
        }
    }
}
