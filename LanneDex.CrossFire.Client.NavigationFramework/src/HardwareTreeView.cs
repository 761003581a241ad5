using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// <para>Provides the hardware tree functionality</para>
    /// </summary>
    public partial class HardwareTreeView : UltraTree 
    {
        // The source of the navigation pane that is using this control.
        private ICustomNavigationPane _parentPane;

        // The type that the root node should show after been selected.
        private Type _rootActiveType;

        // The application server uri the callbacks are registered with.
        private Uri _currentUri;

        /// <summary>
        /// Used to store objects received from OnObjectChanged when the node was not present.
        /// This is a very unusual situation, but in the case of partitioned systems it may arise
        /// as we don't pass the active partition context in the hardware view.
        /// </summary>
        private Dictionary<string, IDataServiceObject> _lostChildObjects = 
            new Dictionary<string, IDataServiceObject>(); // key is object's ObjectKey text

        // Trace switch.
        private static TraceSwitch _traceSwitch = new TraceSwitch("HardwareTreeView","HardwareTreeView Trace Switch");

        // Type translations.
        private IDictionary<Type, string> _typeTranslations = 
            new Dictionary<Type, string>();

        // Supported types.
        private IList<Type> _supportedTypes =
            new List<Type>();

        // Orphan types.
        private ArrayList _orphanTypes = 
            new ArrayList();
  
        // Extenders.
        private IList<CrossFireTreeExtender> _extenders = 
            new List<CrossFireTreeExtender>();

        // Blank Partition name
        private string _blankPartitionName = " ";

        /// <summary>
        /// The delegate used to create new objects in the server
        /// </summary>
        /// <param name="newObject">The new object to create</param>
        private delegate void CreateHardwareTreeNodeDelegate(IDataServiceObject newObject, bool isExpanding, bool bSortTree = true);

        /// <summary>
        /// The delegate used to delete objects on the server
        /// </summary>
        /// <param name="nodeObjectKey">The ObjectKey of the node to delete</param>
        private delegate void DeleteHardwareTreeNodeDelegate(ObjectKey nodeObjectKey);

        /// <summary>
        /// The delegate used to update objects on the server
        /// </summary>
        /// <param name="updatedObject">The new object to update</param>
        private delegate void UpdateHardwareTreeNodeDelegate(UltraTreeNode node, ObjectChangedEventArgs args);

        /// <summary>
        /// The delegate used to reset the hardware tree.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private delegate void ResetHardwareTreeCallback(object sender, EventArgs e);

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HardwareTreeView"/> class.
        /// </summary>
        public HardwareTreeView(){

            // Required designer variable.
            InitializeComponent();

            // Enable drag and drop
            this.AllowDrop = true;
            // The drag and drop handlers let hardware be moved between hardware folders by
            // dragging.
            this.SelectionDragStart += new EventHandler(HardwareTreeView_SelectionDragStart);
            this.DragDrop += new DragEventHandler(HardwareTreeView_DragDrop);
            this.DragOver += new DragEventHandler(HardwareTreeView_DragOver);
            this.QueryContinueDrag += new QueryContinueDragEventHandler(HardwareTreeView_QueryContinueDrag);
            // Event handlers.
            this.MouseClick += new MouseEventHandler(HardwareTreeView_MouseClick);
            this.AfterSelect += new AfterNodeSelectEventHandler(HardwareTreeView_AfterSelect);
            this.MouseDoubleClick += new MouseEventHandler(HardwareTreeView_MouseDoubleClick);
            this.BeforeExpand += new BeforeNodeChangedEventHandler(HardwareTreeView_BeforeExpand);


            // Add the root node.
            this.Nodes.Add("Root", Properties.Resources.HardwareRoot);
            // The root always shows a plus sign so that its first expansion can trigger the lazy
            // load.
            this.Root.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
            this.BorderStyle = UIElementBorderStyle.None;
            this.HideSelection = false;

            // Enable sorting, but set the comparer to a folder comparison one, 
            // this folder one is used when comparing the top level nodes
            this.Override.Sort = SortType.Ascending;
            // Ascending sort with ClassFolderSortComparer is set on the tree. Later inserts call
            // RefreshSort only when this sort is active.
            this.Override.SortComparer = new ClassFolderSortComparer();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HardwareTreeView"/> class.
        /// </summary>
        /// <param name="parentPane">The parent pane.</param>
        /// <param name="hwType">Type of the hw.</param>
        public HardwareTreeView(ICustomNavigationPane parentPane, HardwareTreeType hwType) : this(){

            // Assigns.
            this._parentPane = parentPane;

            // Create extenders.
            Type[] extenders = TypeManager.Instance.FindTypesByBase(typeof(CrossFireTreeExtender));

            // Iterate.
            foreach(Type extenderType in extenders){

                try{

                    // Create.
                    CrossFireTreeExtender extender = 
                        extenderType.InvokeMember(null, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance, null, null, null, System.Globalization.CultureInfo.InvariantCulture) as CrossFireTreeExtender;

                    // Add if it's supported and of the correct type.
                    if (extender.SupportedTreeType == hwType){
                        // Extenders are loaded by reflection through their public parameterless
                        // constructor, and only those for this tree type are kept. One that fails
                        // to construct is logged and skipped.
                        _extenders.Add(extender);
                    }

                } catch(Exception e){

                    // Warn and skip.
                    if (_traceSwitch.TraceError){	
                        System.Diagnostics.Trace.WriteLine(
                            string.Format("The {0} hardware tree extender did not load correctly. {1}", extenderType.FullName, e.Message));
                    }
                }
            }

            // Add the imagelist images and supported types to this one.
            foreach(CrossFireTreeExtender extender in _extenders){

                try{

                    // Images.
                    ImageList list = extender.ClassFoldersImageList;

                    if (list != null) {
                        for(int i = 0; i < list.Images.Count; i++) {
                            // Extender images are merged into the shared list under their own
                            // keys. The "<ClassName>_Folder" keys decide where class folders are
                            // used.
                            imageList.Images.Add(list.Images.Keys[i], list.Images[i]);
                        }
                    }

                    // Orphan types.
                    Type[] orphans = extender.OrphanTypes();
                    if (orphans != null){
                        _orphanTypes.AddRange(orphans);
                    }

                    // Fill supported.
                    FillSupportedTypes(extender, null);

                } catch(Exception e){
                    if (_traceSwitch.TraceError){	
                        System.Diagnostics.Trace.WriteLine(
                            string.Format("Problem with the imagelist of extender: {0}. {1}", extender.GetType().FullName, e.Message));
                    }
                }
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the root node.
        /// </summary>
        /// <value>The root node.</value>
        public UltraTreeNode Root {	get { return Nodes["Root"];} }

        /// <summary>
        /// Gets the supported types.
        /// </summary>
        /// <value>The supported types.</value>
        public IList<Type> SupportedTypes {
            get { return _supportedTypes; }
        }

        #endregion


        #region methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize(){
            // This must run after the pane is set. Selecting the root and resetting triggers the
            // first top-level load through BeforeExpand.
            _rootActiveType = _parentPane.ActiveType;
            this.Root.Selected = true;
            this.ResetHardwareTree();
        }

        /// <summary>
        /// Builds the menu for the current selection.
        /// </summary>
        /// <param name="includeComponentMenus">including current component menus</param>
        /// <returns></returns>
        public ContextMenuStrip BuildMenuForSelection(bool includeComponentMenus, Type filterType, bool buildDropDownItems) {
           
			// The partition is chosen in this order: the parent node key's PartitionID if present,
			// then the selected object's own PartitionID, then the operator's active partition.
			int partitionID = ClientComponentsManager.TheCurrentOperator.ActivePartition;

            if (this.SelectedNodes.Count > 0) {
				ObjectKey parentObjectKey = null;
				// Get parent node escaping the root
				if (this.SelectedNodes[0].Parent != null) {
					parentObjectKey = this.SelectedNodes[0].Parent.Tag as ObjectKey;

					if (parentObjectKey != null && parentObjectKey.ContainsProperty<Int32>("PartitionID")) {
						partitionID = (Int32)parentObjectKey.Tag["PartitionID"];
					}
				}
				else {
					partitionID = ClientComponentsManager.TheCurrentOperator.ActivePartition;
				}
	            // It's the root node, we need to create the type based menu.
				ContextMenuStrip newMenu = null;
	            // Only the root keeps a Type in its Tag, and only if something stored one there.
	            // The constructor's Nodes.Add leaves it null.
	            if (this.SelectedNodes[0] == this.Root) {
	                Type type = this.SelectedNodes[0].Tag as Type;
				    newMenu = this.BuildContextMenuForType( 
	                        type, 
	                        partitionID,
	                        (filterType == null) ? (buildDropDownItems ? null : type) : filterType,
	                        buildDropDownItems,
	                        null);
	                // Insert the root context menu before all the rest
	                if (newMenu != null) {
	                    // Inserting the designer's reset item moves it from rootContextMenu into
	                    // this menu, because a ToolStripItem has only one owner.
	                    newMenu.Items.Insert(0, resetHardwareTree);
	                    newMenu.Items.Insert(1, new ToolStripSeparator());
	                } 
	            }
	            // It's a class folder.
				else if ((this.SelectedNodes[0].Tag as Type) != null) {
	                Type menuType = (Type)this.SelectedNodes[0].Tag;

	                // Get the parent type of this node.
	                Type parentNodeType = this.GetNodeParentType(this.SelectedNodes[0]);

				    // Create the custom menu from data.
				    newMenu = this.BuildContextMenuForType(menuType, parentNodeType, partitionID, buildDropDownItems);
	            } 
	            // It's an object.
				else if ((this.SelectedNodes[0].Tag as ObjectKey) != null) {
					ObjectKey key = (ObjectKey)this.SelectedNodes[0].Tag;

					if (parentObjectKey != null && parentObjectKey.ContainsProperty<Int32>("PartitionID")) {
						// Get partition from parent object key instead
						partitionID = (Int32)parentObjectKey.Tag["PartitionID"];
					}
					else if (key != null && key.ContainsProperty<Int32>("PartitionID")) {
						// Get partition from current object key instead
						partitionID = (Int32)key.Tag["PartitionID"];
					}

					// Build the context menu for the subscribers.
					newMenu = this.BuildContextMenuForObjectKey((ObjectKey)this.SelectedNodes[0].Tag, partitionID, includeComponentMenus, buildDropDownItems, filterType);
	            }
              
              // check if the current objects' partition is one of the partitions of the connected mas
              if (!MultiVersionEnvironmentHelper.IsClientCompatibleObject(partitionID))
              {
                TrayIcon.ShowBalloon(String.Empty, Properties.Resources.MultiVersion_IncompatibleObjectMsg, 2000); // timeout
                return null;
              }
              return newMenu;
          }
        return null;
      }

        /// <summary>
        /// Fills the supported types.
        /// </summary>
        /// <param name="extender">The extender.</param>
        /// <param name="type">The type.</param>
        private void FillSupportedTypes(CrossFireTreeExtender extender, Type type){

            // Check if this is a root call.
            if (type != null && !_supportedTypes.Contains(type)) {
                _supportedTypes.Add(type);
            }

            // Add all child types.
            Type[] types = extender.SupportedTypesForNode(type);

            if (types != null) {
                foreach (Type t in types) {
                    FillSupportedTypes(extender, t);
                }
            }
        }

        /// <summary>
        /// Loads the orphans.
        /// </summary>
        private void LoadOrphans(){
            
            // Iterate.
            foreach(Type orphanType in _orphanTypes){

                // Orphans are searched across all objects of each orphan type, with no where
                // clause.
                IDataServiceCollection orphans = ClientServerConnection.Instance.FindCollection(orphanType, null, null) as IDataServiceCollection;

                if (orphans != null){

                    // Avoid having to load Controller.Hardware property for each hardware object in the collection
                    orphans.LoadContainerOnEnumeration = false;

                    // Iterate and build.
                    foreach (IDataServiceObject orphan in orphans){
                        // Only objects with ParentObjectID of 0 or less are orphans. Callbacks are
                        // still registered for every object of the type.
                        if ((int)orphan.Property["ParentObjectID"] < 1) { //could be 0 or negative
                            this.BuildTreeObject(orphan, true);
                        }

                        List<String[]> propertyNames = new List<String[]>();
                        propertyNames.Add(new String[] { "Name", "ParentObjectID"});

                        // The callback is registered per object but keyed by type name, so the
                        // same type registration repeats once for each object in the collection.
                        ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new String[]{orphan.GetType().FullName}, new EventHandler(ObjectChanged), NotificationReturn.Object, propertyNames);
                        ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new String[]{orphan.GetType().FullName}, new EventHandler(ObjectDeleted), NotificationReturn.Object);
                    }

                    // Cleanup.
                    orphans.Dispose();
                }
            }
        }

        /// <summary>
        /// Gets the type of the node parent.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns></returns>
		private Type GetNodeParentType(UltraTreeNode node) {

            if (node != null) {
                UltraTreeNode parent = node.Parent;

                if (parent != null) {
                    // Class folders and untagged nodes are skipped while walking up. The first
                    // ancestor holding an ObjectKey supplies the type, and null means no object
                    // ancestor was found.
                    if ((parent.Tag as Type) != null || parent.Tag == null) {
                        return GetNodeParentType(parent);
                    } else if ((parent.Tag as ObjectKey) != null) {
                        return (parent.Tag as ObjectKey).ClassType;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the tree object.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        /// <param name="isExpanding"> return value from before expand</param>
		private void BuildTreeObject(IDataServiceObject dataObject, bool isExpanding, bool bSortTree=true) {
            if (dataObject == null) {
                Trace.WriteLineIf(_traceSwitch.TraceWarning,"HardwareTreeView.BuildTreeObject: appending a null object");
                return;
	        }

            // Don't load templates
            if (dataObject.ObjectKey.Template) {
                Trace.WriteLineIf(_traceSwitch.TraceVerbose, "HardwareTreeView.BuildTreeObject: skipping template - " + dataObject);
                return;
            }

            Trace.WriteLineIf(_traceSwitch.TraceInfo,"HardwareTreeView.BuildTreeObject: " + dataObject);
            
            if ((dataObject as IHardwareObject) != null) {
				IHardwareObject hwDataObject = dataObject as IHardwareObject;

                // Get the parent node.
                UltraTreeNode parentNode = null;
	            ObjectKey parentKey = null;

	            // An object is placed under the orphan folder only when its ParentObjectID is 0 or
	            // negative and its class is listed as an orphan type. Any other object is looked
	            // up under its declared parent key.
	            if (hwDataObject.ParentObjectID < 1 && _orphanTypes.Contains(dataObject.ObjectKey.ClassType)){
					parentNode = GetNodeByKey("OrphanFolder");
					// The orphan folder is created on demand when the first orphan arrives before
					// the root's orphan folder exists.
					if (parentNode == null) {
	                    parentNode = this.CreateOrphanFolder();
	                }
				}
				else{
	                // Parent node keys are ObjectKey.ToString() of (ParentObjectType,
	                // ParentObjectID). This only works because AddNodeForObject keys every object
	                // node the same way.
	                parentKey = new ObjectKey(hwDataObject.ParentObjectType, hwDataObject.ParentObjectID);
	                parentNode = this.GetNodeByKey(parentKey.ToString());
	            }

	            // The check is repeated because callbacks and expansion can both deliver the same
	            // object. A second delivery only logs a warning.
	            if (parentNode != null) {
					// Make sure it's expandable.
					parentNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;

					// If we already have this object, do nothing. This happens when objects get created
					// partitial (no names yet) and get added to the tree later with the OnObjectChanged call.
					if (this.GetNodeByKey(dataObject.ObjectKey.ToString()) == null) {
						// Create the new object node.
						UltraTreeNode newNode = this.AddNodeForObject(dataObject.ObjectKey, (string)dataObject.Property["Name"]);

						// A single extender reporting child types for this class is enough to show
						// the plus sign, so the search stops at the first such extender.
						foreach(CrossFireTreeExtender extender in _extenders){

							// Get supported types.
							Type[] supportedTypes = extender.SupportedTypesForNode(dataObject.ObjectKey.ClassType);

							if (supportedTypes != null){
								// Make sure it's expandable.
								newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
								break;
							}
						}

						// Don't add the class folder image if there is no image for it.
						if (imageList.Images[dataObject.ObjectKey.ClassType.Name + "_Folder"] != null) {
							// Add to the tree.
							string nodeKey = dataObject.ObjectKey.ClassType.FullName + parentNode.Key;

							UltraTreeNode classRootNode = this.GetNodeByKey(nodeKey);

							if (classRootNode == null) {
								// Check if the node needs to be shown in this case we don't try to find the class node
								if (parentNode.Nodes.Count == 0 && (!parentNode.Expanded && !isExpanding)) {
									parentNode.Expanded = true;
								} 
								else { 
									classRootNode = this.CreateClassFolder(dataObject, parentKey, nodeKey);
									// Class folders are inserted at index 0 so that, in an
									// unsorted tree, they appear before the parent's individual
									// objects.
									parentNode.Nodes.Insert(0, classRootNode);
								}
							}

							// Added both to the tree.
							if (classRootNode != null) {
								classRootNode.Nodes.Add(newNode);
							}
						} 
						else {
							// Check if the node needs to be shown in this case we don't try to find the class node
							if (parentNode.Nodes.Count == 0 && (!parentNode.Expanded && !isExpanding)) {
								parentNode.Expanded = true;
							} 

							// OPIN - 34353 
							// There is concurrency in this scenario, the ProcessMessageAsync operation adds nodes to the tree.
							// This function gets called with the GetNodeByKey returns null, then we execute
							// This adds the same node twice in the tree.
							if (this.GetNodeByKey(dataObject.ObjectKey.ToString()) == null) {
								parentNode.Nodes.Add(newNode);
							}
						}

						// Check if we have child objects that were previously lost
						_lostChildObjects.Remove(dataObject.ObjectKey.ToString());
						this.RecoverLostChildObjects(dataObject.ObjectKey, isExpanding);
					} 
					else {
						Trace.WriteLineIf(_traceSwitch.TraceWarning, "HardwareTreeView.BuildTreeObject: object has been already appended - " + dataObject);
					}

					// bSortTree is false only during bulk expansion, which sorts once at the end.
					// Single inserts from callbacks re-sort the affected level.
					if (this.Nodes.SortResolved != SortType.None && bSortTree) {
						// There is no point in doing this if the tree is not sorted.
						this.RefreshSort(parentNode.Nodes, false);
					}

	            } else {
					// The parent node is not in the tree, for example because it was never
					// expanded. The object is kept by key text and rebuilt when that parent
					// appears. A later delivery with the same key replaces the stored object.
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, "HardwareTreeView.BuildTreeObject: lost object - " + dataObject);

					// Store the object on the "lost" list
					_lostChildObjects[dataObject.ObjectKey.ToString()] = dataObject;
	            }
			}
            else if (dataObject.ObjectKey.ClassType.BaseType == typeof(HardwareFolder)) {
                String folderText = (String)dataObject.Property["Name"];

                // Don't show the folder when its partition name is a blank string
                bool showPartitionName = true;

                if(LanneDex.CrossFire.Common.Misc.Utility.IsPartitionedSystem())
                {
                    // On partitioned systems this assumes the key's Tag carries an int
                    // "PartitionID". The cast throws if it is missing.
                    int partitionID = (int)dataObject.ObjectKey.Tag["PartitionID"];
                    String partitionName = LanneDex.CrossFire.Common.Misc.Utility.GetPartitionName(partitionID);

                    // A partition whose name equals the single-space _blankPartitionName hides the
                    // folder entirely. That means the folder is never added to the tree, not just
                    // shown without its partition label.
                    if (string.Compare(_blankPartitionName, partitionName) == 0)
                    {
                        showPartitionName = false;
                    }

                    folderText = string.Format(Properties.Resources.NameAndPartitionName, folderText, partitionName);
                }

                if (showPartitionName)
                {
                    UltraTreeNode newRoot = new UltraTreeNode(dataObject.ObjectKey.ToString(), folderText);
                    newRoot.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                    newRoot.Override.NodeAppearance.Image = imageList.Images["folder"];
                    newRoot.Tag = dataObject.ObjectKey;
                    this.Root.Nodes.Add(newRoot);
                    if (this.Nodes.SortResolved != SortType.None && bSortTree)
                    {
                        // Only do this if it is sorted and not when initially building the tree
                        this.RefreshSort(this.Root.Nodes, false);
                    }
                }
			}
			else if (GetNodeByKey(dataObject.ObjectKey.ToString()) == null){
				// Create the new root class node.
				UltraTreeNode newNode = this.AddNodeForObject(dataObject.ObjectKey, (string)dataObject.Property["Name"]);

				// Find the class root node.
				UltraTreeNode classRootNode = this.GetNodeByKey(dataObject.ObjectKey.ClassType.FullName + "_Root");

				// Create a new class node if necessary.
				if (classRootNode == null) {
					classRootNode = this.CreateClassFolder(dataObject, null, null);
					this.Root.Nodes.Insert(0, classRootNode);
				}

				// Add to the class node.
				classRootNode.Nodes.Add(newNode);

                if(this.Nodes.SortResolved != SortType.None && bSortTree)
                {
                    // only do this if it is sorted and not whe initially building the Tree
                    this.RefreshSort(classRootNode.Nodes, false);
                }
			}
			else{ // see OPIN - 34353, this function can be called multiple times for the same object
				Trace.WriteLineIf(_traceSwitch.TraceWarning, "HardwareTreeView.BuildTreeObject: object has been already appended - " + dataObject);
			}
        }

        /// <summary>
        /// Recover lost child objects, adding back in the tree those that belonged to the given parent
        /// </summary>
        /// <param name="parentKey">Only lost objects that belonged to this parent will be added back</param>
        /// <param name="isExpanding">return value from before expand</param>
        private void RecoverLostChildObjects(ObjectKey parentKey, bool isExpanding)
        {
            // Iterate over all the lost objects
            IDataServiceObject[] objectsInList = _lostChildObjects.Values.ToArray();
            // The loop iterates a snapshot array because BuildTreeObject, called inside, removes
            // and can add entries in _lostChildObjects.
            foreach (IDataServiceObject dataObject in objectsInList)
            {
                // Every lost entry came from the IHardwareObject branch of BuildTreeObject, so the
                // cast holds for the values stored there.
                IHardwareObject hwDataObject = (IHardwareObject)dataObject;

                ObjectKey objParentKey = new ObjectKey(hwDataObject.ParentObjectType, hwDataObject.ParentObjectID);

                // If the missing parent is the one that has now been found
                if (parentKey.ToString().Equals(objParentKey.ToString()))
                {
                    // No longer lost: prevents recovering it again in next loop iterations accidentally
                    _lostChildObjects.Remove(dataObject.ObjectKey.ToString());

                    Trace.WriteLineIf(_traceSwitch.TraceVerbose,"HardwareTreeView.RecoverLostItem: " + dataObject);
					
                    this.BuildTreeObject(dataObject, isExpanding, true);
                }
            }
        }

        /// <summary>
        /// Creates the orphan folder.
        /// </summary>
        /// <returns></returns>
        private UltraTreeNode CreateOrphanFolder() {
            // Create it.
            UltraTreeNode treeNode = new UltraTreeNode("OrphanFolder", Properties.Resources.Orphan);
            treeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
			treeNode.Override.NodeAppearance.Image = imageList.Images["folder"];
            this.Root.Nodes.Add(treeNode);
            return treeNode;
        }

        /// <summary>
        /// Creates the class folder.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="nodeKey">The node key. Leave blank for the type or set it to xyx_ROOT.</param>
        /// <returns></returns>
        private UltraTreeNode CreateClassFolder(Type type, ObjectKey parentKey, string nodeKey) {

            UltraTreeNode newNode = new UltraTreeNode();
            newNode.Override.NodeDoubleClickAction = NodeDoubleClickAction.ToggleExpansion;
            newNode.Tag = type;

            // Go through the extenders and see if we have a label for the class folder.
            foreach(CrossFireTreeExtender extender in _extenders){

                // Get the translation for this extender.
                String str = extender.DisplayTextForClassFolder(type);
                // The first extender that returns a non-empty label wins, so extender load order
                // decides conflicts. A null return from an extender would throw here.
                if (str.Length > 0){

                    // Go.
                    newNode.Text = str;
                    break;
                }
            }

            // Use the regular type translation if the extenders didn't have a name.
            if (newNode.Text.Length == 0) {
                newNode.Text = CoreUtilities.GetTranslatedNameFromType(type);
            }

            // Use the root image for the class folder.
            if (imageList.Images[type.Name + "_Folder"] == null) {
                newNode.Override.NodeAppearance.Image = imageList.Images["folder"];
            } else {
                newNode.Override.NodeAppearance.Image = imageList.Images[type.Name + "_Folder"];
            }

            // Add to the tree.
            if (nodeKey != null && nodeKey.Length > 0) {
                newNode.Key = nodeKey;
            } else {
                newNode.Key = type.FullName + ((parentKey == null) ? "_Root" : parentKey.ToString());
            }

            return newNode;
        }

        /// <summary>
        /// Creates the class folder.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        /// <param name="nodeKey">The node key. Leave blank for the type or set it to xyx_ROOT.</param>
        /// <returns></returns>
        private UltraTreeNode CreateClassFolder(IDataServiceObject dataObject, ObjectKey parentKey, string nodeKey) {
            // Forward.
            return this.CreateClassFolder(dataObject.ObjectKey.ClassType, parentKey, nodeKey);
        }

        /// <summary>
        /// Adds the node for object.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="nodeText">The node text.</param>
        /// <returns>The created node.</returns>
        private UltraTreeNode AddNodeForObject(ObjectKey key, string nodeText) {
            // Build.

            // Create the node.
            if (key.Template) {
                return null;
            }

            UltraTreeNode treeNode = new UltraTreeNode();
            treeNode.Text = nodeText;
            // The node key is the ObjectKey text. GetNodeByKey lookups for parents, changes and
            // deletes all depend on this format.
            treeNode.Key = key.ToString();
            treeNode.Tag = key;
            treeNode.Override.NodeDoubleClickAction = NodeDoubleClickAction.ToggleExpansion;

            // First see if there's a client component implementation with an image for this
            // class
            if (imageList.Images[key.ClassType.Name] == null){
                IClientComponent comp = ClientComponentsManager.GetComponent(key.ClassType, false);
                if (comp != null){
                    if (comp.DisplayIcon != null){
                    // Convert to a 16x16 icon because there is no 16x16 icon in the icon collection, etc.
                        Icon smallerIcon = new Icon(comp.DisplayIcon, new Size(16, 16));
                        imageList.Images.Add(key.ClassType.Name, smallerIcon);
                    } else if (comp.DisplayImage != null){
                    // Or add the 32x32 image and hope that it's scalable.
                        imageList.Images.Add(key.ClassType.Name, comp.DisplayImage);
                    }
                    // The component is disposed right away because it is used only to read its
                    // image.
                    comp.Dispose();
                }
            }  

            // Set up the image with a default image
            treeNode.Override.NodeAppearance.Image = imageList.Images[key.ClassType.Name];

            return treeNode;
        }

        /// <summary>
        /// Builds the context menu for type.
        /// </summary>
        /// <param name="menuType">Type of the menu.</param>
        /// <param name="parentNodeType">Type of the parent node.</param>
        /// <returns></returns>
		private ContextMenuStrip BuildContextMenuForType(Type menuType, Type parentNodeType, Int32 partitionID, bool buildDropDownItems) {
		    // The parent type is used to build the menu, filtered to menuType. At most one
		    // top-level entry can match, and its submenu (New, Paste, templates) becomes the class
		    // folder's whole menu. The items are copied to an array first because AddRange moves
		    // them out of their current owner.
		    ContextMenuStrip newMenu = this.BuildContextMenuForType(parentNodeType, partitionID, menuType, buildDropDownItems, null);
			if (newMenu != null) {
				ContextMenuStrip ctxMenu = new ContextMenuStrip();
				ToolStripMenuItem newItem = newMenu.Items[0] as ToolStripMenuItem;
				ToolStripItem[] buf = new ToolStripItem[newItem.DropDownItems.Count];
				newItem.DropDownItems.CopyTo(buf, 0);
				ctxMenu.Items.AddRange(buf);
				return ctxMenu;
			}

			// This returns null when the parent type offers no creation entry for menuType.
			return null;
        }

        /// <summary>
        /// Builds the context menu for type.
        /// </summary>
        /// <param name="menuType">Type of the menu.</param>
        /// <param name="parentPartitionID"></param>
        /// <returns></returns>
        private ContextMenuStrip BuildContextMenuForType(Type menuType, int parentPartitionID, Type filterByType, bool buildDropDownItems, IClientComponent parentComponent) {
            // Go.
            ArrayList supportedTypesList = new ArrayList();

            // Templates as well.
            ArrayList supportedTemplateTypes = new ArrayList();
            
            // Create the root menu strip.
            ContextMenuStrip returnStrip = new ContextMenuStrip();

            // Iterate over all the types from all the extenders and build a list.
            Type[] types = null;

            // Types are merged across all extenders with duplicates removed. An extender gets the
            // component-aware overload only when the component implements
            // IHardwareTreeExtenderOverride.
            foreach(CrossFireTreeExtender extender in _extenders) {
                if (parentComponent != null && parentComponent is IHardwareTreeExtenderOverride){
                    types = extender.SupportedTypesForCreation(menuType, parentComponent);
                } else {
                    types = extender.SupportedTypesForCreation(menuType);
                }

                // Have types? Add all missing.
                if (types != null) {
                    foreach (Type supType in types) {
                        if (!supportedTypesList.Contains(supType)) {
                            supportedTypesList.Add(supType);
                        }
                    }
                }

                // Templates.
                types = extender.SupportedTypesForTemplateCreation(menuType);
                if (types != null){
                    // Template types are added without a duplicate check, so a type offered by two
                    // extenders appears twice in the loop below.
                    supportedTemplateTypes.AddRange(types);
                    supportedTypesList.AddRange(types);
                }
            }

            // OK - iterate over all the types and fill up the menu.
           foreach(Type cType in supportedTypesList){

               // Honour the filterByType value.
               if ((filterByType != null) && (cType != filterByType)){
                    continue;
               }

                // Get the client component type for this one.
                IClientComponent clientComponent = ClientComponentsManager.GetComponent(cType);

                if (clientComponent != null){

                    // Okiedokie - check if the component handles the NewExecutor verb.
                    if (clientComponent.Executors.Contains(NewExecutor.Name)){

                        // Create the menu item.
                        ToolStripMenuItem menuItem = new ToolStripMenuItem();

                        // Do localization.
                        if (_typeTranslations.ContainsKey(cType)) {
                            menuItem.Text = _typeTranslations[cType];
                        } else {
                            menuItem.Text = CoreUtilities.GetTranslatedNameFromType(cType);
                            _typeTranslations.Add(cType, menuItem.Text);
                        }

                        // Image.
                        menuItem.Image = clientComponent.ImageList.Images[clientComponent.ObjectClass.FullName];

                        // If the actual and the template types are different, we need to create a type selection submenu.
                        if (!supportedTemplateTypes.Contains(cType)) {
                            // Created the fixed new menu.
                            ToolStripMenuItem actualTypeNew = new ToolStripMenuItem();
                            actualTypeNew.Text = ClientResources.ResourceMgr.GetStringFromResourceId("NewVerbDisplayName");
                            actualTypeNew.Name = NewExecutor.Name;
                            actualTypeNew.Tag = clientComponent;
                            actualTypeNew.Click += new EventHandler(NewClicked);

                            // New is enabled only if the operator may create this type in the
                            // parent's partition and the type is licensed. A failed licence query
                            // counts as unlicensed.
                            bool authorized = false;
                            if (parentComponent is IHardwareTreeExtenderOverride) {
                                authorized = CanDoNew(parentPartitionID, clientComponent) && IsTypeLicensed(cType);
                            } else {
                                // The permission check uses a key with ID Int32.MinValue, so it is
                                // made against the class rather than against any existing object.
                                authorized = CanDoNew(parentPartitionID, clientComponent.GetType().ToString(), new ObjectKey(clientComponent.ObjectClass, Int32.MinValue), cType) && IsTypeLicensed(cType);
                            }

                            bool isMultiServerAuthorized = true;
                            bool masTypeFailed = true;
                            // Next step is to check that the object exist only in the Default partition
                            // and the current User Active Partition is the Default one
                            // OR Next check for objects that belong to database on MAS only
                            // When objects exist in both Default Partition only /MAS then please ensure that we only enable new if the active partition is default
                            if (authorized) {
                              // A type that exists only in the default partition is creatable only
                              // when the operator's active partition is the default partition of
                              // the responsible server. If no server is found, creation is denied.
                              if (DataUtilities.ExistInDefaultPartitionOnly(cType))
                              {
                                CoreApplicationServer server = ApplicationServerClient.Instance.FindResponsibleApplicationServer(ClientComponentsManager.TheCurrentOperator.ActivePartition);
                                isMultiServerAuthorized = (server != null && server.DefaultPartitionId == ClientComponentsManager.TheCurrentOperator.ActivePartition);
                              }
                              // A type not stored on the master server is creatable only when the
                              // responsible server is not the master. Despite its name,
                              // masTypeFailed stays true for types that are on the master server.
                              if (isMultiServerAuthorized && !DataUtilities.ExistOnMAS(cType)) {
                                CoreApplicationServer server = ApplicationServerClient.Instance.FindResponsibleApplicationServer(ClientComponentsManager.TheCurrentOperator.ActivePartition);
                                masTypeFailed = (server != null && !server.IsMasterApplicationServer);
                              }
                            }

                            actualTypeNew.Enabled = (authorized && isMultiServerAuthorized && masTypeFailed);
                           

                            // Add original new menu item.
                            menuItem.DropDownItems.Add(actualTypeNew);

                            // Add the paste menu item, if possible.
                            if(clientComponent.Executors.Contains(typeof(PasteExecutor).FullName)){
                                
                                // Get the menu item for this executor.
                                ClientComponentBase clientActual =  (clientComponent as ClientComponentBase);
                                ToolStripMenuItem cActual = clientActual.CreateMenuItem(
                                    (LanneDex.CrossFire.Client.Core.IExecutor)clientComponent.Executors[typeof(PasteExecutor).FullName]);

                                // Create the new item.
                                ToolStripMenuItem pasteMenuItem = new ToolStripMenuItem();
                                // Paste follows New's enabled state, so it is unavailable wherever
                                // New is.
                                pasteMenuItem.Enabled = actualTypeNew.Enabled;
                                pasteMenuItem.Click += new EventHandler(PasteFromClicked);
                                pasteMenuItem.Image = cActual.Image;
                                pasteMenuItem.Text  = cActual.Text;
                                pasteMenuItem.Tag = clientComponent;
                                pasteMenuItem.Name = cActual.Name;

                                // Add the new item.
                                menuItem.DropDownItems.Add(pasteMenuItem);
							
                                // Cleanup.
                                cActual.Dispose();
                                cActual = null;
                            }

                            // Check whether we should build a select type new too.
                            // Get the created templates for this type.
                            ToolStripItem[] items = null;

                            if (!(parentComponent is IHardwareTreeExtenderOverride)) {
                                items = ComponentsHelper.TemplateMenuItems( 
                                                         cType,
                                                         ClientResources.ResourceMgr.GetStringFromResourceId("NewTemplateVerbDisplayName"),
                                                         buildDropDownItems,                                                       
                                                         new EventHandler(newTemplateMenuItem_Click),
                                                         new EventHandler(newFromTemplateMenuItem_Click),
                                                         null,
                                                         null,
                                                         parentPartitionID);
                            } else {
                                items = ((IHardwareTreeExtenderOverride)parentComponent).TemplateMenuItems( 
                                                        cType, 
                                                        buildDropDownItems,
                                                        new EventHandler(newTemplateMenuItem_Click),
                                                        new EventHandler(newFromTemplateMenuItem_Click),
                                                        parentPartitionID);
                            }
                            // Disable all submenu if new parent just got disabled
                            if (items != null) {
                                for (int i = 0; i < items.Length; i++) {
                                    items[i].Enabled = actualTypeNew.Enabled;
                                }
                               
							    menuItem.DropDownItems.AddRange(items);
							}
                        } else {
                            // Get the created templates for this type.
                            ToolStripItem[] items = ComponentsHelper.TemplateMenuItems( 
                                                     cType,
                                                     ClientResources.ResourceMgr.GetStringFromResourceId("NewTemplateVerbDisplayName"),
                                                     false,
                                                     new EventHandler(newTemplateMenuItem_Click), 
                                                     null,
                                                     null,
                                                     null,
                                                     parentPartitionID);
                            if (items != null) {

                                //Disable Template of object that does not exist in MAS
                                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !DataUtilities.ExistOnMAS(cType))
                                {
                                    bool isMultiServerAuthorize = true;
                                    CoreApplicationServer server = ApplicationServerClient.Instance.FindResponsibleApplicationServer(ClientComponentsManager.TheCurrentOperator.ActivePartition);
                                    isMultiServerAuthorize = (server != null && !server.IsMasterApplicationServer);

                                    for (int i = 0; i < items.Length; i++)
                                    {
                                        items[i].Enabled = isMultiServerAuthorize;
                                    }
                                }
                                
                                menuItem.DropDownItems.AddRange(items);
                            }
                        }

                        // Insert into the return menu.
                        returnStrip.Items.Add(menuItem);
                    }
                }
           }

            // Check if we find the filter type - if not, return null.
            if (filterByType != null) {
                if (returnStrip.Items.Count <= 0) {
                    return null;
                }
            }

            // Voila.
            return returnStrip;
		}

        /// <summary>
        /// Builds the context menu for object key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="includeComponentMenus">true to include component menus.</param>
        /// <returns></returns>
        private ContextMenuStrip BuildContextMenuForObjectKey(ObjectKey key, Int32 partitionID, bool includeComponentMenus, bool buildDropDownItems, Type filterType) {
            // Create the return strip.
            ContextMenuStrip returnStrip = new ContextMenuStrip();

            // Check if we need to add our component menus.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(key.ClassType);

            if (clientComponent != null && key != null){
                // Add the key.
                clientComponent.DataObjectKeys.Add(key);

                // Get the menu if we want it.
                if (includeComponentMenus) {
                    returnStrip = clientComponent.ComponentMenu;
                }
            }

            // Go through the extenders and check what to add.
	        ContextMenuStrip extenderMenuStrip = null;
			if (clientComponent != null && clientComponent is IHardwareTreeExtenderOverride) {
				extenderMenuStrip = this.BuildContextMenuForType(
										key.ClassType, 
										partitionID, 
										(filterType == null) ? (buildDropDownItems ? null : key.ClassType) : filterType, 
										buildDropDownItems,
										clientComponent);
			} else {
				extenderMenuStrip = this.BuildContextMenuForType(
										key.ClassType, 
										partitionID, 
										(filterType == null) ? (buildDropDownItems ? null : key.ClassType) : filterType, 
										buildDropDownItems,
										null);
			}

            if (extenderMenuStrip != null) {

                // Sanity checks.
                if (returnStrip != null) {
                    if (extenderMenuStrip.Items.Count > 0) {
                        if (returnStrip.Items.Count > 0) {
                            returnStrip.Items.Add(new ToolStripSeparator());
                        }
                        ToolStripItem[] tmpItems = new ToolStripItem[extenderMenuStrip.Items.Count];
                        extenderMenuStrip.Items.CopyTo(tmpItems, 0);
                        returnStrip.Items.AddRange(tmpItems);
                    }
                }
            }

            return returnStrip;
        }

        /// <summary>
        /// Called when 'New' is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        private void NewClicked(object sender, EventArgs args){
            ToolStripMenuItem thisItem = sender as ToolStripMenuItem;
            // Each click handler reads its component from the menu item's Tag. This assumes the
            // menu was built from SelectedNodes[0], which is still selected.
            IClientComponent clientComponent = (thisItem.Tag as IClientComponent);
            if (clientComponent != null){

                // Get the node from where this creation was called.
                UltraTreeNode selectedNode = this.SelectedNodes[0];
                ObjectKey originalParentKey = null;
                // When a class folder is selected, the owner is the folder's parent object. When
                // an object is selected, the object itself becomes the parent of the new item.
                if(selectedNode.Tag as Type != null) {
                    originalParentKey = selectedNode.Parent.Tag as ObjectKey;
                } else {
                    originalParentKey = selectedNode.Tag as ObjectKey;
                }

                // Create a new data service object.
                IDataServiceObject newDataObject = ClientServerConnection.Instance.CreateObject(clientComponent.ObjectClass) as IDataServiceObject;
                if (newDataObject != null){
                    if(originalParentKey != null){
                        IHardwareObject newHardwareObj = newDataObject as IHardwareObject;
                        if(newHardwareObj != null){
                            // Populate the key information.
                            newHardwareObj.ParentObjectID = (int)originalParentKey.Values[0];
                            newHardwareObj.ParentObjectType = originalParentKey.ClassType;
                            ITemplateObject templateObject = newDataObject as ITemplateObject;
                            if(templateObject != null){
                                templateObject.ParentObjectKey = originalParentKey;
                            }

                            // If there's no direct subfolder for this class, then create one
                            if(imageList.Images.ContainsKey(newHardwareObj.GetType().Name + "_Folder")){
                                String nodeKey = newHardwareObj.GetType().FullName + selectedNode.Key;
                                UltraTreeNode thisClassNode = this.GetNodeByKey(nodeKey);
                                if(thisClassNode == null){
                                    nodeKey = newHardwareObj.GetType().FullName + selectedNode.Parent.Key;
                                    thisClassNode = this.GetNodeByKey(nodeKey);
                                    if(thisClassNode == null){
                                        // Create the class folder.
                                        thisClassNode = CreateClassFolder(newHardwareObj.GetType(), originalParentKey, null);
                                        selectedNode.Nodes.Insert(0, thisClassNode);
                                    }
                                }
                            }
                        }
                    }

                    // Set the component to contain this object
                    clientComponent.DataObjects.Clear();
                    clientComponent.DataObjects.Add(newDataObject);

                    // Execute the edit verb on the component
                    clientComponent.ExecuteVerb(EditExecutor.Name, null);

                    // Cleanup.
                    clientComponent.Dispose();

                    }else{
                        if( clientComponent != null){
                            clientComponent.Dispose();
                        }
                }
            }
        }

        /// <summary>
        /// Called when 'Paste From Existing' is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        private void PasteFromClicked(object sender, EventArgs args){

            ToolStripMenuItem thisItem = sender as ToolStripMenuItem;
            IClientComponent clientComponent = (thisItem.Tag as IClientComponent);
            if (clientComponent != null){

                // Get the node from where this creation was called.
                UltraTreeNode selectedNode = this.SelectedNodes[0];
                ObjectKey originalParentKey = null;
                if(selectedNode.Tag as Type != null) {
                    originalParentKey = selectedNode.Parent.Tag as ObjectKey;
                } else {
                    originalParentKey = selectedNode.Tag as ObjectKey;
                }
                
                // Paste runs only with a parent object as target. The component is disposed either
                // way.
                if(originalParentKey != null) {
                    clientComponent.DataObjectKeys.Clear();
                    clientComponent.DataObjectKeys.Add(originalParentKey);
                    clientComponent.ExecuteVerb(typeof(PasteExecutor).FullName, null);
                }

                // Cleanup.
                clientComponent.Dispose();
                
            }
            
        }

        /// <summary>
        /// Determines whether this instance can do new the specified partitionID.
        /// </summary>
        /// <param name="partitionID">The partitionID.</param>
        /// <param name="key">The key.</param>
        /// <param name="classType">Type of the class.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can do new the specified partitionID; otherwise, <c>false</c>.
        /// </returns>
        private bool CanDoNew(Int32 parentPartitionID, String classTypeString, ObjectKey key, Type classType) {
            bool returnValue = false;

            // Types without a PartitionID property use a per-object permission check through the
            // given key. Partitioned types are checked at type level, and only when the parent's
            // partition is the active partition. Otherwise New is denied.
            bool classHasPartitionID = classType.GetProperty("PartitionID") != null;
            if (!classHasPartitionID) {
                if (key != null) {
                    returnValue = ClientComponentsManager.TheCurrentOperator.CanDo(classTypeString, NewExecutor.Name, key);
                }
            }
            else if(parentPartitionID == ClientComponentsManager.TheCurrentOperator.ActivePartition) {
                // The running user may have objects in other partitions but if active partition is different to parent 
                // then the only permission checks that can be performed are Type level checks
                returnValue = ClientComponentsManager.TheCurrentOperator.CanDoType(classType.ToString(), NewExecutor.Name, parentPartitionID);
            }

            return returnValue;
        }
        
        /// <summary>
        /// Determines whether this instance can do new the specified partitionID.
        /// </summary>
        /// <param name="partitionID">The partitionID.</param>
        /// <param name="menuClientComponent">The menu client component.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can do new the specified partitionID; otherwise, <c>false</c>.
        /// </returns>
        private bool CanDoNew(Int32 parentPartitionID, IClientComponent menuClientComponent) {
            // The permission string is the class name of the component registered for the object
            // class, not the data type name.
            String componentTypeString = ClientComponentsManager.GetComponent(menuClientComponent.ObjectClass).ToString();
            return CanDoNew(parentPartitionID, componentTypeString, new ObjectKey(menuClientComponent.ObjectClass, Int32.MinValue), menuClientComponent.ObjectClass);
        }

        private void newTemplateMenuItem_Click(object sender, EventArgs e)
        {
            //
            // Create a template object and get the client component to edit it
            //
            ToolStripMenuItem thisItem = sender as ToolStripMenuItem;
            IClientComponent comp = (sender as ToolStripMenuItem).Tag as IClientComponent;
            if (comp != null)
            {
                IDataServiceObject dataObject = ClientServerConnection.Instance.CreateObject(comp.ObjectClass) as IDataServiceObject;
                if (dataObject != null)
                {
                    // Get the node from where this creation was called.
                    UltraTreeNode selectedNode = this.SelectedNodes[0];
                    ObjectKey originalParentKey = null;
                    if (selectedNode.Tag as Type != null) {
                        originalParentKey = selectedNode.Parent.Tag as ObjectKey;
                    } else {
                        originalParentKey = selectedNode.Tag as ObjectKey;
                    }

                    // Error resistance.
                    if (!dataObject.Property.Contains("Template")) {
                        return;
                    }

                    // Set the template to be true for this object
                    dataObject.Property["Template"] = true;

                    try
                    {
                        // Get the parent node from the selected node tag
                        if (originalParentKey != null)
                        {
                            IHardwareObject templatedHwObject = dataObject as IHardwareObject;
                            if (templatedHwObject != null)
                            {
                                // Only ParentObjectType is set on the template. ParentObjectID is
                                // left at its default.
                                templatedHwObject.ParentObjectType = originalParentKey.ClassType;
                            }
                        }

                        // Add to the client component
                        comp.DataObjects.Add(dataObject);

                        // Execute the edit verb on the client component
                        comp.ExecuteVerb(EditExecutor.Name, new EventArgs());
                    }
                    catch (System.ArgumentException)
                    {
                        Trace.WriteLineIf(_traceSwitch.TraceError, "The object does not have a ParentClassType property");
                    }
                }
                else
                {
                    Trace.WriteLineIf(_traceSwitch.TraceError, "Could not create the new template");
                }
            }
        }

        /// <summary>
        /// Called when 'New from Template' is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void newFromTemplateMenuItem_Click(object sender, EventArgs e) {
            IClientComponent thisClientComponent = (sender as ToolStripMenuItem).Tag as IClientComponent;
            // The template menu item's component must carry exactly one key, the template to copy.
            // Anything else is ignored.
            if (thisClientComponent != null && thisClientComponent.DataObjectKeys.Count == 1){

                // Find the template.
                ObjectKey key = thisClientComponent.DataObjectKeys[0] as ObjectKey;
                IDataServiceObject templateDataObject = ClientServerConnection.Instance.FindObject(key, false) as IDataServiceObject;
                if(templateDataObject == null){
                    return;
                }

                // OK - create from the template.
                IDataServiceObject newDataObject = ClientServerConnection.Instance.CreateFromTemplate(thisClientComponent.DataObjectKeys[0] as ObjectKey) as IDataServiceObject;
                if (newDataObject != null){

                    try{

                        // Node.
                        UltraTreeNode selectedNode = this.SelectedNodes[0];
                        ObjectKey originalParentKey = null;
                        if(selectedNode.Tag as Type != null) {
                            originalParentKey = selectedNode.Parent.Tag as ObjectKey;
                        } else {
                            originalParentKey = selectedNode.Tag as ObjectKey;
                        }
                        // Get the parent node from the selected node tag.
                        if (originalParentKey != null) {
                            IHardwareObject hObj= newDataObject as IHardwareObject;
                            if (hObj != null) {
                                    hObj.ParentObjectID = (int)originalParentKey.Values[0];
                                    hObj.ParentObjectType = originalParentKey.ClassType;
                            }
                        }
                        
                        // Add to the client component.
                        thisClientComponent.DataObjects.Add(newDataObject);

                        // Execute the edit verb on the client component.
                        ExecutorEventArgs args = new ExecutorEventArgs();
                        args.TemplateDataObject = templateDataObject;
                        thisClientComponent.ExecuteVerb(EditExecutor.Name, args);

                    }catch(System.ArgumentException){
                        Trace.WriteLineIf(_traceSwitch.TraceError, "The object does not have a ParentClassType property");
                    }
                } else {
                    Trace.WriteLineIf(_traceSwitch.TraceError,"Could not create the new object from the specified template");
                }
            }
        }

        /// <summary>
        /// Called when 'Reset hardware tree' is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void resetHardwareTree_Click(object sender, EventArgs e) {
            this.ResetHardwareTree();
        }

        /// <summary>
        /// Resets the hardware tree.
        /// </summary>
        private void ResetHardwareTree() {
            // The lost list is cleared first because its entries refer to parents that are about
            // to be discarded.
            _lostChildObjects.Clear();

            // Remove callback.
            if (_currentUri != null) {
                ClientServerConnection.Instance.UnregisterClientCallback(
                    _currentUri,
                    typeof(ObjectChangedEventArgs),
                    new EventHandler(ObjectChanged));
                ClientServerConnection.Instance.UnregisterClientCallback(
                    _currentUri,
                    typeof(ObjectDeletedEventArgs),
                    new EventHandler(ObjectDeleted));
                ClientServerConnection.Instance.UnregisterClientCallback(
                    _currentUri,
                    typeof(ObjectCreatedEventArgs),
                    new EventHandler(ObjectCreated));
            }
			
            this.Root.CollapseAll();
            // Clearing the root's children drops every node, folder and orphan folder. Setting
            // Expanded afterwards raises BeforeExpand on the now-empty root, which reloads the top
            // level.
            this.Root.Nodes.Clear();
            // A full collection is forced right after the old nodes are released, before the tree
            // reloads.
            GC.Collect();
            this.Root.Expanded = true;
        }

        /// <summary>
        /// Delegate invoked to update a node's name
        /// </summary>
        /// <param name="node">The node to be updated</param>
        /// <param name="args">The object's change information</param>
        private void UpdateTreeNode(UltraTreeNode node, ObjectChangedEventArgs args)
        {
            // Needed to catch a funny exception that occurs after a node is deleted in the gui and when the nodes's pending destruction are being applied to the backing list
            try
            {
                Trace.WriteLineIf(_traceSwitch.TraceVerbose,"HardwareTreeView.UpdateTreeNode: " + node);
                if (node != null)
                {
                    // A change carrying Name only renames the node. ParentObjectID is examined
                    // only when Name is absent.
                    if (args.Contains("Name"))
                    {
                        node.Text = (string)args["Name"].NewValue;
                        if (node.Parent != null)
                        {
                            if (node.Nodes.SortResolved != SortType.None)
                            {
                                // Sort this level's nodes again because their names changed
                                this.RefreshSort(node.Parent.Nodes, false);
                            }
                        }
                    }
                    else if (args.Contains("ParentObjectID"))
                    {
                        int parentObjectID = (int)args["ParentObjectID"].NewValue;
                        UltraTreeNode parentNode = null;

                        // A ParentObjectID of 0 or less means the object is now an orphan. If the
                        // orphan folder does not exist, the node stays where it is.
                        if (parentObjectID < 1){//could be 0 or negative
                            //
                            // It's an orphan now - reposition into Orphan branch
                            //
                            parentNode = this.GetNodeByKey("OrphanFolder");
                        } else {
                            //
                            // The node is moved only if its parent is the orphan folder, a class folder or an object
                            //
                            
                            if (node.Parent.Key == "OrphanFolder" || 
                                node.Parent.Tag as Type != null || 
                                node.Parent.Tag != null && node.Parent.Tag as ObjectKey != null)
                            {                                    
                                //
                                // An orphan has been adopted: find its new parent node
                                //
                                if (node.Parent.Key == "OrphanFolder")
                                {
                                    // An orphan's new parent is read from a fresh server load of
                                    // the object, not from the event arguments.
                                    IDataServiceObject dataServiceObject = ClientServerConnection.Instance.FindObject(node.Tag as ObjectKey) as IDataServiceObject;
                                    if (dataServiceObject == null)
                                    {
                                        // object most likely was deleted from orphan list - so leave it where it is
                                        parentNode = null;                                         
                                    }
                                    else
                                    {
                                        IHardwareObject hardObject = dataServiceObject as IHardwareObject;
                                        if (hardObject != null)
                                        {
                                            ObjectKey parentObjectKey = new ObjectKey(hardObject.ParentObjectType, hardObject.ParentObjectID);
                                            // find the new parent node via parent key
                                            parentNode = this.GetNodeByKey(parentObjectKey.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    //
                                    // Just move it to the correct parent node
                                    //
                                    // this code piece should add the updated object within the correct folder class
                                    if (node.Parent.Tag as Type != null)
                                    {
                                        // Under a class folder, the new parent keeps the old
                                        // grandparent's class with the new ID. The target is then
                                        // that parent's class folder of the same type, so the move
                                        // only succeeds if that folder already exists.
                                        ObjectKey parentObjectKey = node.Parent.Parent.Tag as ObjectKey;
                                        if (parentObjectKey != null)
                                        {
                                            ObjectKey newParentObjectKey = new ObjectKey(parentObjectKey.ClassType, parentObjectID);
                                            string nodeKey = (node.Parent.Tag as Type).FullName +
                                                             (newParentObjectKey == null ? "_Root" : newParentObjectKey.ToString());

                                            parentNode = this.GetNodeByKey(nodeKey);                                            
                                        }
                                    }
                                    else
                                    {
                                        ObjectKey parentObjectKey = node.Parent.Tag as ObjectKey;
                                        if (parentObjectKey != null)
                                        {
                                            ObjectKey newParentObjectKey = new ObjectKey(parentObjectKey.ClassType, parentObjectID);
                                            parentNode = this.GetNodeByKey(newParentObjectKey.ToString());                                                                                        
                                        }
                                    }
                                }
                            }
                        }

                        // If no target node is loaded, the node stays put instead of being
                        // dropped.
                        if (parentNode != null)
                        {
                            node.Reposition(parentNode.Nodes);
                            if (this.Nodes.SortResolved != SortType.None)
                            {
                                this.RefreshSort(parentNode.Nodes, false);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Ignore, this is needed because of the IsDirty exception.
            }
        }

        /// <summary>
        /// Deletes a node within the tree
        /// </summary>
        /// <param name="nodeObjectKey">The ObjectKey of the DataObject repesented by the node</param>
        private void DeleteTreeNode(ObjectKey nodeObjectKey)
        {
            Trace.WriteLineIf(_traceSwitch.TraceVerbose, "HardwareTreeView.DeleteTreeNode: " + nodeObjectKey);
            UltraTreeNode node = this.GetNodeByKey(nodeObjectKey.ToString());
            if (node != null)
            {
                // Only leaf nodes are removed. A deleted object that still has children is hidden,
                // so the children keep a place in the tree.
                if (node.Nodes.Count == 0){

                    // CLeanup.
                    UltraTreeNode parent = node.Parent;
                    string classType = nodeObjectKey.ClassType.Name;

                    // Delete
                    node.Remove();
                    
                    // No children and has a class folder parent which is empty also- delete class folder as well
                    if (parent != null && parent.Nodes.Count == 0 && parent.Key != null
                        && imageList.Images[classType + "_Folder"] != null)
                    {
                        parent.Remove();
                    }
                }else{
                    node.Visible = false;
                }
            }

            // Remove it from the lost objects (shouldn't really happen during a delete, but just in case)
            _lostChildObjects.Remove(nodeObjectKey.ToString());
        }

        /// <summary>
        /// Determines whether [is type licensed] [the specified t].
        /// </summary>
        /// <param name="t">The t.</param>
        /// <returns>
        /// 	<c>true</c> if [is type licensed] [the specified t]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsTypeLicensed(Type t) {

            try {
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsTypeLicensed", new object[] { t.FullName });
                // Any exception, fault or missing answer is treated as not licensed.
                if (result.Exception == null && result.Fault == null) {
                    return (bool)result.OperationResult;
                }
            }
            catch (Exception) {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Handles the MouseDoubleClick event on this tree view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void HardwareTreeView_MouseDoubleClick(object sender, MouseEventArgs e){

            try {
                Cursor.Current = Cursors.WaitCursor;

                if(this.SelectedNodes.Count == 0){ 
                    return;
                }

                if (this.SelectedNodes[0] == this.Root) 
                    return;

                UltraTreeNode node = this.GetNodeFromPoint(e.Location);
                // The click must land on the selected node. This ignores double-clicks on empty
                // space or on expander glyphs that left another node selected.
                if(node == null || node != this.SelectedNodes[0]){
                    return;
                }

                // We like only the left button.
                if (e.Button == MouseButtons.Left){

                    // What's the selected node type?
                    ObjectKey key = this.SelectedNodes[0].Tag as ObjectKey;

                    // It's a concrete type.
                    if (key != null){

                        // Incompatible objects show a balloon instead of opening. The active type
                        // is still updated below.
                        if (!MultiVersionEnvironmentHelper.IsClientCompatibleObject(key))
                        {
                          TrayIcon.ShowBalloon(String.Empty, Properties.Resources.MultiVersion_IncompatibleObjectMsg, 2000); // timeout            
                        }
                        else
                        {
                            // Start editing on double click if the object can be found
                            IDataServiceObject obj = ClientServerConnection.Instance.FindObject(key, false) as IDataServiceObject;
                            if (obj != null)
                            {
                                IClientComponent component = ClientComponentsManager.GetComponent(key.ClassType);
                                if (component != null)
                                {
                                    component.DataObjectKeys.Add(key);
                                    component.ExecuteVerb(EditExecutor.Name, new EventArgs());
                                }
                            }
                        }

                        this._parentPane.ActiveType = key.ClassType;

                    }else{

                        // No key - meaning it's a class register.
                        FindEventArgs fea = null;

                        // Setup the return type.
                        UltraTreeNode parent = this.SelectedNodes[0].Parent;
                        // A class folder under an object opens a search for that object's
                        // children. A top-level class folder opens a search for non-template
                        // objects of its type.
                        ObjectKey parentKey = parent.Tag as ObjectKey;

                        if (parentKey != null){
                            ArrayList parameters = new ArrayList();
                            parameters.Add(parentKey.Values[0]);
                            parameters.Add(parentKey.ClassType.FullName);

                            //
                            // Get the child node type
                            //
                            Type childType = this.SelectedNodes[0].Tag as Type;

                            
                            // Get the foreign key names
                            PropertyInfo parentPI = childType.GetProperty("ParentObjectID");
                            PropertyInfo parentPIType = childType.GetProperty("ParentObjectType");

                            if (parentPI == null || parentPIType == null) {
                                return;
                            }

                            // The foreign-key column names come from the first
                            // PropertyCacheEnabled attribute's first required property. Without
                            // those attributes, no search is raised.
                            PropertyCacheEnabledAttribute[] pca = parentPI.GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), false) as PropertyCacheEnabledAttribute[];
                            if (pca.Length == 0) {
                                return;
                            }

                            PropertyCacheEnabledAttribute pca0 = pca[0];
                            String parentOwnerKey = pca0.RequiredProperties[0];

                            pca = parentPIType.GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), false) as PropertyCacheEnabledAttribute[];
                            if (pca.Length == 0) {
                                return;
                            }

                            pca0 = pca[0];
                            String parentOwnerKeyType = pca0.RequiredProperties[0];

                            // Add where clause to filter out only on parent objects that 
                            // are on the long "partition doesn't matter" string when it 
                            // applies.
                            String where = "";
                            // When both foreign keys map to one column, the class-name parameter
                            // is dropped to match the single placeholder. The Template test reads
                            // the parent's class.
                            if (parentOwnerKey == parentOwnerKeyType) {
                                parameters.RemoveAt(1);
                                if (parentKey.ClassType.GetProperty("Template") == null) {
									where = String.Format("{0}=?", parentOwnerKey);
                                } else {
                                    where = String.Format("{0}=? AND Template=?", parentOwnerKeyType);
                                    parameters.Add(false);
                                }
                            } else {
                                if (parentKey.ClassType.GetProperty("Template") == null) {
									where = String.Format("{0}=? AND {1}=?", parentOwnerKey, parentOwnerKeyType);
                                } else {
                                    where = String.Format("{0}=? AND {1}=? AND Template=?", parentOwnerKey, parentOwnerKeyType);
                                    parameters.Add(false);
                                }
                            }

                            // Create.
                            fea = new FindEventArgs(where, parameters);
                            fea.Description = parent.Text;
                            fea.TabInfo = TabInfo.NewTab;

                        } else {

                            // Create a where clause to show templates only.
                            Type objectType = this.SelectedNodes[0].Tag as Type;

                            if (objectType == null) {
                                return;
                            }

                            String where = null;
                            ArrayList parameters = null;

                            if (objectType != null && objectType.GetProperty("Template") != null) {
                                where = "Template = ?";
                                parameters = new ArrayList(0);
                                // The value 0 is passed for Template = ?, which selects
                                // non-template objects.
                                parameters.Add(0);
                            }

                            fea = new FindEventArgs(where, parameters);
                            fea.TabInfo = TabInfo.NewTab;
                        }

                        // Select before.
                        this._parentPane.ActiveType = this.SelectedNodes[0].Tag as Type;

                        // Raise the find on the parent pane.
                        try {
                            // RaiseFind is called by reflection, so the pane only needs a method
                            // with that name. A missing method or any error inside it is ignored.
                            this._parentPane.GetType().InvokeMember("RaiseFind", BindingFlags.InvokeMethod,
                                null, this._parentPane, new object[] { fea });
                        } catch(Exception) {
                        }
                    }
                }

            }finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void HardwareTreeView_AfterSelect(object sender, SelectEventArgs e){
            // Honour null.
            if (e.NewSelections.Count > 0){
                // Get the highest selected type.
                UltraTreeNode node = e.NewSelections[0];

                Type selectedType = null;

                // The root shows the type the pane had when Initialize ran, as do nodes with no
                // Type or ObjectKey in their Tag.
                if (node == this.Root) {
                    selectedType = this._rootActiveType;
                } else if ((node.Tag as Type) != null) {
                    Type type = (Type)node.Tag;
                    selectedType = type;
                } else if ((node.Tag as ObjectKey) != null) {
                    ObjectKey key = (ObjectKey)node.Tag;
                    selectedType = key.ClassType;
                } else {
                    selectedType = this._rootActiveType;
                }

                this._parentPane.ActiveType = selectedType;
            }
        }

        /// <summary>
        /// Handles the MouseClick event on this tree view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void HardwareTreeView_MouseClick(object sender, MouseEventArgs e){

            try {
                Cursor.Current = Cursors.WaitCursor;

                
                // man right, bring up our Context Menu.
                if (e.Button == MouseButtons.Right){

                    // Just return if there's no selected node here.
                    UltraTreeNode node = this.GetNodeFromPoint(e.Location);
                    if (node == null){
                        return; 
                    }

                    // Setup to set the appear as though the node was selected.
                    node.Selected = true;

                    // Build the context menu based on specific items supported by the
                    //  extenders.
                    ContextMenuStrip newMenu = this.BuildMenuForSelection(true, null, true);

                    if (newMenu != null) {
                        // Call when closed.
                        newMenu.Closed += new ToolStripDropDownClosedEventHandler(this.contextMenu_Closed);

                        // Show the menu.
                        newMenu.Show(this, e.Location);
                    }
                }

            }finally {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Release the context menu and cleanup the IClientComponent tag.
        /// </summary>
        private void ReleaseContextMenu(ToolStripItemCollection Items) {
            // Have an items.
            foreach (ToolStripItem baseItem in Items) {
                // Check if ToolStripMenuItem.
                ToolStripMenuItem item = baseItem as ToolStripMenuItem;
                if (item != null) {
                    // Check tag.
                    if (item.Tag != null) {
                        IClientComponent comp = item.Tag as IClientComponent;
                        if (comp != null) {
                            // Every IClientComponent held in a Tag, including those in nested
                            // submenus, is disposed when the menu closes.
                            comp.Dispose(); 
                        }
                    }

                    // Sub items.
                    if ((item.DropDown != null)
                        && (item.DropDown.Items != null)
                        && (item.DropDown.Items.Count > 0)) {
                        this.ReleaseContextMenu(item.DropDown.Items);
                    }
                }
            }
        }

        /// <summary>
        /// Called when 'Closed'
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripDropDownClosedEventArgs"/> instance containing the event data.</param>
        /// <remarks>
        /// The contextmenu is closed after it has done its job, and we can then cleanup references
        /// of IClientComponent in the ContextMenu.
        /// </remarks>
        private void contextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            // Releast so that the components can be reused.
            ContextMenuStrip strip = sender as ContextMenuStrip;
            if (strip != null) {
                this.ReleaseContextMenu(strip.Items);
            }
        }

        /// <summary>
        /// Loads the child objects of a node when it is expanded for the first time.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinTree.CancelableNodeEventArgs"/> instance containing the event data.</param>
        private void HardwareTreeView_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            // Page Jump control for device configuration search
            String strDeviceType = "LanneDex.NextGen.Common.SecurityObjects.iStarDoor";
            String strAperioType = "LanneDex.NextGen.Common.SecurityObjects.iStarAperioDoor";
            String strCommPortIstarType = "LanneDex.NextGen.Common.SecurityObjects.CommPortiSTAR";
            String strCommPortApcType = "LanneDex.NextGen.Common.SecurityObjects.CommPortApc";

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Have to remove this event registration when expanding the node
                // otherwise the node will be cleaned up while the user is performing the expansion
                this.BeforeExpand -= new BeforeNodeChangedEventHandler(HardwareTreeView_BeforeExpand);

                // Children load only on the first expansion. A node that already has children,
                // including one that holds only a class folder, is never queried again until a
                // reset clears the tree.
                if (e.TreeNode.Nodes.Count == 0)
                {
                    
                    // Check if we need to add the Orphan group.
                    if (e.TreeNode == this.Root && this._orphanTypes.Count > 0) {
                        // The orphan folder is added only when the root is expanded empty and some
                        // extender declared orphan types. Its contents are loaded lazily when the
                        // folder itself is expanded.
                        this.CreateOrphanFolder();
                    }

                    //
                    // If the orphan folder is being expanded then load all orphans
                    //
                    if (e.TreeNode.Key == "OrphanFolder") {
                        // Orphans are queried by type rather than by parent, so the parent-based
                        // query below does not apply and the method returns here. The finally
                        // block still reattaches the handler.
                        this.LoadOrphans();
                        return;
                    }

                    //
                    // If this is a hardware type then get the child objects owned by this node and add them
                    ////
                    Type objectType = null;
                    // the object type represents the tree node (device/controller/class/etc)
					ObjectKey objectKey = null;
                    if (e.TreeNode.Tag != null)
                    {
						objectKey = e.TreeNode.Tag as ObjectKey;
						if (objectKey != null) {
                            objectType = objectKey.ClassType;
						} else {
                            objectType = e.TreeNode.Tag as Type;
						}
					}

                    // Go through the extenders and see what we can do.
                    ArrayList supportedTypes = new ArrayList();

                    foreach(CrossFireTreeExtender extender in _extenders) {
                        IList<Type> types = extender.SupportedTypesForNode(objectType, objectKey);

                        if (types != null) {
                            foreach (Type supportedType in types) {
                                if (!supportedTypes.Contains(supportedType)) {
                                    supportedTypes.Add(supportedType);
                                }
                            }
                        }
                    }

                    // propNames pairs a parent property with the child property that must equal
                    // it: ClassType with ParentObjectType, and ObjectID with ParentObjectID. It is
                    // set only when the expanded node is an object.
                    String[][] propNames = null;
					IDataServiceObject parentDataObject = null;

                    if (e.TreeNode.Tag as ObjectKey != null) {
                        propNames = new String[][] {
                            new String[] { "ClassType", "ParentObjectType" },
                            new String[] { "ObjectID", "ParentObjectID" }
                        };
						parentDataObject = ClientServerConnection.Instance.FindObject(e.TreeNode.Tag as ObjectKey, false) as IDataServiceObject;
                    }

                    // Track uri.
                    _currentUri = RouterUtilities.ProxyApplicationServer.ApplicationServerUri;

                    // Iterate over them and create the sub nodes.
                    foreach (Type childType in supportedTypes){

                        List<String[]> propertyNames = new List<String[]>();
                        propertyNames.Add(new String[] { "Name", "ParentObjectID", "Enabled", "RequireManualActionInstructions"});

                        // Get the data collection with this condition
                        if(_currentUri != null){

                            // Callbacks are registered for every child type each time a node is
                            // expanded. Changed and deleted events report Name, ParentObjectID,
                            // Enabled and RequireManualActionInstructions. Created events use
                            // NotificationReturn.Type, so ObjectCreated receives the new object as
                            // sender.
                            ClientServerConnection.Instance.RegisterTypeClientCallback(_currentUri, typeof(ObjectChangedEventArgs), new String[]{childType.FullName}, new EventHandler(ObjectChanged), NotificationReturn.Object, propertyNames);
                            ClientServerConnection.Instance.RegisterTypeClientCallback(_currentUri, typeof(ObjectDeletedEventArgs), new String[]{childType.FullName}, new EventHandler(ObjectDeleted), NotificationReturn.Object, propertyNames);
                            ClientServerConnection.Instance.RegisterTypeClientCallback(
                                _currentUri, typeof(ObjectCreatedEventArgs), 
                                new String[]{childType.FullName}, 
                                new EventHandler(ObjectCreated), NotificationReturn.Type, propertyNames);
                        }

						String where = String.Empty;
						ArrayList whereParameters = new ArrayList();

						// Where-clause parameters must stay in positional order: the parent's
						// first key value, then the parent's class name, and then an optional
						// Template=false.
						ObjectKey nodeTag = e.TreeNode.Tag as ObjectKey;
						if (nodeTag != null) {
							whereParameters.Add(nodeTag.Values[0]);
							whereParameters.Add(nodeTag.ClassType.FullName);
							// Get the foreign key names
							PropertyInfo parentPI = childType.GetProperty("ParentObjectID");
							PropertyInfo parentPIType = childType.GetProperty("ParentObjectType");

							if (parentPI != null && parentPIType != null) {
								PropertyCacheEnabledAttribute[] pca = parentPI.GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), false) as PropertyCacheEnabledAttribute[];
								if (pca.Length != 0) {
									PropertyCacheEnabledAttribute pca0 = pca[0];
									String parentOwnerKey = pca0.RequiredProperties[0];

									pca = parentPIType.GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), false) as PropertyCacheEnabledAttribute[];
									if (pca.Length != 0) {
										pca0 = pca[0];
										String parentOwnerKeyType = pca0.RequiredProperties[0];

										// Add where clause to filter out only on parent objects that 
										// are on the long "partition doesn't matter" string when it 
										// applies.
										if (parentOwnerKey == parentOwnerKeyType) {
											whereParameters.RemoveAt(1);
											where = String.Format("{0}=?", parentOwnerKey);
										} else {
											// The Template test reads the parent's class, not the
											// child's. For that case a false parameter is appended
											// to match the third placeholder.
											if (nodeTag.ClassType.GetProperty("Template") == null) {
												where = String.Format("{0}=? AND {1}=?", parentOwnerKey, parentOwnerKeyType);
											} else {
												where = String.Format("{0}=? AND {1}=? AND Template=?", parentOwnerKey, parentOwnerKeyType);
												whereParameters.Add(false);
											}
										}
									}
								}
							}
						}

                        // Page Jump control for device configuration search
                        if (String.Compare(childType.FullName, strAperioType) == 0)
                        {               
                          where += String.Format(" AND ClassType = ?");
                          whereParameters.Add(strAperioType);
                        }
                        else if (String.Compare(childType.FullName, strDeviceType) == 0)
                        //
                        // Page Jump - Filter out the aperio devices
                        //
                        {
                          where += String.Format(" AND ClassType = ?");
                          whereParameters.Add(strDeviceType);
                        }
                        else if (String.Compare(childType.FullName, strCommPortIstarType) == 0)
                        {
                          where += String.Format(" AND ClassType = ?");
                          whereParameters.Add(strCommPortIstarType);
                        }
                        else if (String.Compare(childType.FullName, strCommPortApcType) == 0)
                        {
                          where += String.Format(" AND ClassType = ?");
                          whereParameters.Add(strCommPortApcType);
                        }

                        //
                        // If the child class is defined to capture objects that don't
                        // belong to a hardware tree parent (for instance, the HolidayPattern is
                        // a System object)
						//
						// Here a class folder will be created, the name of the class folder depends
						// on the extender implementation, must check the extender implementation for
						// each type on how is selected a name.  The default name is the type name.
                        IDataServiceCollection ddos = 
                            ClientServerConnection.Instance.FindCollection(childType, where, whereParameters.ToArray()) as IDataServiceCollection;

                        // Okay - iterate and append.
                        if (ddos != null){

							// Add the class folder if it doesn't already exist.
							if (imageList.Images.ContainsKey(childType.Name + "_Folder") && ddos.Count > 0) {
								// Only the first object in the collection is inspected. The class
								// folder is created when that object's runtime type is exactly
								// childType and not a subclass, because a subclass gets its own
								// folder when its own type is processed.
								bool nodeExists = false;
								foreach (IDataServiceObject ddo in ddos) {
									// Type must match
									nodeExists = (ddo.GetType() == childType);
									break;
								}
								// Only add the class node when it does not exist.  
								if (nodeExists) {
									// The folder key becomes childType.FullName plus the expanded
									// node's key ("_Root" when objectKey is null). This is the key
									// BuildTreeObject rebuilds to find the folder, so the objects
									// built below land inside it instead of on the expanded node.
									e.TreeNode.Nodes.Insert(0, CreateClassFolder(childType, objectKey, null));
								}
							}

                            // Avoid having to load Controller.Hardware property for each scheduling object in the collection
                            ddos.LoadContainerOnEnumeration = false;

                            // For an object node, each candidate must satisfy both pairs:
                            // parent.ClassType equals child.ParentObjectType, and parent.ObjectID
                            // equals child.ParentObjectID. If either property is missing on either
                            // side, or the parent object could not be loaded, the candidate counts
                            // as a reference and is skipped.
                            foreach(IDataServiceObject obj in ddos){
                                // Only objects whose parent properties match the expanded node are built in the tree
                                bool isReference = false;
                                if (propNames != null) {
                                    foreach(String[] propSet in propNames) {
                                        if (parentDataObject == null || 
                                            !obj.Property.Contains(propSet[1]) || 
                                            !parentDataObject.Property.Contains(propSet[0]) ||
                                            !parentDataObject.Property[propSet[0]].Equals(obj.Property[propSet[1]])) {
                                            isReference = true;
                                            break;
                                        }
                                    }
                                }
                                if (!isReference) {
                                    // Sorting is turned off per insert here because a whole batch
                                    // is being added. The tree is sorted once after the loop
                                    // instead.
                                    this.BuildTreeObject(obj, true, false);
                                }
                            }

                            // Cleanup.
                            ddos.Dispose();
                        }
                    }
                    // Only the top level is re-sorted after loading. Children added under
                    // e.TreeNode are sorted by the tree's own ascending sort.
                    if (this.Nodes.SortResolved != SortType.None){
                        // There is no point in doing this if the tree is not sorted.
                        this.RefreshSort(this.Root.Nodes, false);
                    }
                    // No children for this object - don't show plus sign.
                    if (e.TreeNode.Nodes.Count == 0)
                    {
                        e.TreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;                       
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;

                // Register again so that we can get expansion notifications
                this.BeforeExpand += new BeforeNodeChangedEventHandler(this.HardwareTreeView_BeforeExpand);
            }
        }

        /// <summary>
        /// Handles the ObjectDeleted event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ObjectDeleted(object sender, EventArgs e){
            // Server callbacks arrive off the UI thread, so tree changes are marshalled with
            // BeginInvoke and run later in arrival order.
            this.BeginInvoke(new DeleteHardwareTreeNodeDelegate(this.DeleteTreeNode), sender as ObjectKey);
        }

        /// <summary>
        /// Handles the ObjectCreated event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ObjectCreated(object sender, EventArgs e){
            // Created objects are built with isExpanding false, so an unloaded collapsed parent is
            // expanded rather than given this node directly.
            this.BeginInvoke(new CreateHardwareTreeNodeDelegate(this.BuildTreeObject), sender as IDataServiceObject, false, true);
        }

        /// <summary>
        /// Handles the ObjectChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <remarks>You can trust that for instance, the name of an object that is updating will have correctly populated the name.</remarks>
        private void ObjectChanged(object sender, EventArgs e)
        {
            // Tree nodes are only touched on the UI thread.
            if (this.InvokeRequired) {
                this.BeginInvoke(new EventHandler(this.ObjectChanged), sender, e);
                return;
            }

            // Object key sent as sender
            ObjectKey entity = sender as ObjectKey;
            if (entity == null) {
                return;
            }
 
            // Changes for nodes that are not loaded are dropped. They are not stored in the lost
            // list.
            UltraTreeNode node = this.GetNodeByKey(entity.ToString());
            if (node != null)
            {
                // The node's Tag is replaced with the key from the event before the update runs.
                node.Tag = entity;

                ObjectChangedEventArgs args = e as ObjectChangedEventArgs;

                if (args != null && node != null)
                {
                    this.BeginInvoke(new UpdateHardwareTreeNodeDelegate(this.UpdateTreeNode), node, args);
                }
            }
        }

        /// <summary>
        /// Handles the SelectionDragStart event of the HardwareTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void HardwareTreeView_SelectionDragStart(object sender, EventArgs e)
        {
            // Dragging starts only for an object whose parent is a HardwareFolder, directly or
            // through a class folder. The drag payload is the ObjectKey.
            if (this.SelectedNodes.Count != 0)
            {
                UltraTreeNode node = this.SelectedNodes[0];
                if (node.Parent != null)
                {
                    // Get the data object class type
                    ObjectKey objDragKey = node.Tag as ObjectKey;
                    // Only drag the node if it is an object (and not a folder)
                    if (objDragKey != null)
                    {
                        ObjectKey objParentKey = node.Parent.Tag as ObjectKey;
                        // Check if we are part of a HwFolder
                        if (objParentKey != null && objParentKey.ClassType.IsSubclassOf(typeof(HardwareFolder)))
                        {
                            // We can be moved to a new parent HardwareFolder
                            this.DoDragDrop(objDragKey, DragDropEffects.Move);
                        }
                        else if (node.Parent.Parent != null && node.Parent != null
                            && (node.Parent.Tag as Type) != null)
                        {
                            // We are under a class folder, 
                            ObjectKey objParentOfParentKey = node.Parent.Parent.Tag as ObjectKey;
                            // Check if we are part of a HwFolder
                            if (objParentOfParentKey != null && objParentOfParentKey.ClassType.IsSubclassOf(typeof(HardwareFolder)))
                            {
                                // We can be moved to a new parent HardwareFolder
                                this.DoDragDrop(objDragKey, DragDropEffects.Move);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the QueryContinueDrag event of the HardwareTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.QueryContinueDragEventArgs"/> instance containing the event data.</param>
        private void HardwareTreeView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        /// <summary>
        /// Handles the DragOver event of the HardwareTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void HardwareTreeView_DragOver(object sender, DragEventArgs e)
        {
            // Figure out which node we are dragging the selection over (if any)
            System.Drawing.Point mp = this.PointToClient(new System.Drawing.Point(e.X, e.Y));
            UltraTreeNode nodeUnderDrag = this.GetNodeFromPoint(mp);
            // Move is allowed over any tagged node. Hovering over a hardware folder also selects
            // and expands it, and DragDrop then uses that selection as the drop target.
            if (nodeUnderDrag != null && nodeUnderDrag.Tag != null)
            {
                e.Effect = DragDropEffects.Move;
                ObjectKey objectKey = nodeUnderDrag.Tag as ObjectKey;
                if (objectKey != null && objectKey.ClassType.IsSubclassOf(typeof(HardwareFolder)))
                {
                    nodeUnderDrag.Selected = true;
                    nodeUnderDrag.Expanded = true;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Handles the DragDrop event of the HardwareTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void HardwareTreeView_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ObjectKey)))
            {
                ObjectKey objDragKey = (ObjectKey)e.Data.GetData(typeof(ObjectKey));
                if (objDragKey != null)
                {
                    // Determine under which node the drag occurred (if any)
                    if (this.SelectedNodes.Count != 0)
                    {
                        // The drop target is the selected node, which DragOver keeps updated, not
                        // the node under the pointer.
                        UltraTreeNode parentNode = this.SelectedNodes[0];
                        // Try to get the ObjectKey
                        ObjectKey nodeParentKey = parentNode.Tag as ObjectKey;
                        if (nodeParentKey != null)
                        {
                            // Try to find the object we were dragging
                            IDataServiceObject dataService = ClientServerConnection.Instance.FindObject(objDragKey, false) as IDataServiceObject;
                            if (dataService != null)
                            {
                                IHardwareObject hwObject = dataService as IHardwareObject;
                                if (hwObject != null)
                                {
                                    // Change the parent info of that object to the one of the node we dropped the selection on
                                    hwObject.ParentObjectID = (int)(nodeParentKey.Values[0]);
                                    hwObject.ParentObjectType = nodeParentKey.ClassType;
                                    ServerResult result = ClientServerConnection.Instance.PersistObject(dataService, ClientComponentsManager.TheCurrentOperator);
                                    // Check if we have a fault, if so warn
                                    if (result != null && result.Fault != null)
                                    {
                                        CrossFireServiceFault serviceFault = result.Fault;
                                        if (serviceFault != null)
                                        {
                                            MessageBox.Show(this, String.IsNullOrEmpty(serviceFault.Message) ? serviceFault.Message : serviceFault.Message, 
                                                ClientResources.ResourceMgr.GetStringFromResourceId("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region filter operation utility building 

        /// <summary>
        /// Expands the where clause.
        /// </summary>
        /// <param name="objectType">Type of the object.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinTree.CancelableNodeEventArgs"/> instance containing the event data.</param>
        /// <returns></returns>
        private String expandWhereClause(Type objectType, CancelableNodeEventArgs e){
            String returnStr = String.Empty;

            // Create a where clause to show templates only.
            FindEventArgs fea = null;

            UltraTreeNode node = e.TreeNode;
            ObjectKey selecNodeKey = e.TreeNode.Tag as ObjectKey;

            if (selecNodeKey != null) {
                ArrayList parameters = new ArrayList();

                // Add where clause to filter out only on parent objects that 
                // are on the long "partition doesn't matter" string when it 
                // applies.     
                parameters.Add( selecNodeKey.Values[0]);
                parameters.Add( selecNodeKey.ClassType.FullName);
                Type parentNodeType = objectType;
                PropertyInfo parentPI = parentNodeType.GetProperty("ParentObjectID");  
                PropertyInfo parentPIType = parentNodeType.GetProperty("ParentObjectType");
               
                if (parentPI == null || parentPIType == null) {
                    return "";
                }

                PropertyCacheEnabledAttribute [] pca = parentPI.GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), false) as PropertyCacheEnabledAttribute [];
                if (pca.Length == 0) {
                    return "";
                }

                PropertyCacheEnabledAttribute pca0 = pca[0];
                String parentOwnerKey = pca0.RequiredProperties[0];

                pca = parentPIType.GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), false) as PropertyCacheEnabledAttribute [];
                if (pca.Length == 0) {
                    return "";
                }

                pca0 = pca[0];
                String parentOwnerKeyType = pca0.RequiredProperties[0];

                if   (parentOwnerKey == parentOwnerKeyType) {
                    parameters.RemoveAt(1);

                    if (selecNodeKey.ClassType.GetProperty("Template") == null) {
                        returnStr = String.Format("{0}=?", parentOwnerKey);
                    } else {
                        returnStr = String.Format("{0}=? AND Template=?", parentOwnerKeyType);
                        parameters.Add(false);
                    }
                } else {
                    if (selecNodeKey.ClassType.GetProperty("Template") == null) {
                        returnStr = String.Format("{0}=? AND {1}=?", parentOwnerKey, parentOwnerKeyType);
                    } else {
                        returnStr = String.Format("{0}=? AND {1}=? AND Template=?", parentOwnerKey, parentOwnerKeyType);
                        parameters.Add(false);
                    }                    
                }
                fea = new FindEventArgs(returnStr, parameters);
                fea.Description = node.Text;
                fea.TabInfo = TabInfo.NewTab;
            }
            return returnStr;
        }
        #endregion

        #region non-designer code

        /// <summary>
        /// Releases unmanaged resources and optionally releases managed resources.
        /// </summary>
        /// <param name="disposing">False, when called from the finalize.</param>
        /// <remarks>This method calls the Dispose method itself and passes false as the only parameter.</remarks>
        protected override void Dispose(bool disposing) {
            if( disposing ) {
                if(components != null) {
                    // Unregistration here is skipped entirely when components is null.
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(this.ObjectChanged));
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new EventHandler(this.ObjectDeleted));
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), new EventHandler(this.ObjectCreated));
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
		#endregion
    }
}
