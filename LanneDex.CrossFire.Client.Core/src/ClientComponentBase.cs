using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Resources;

using System.Security.Permissions;

using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Diagnostics;

using LanneDex.CrossFire.Client.Core.Properties;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// This is the base class for any CrossFire client components.
    /// This class implements the IClientComponent interface.
    /// </summary>
    /// <remarks>
    /// The key items that need to be overridden in the class when you extend this class are:  </br>
    /// InitComponent </br>
    /// RegisterExecutors </br>
    /// DisplayImage
    /// </remarks>
    public class ClientComponentBase : IClientComponent, IDisposable
    {
        #region Private fields

        private static TraceSwitch _traceSwitch = new TraceSwitch("ClientComponentBase", "Trace switch for client component");
        private Image _displayImage;
        private Type _overrideObjectType;
        private ClientComponentAttribute _componentAttribute;
        private PropertyInfo _componentEditGUIAttribute;
        private PropertyInfo _componentRenameGUIAttribute;
        private PropertyInfo _componentViewGUIAttribute;
        private PropertyInfo _componentStaticViewGUIAttribute;
        /// <summary>
        /// ListDictionary is chosen because it performs better when it holds only a few entries.
        /// </summary>
        private ListDictionary _componentExecutors = new ListDictionary();	// The ListDictionary performs better for a small size
        private List<ObjectKey> _dataObjectKeyCollection = new List<ObjectKey>();
        private List<IDataServiceObject> _dataObjectsCollection = new List<IDataServiceObject>();
        private IDataServiceCollection _dataCollection;

        private ImageList _imageList = new ImageList();
        private ImageList _imageListLarge = new ImageList();
        private object[] _tag;

        #endregion

        /// <summary>
        /// The ObjectClass property returns the .NET Framework type which is the object that the client component 
        /// can be invoked on.
        /// </summary>
        public Type ObjectClass
        {
            // A type set through the protected setter overrides the type declared in the component
            // attribute.
            get { return _overrideObjectType != null ? _overrideObjectType : _componentAttribute.ObjectType; }
            protected set { _overrideObjectType = value; }
        }

        /// <summary>
        /// The ImageList property returns an image list so that the image for the class can be loaded.
        /// </summary>
        public ImageList ImageList
        {
            get { return _imageList; }
        }

        public ImageList ImageListLarge
        {
            get { return _imageListLarge; }
        }

        /// <summary>
        /// The ComponentEditGUIAttribute returns the client component edit GUI attribute if set .
        /// </summary>
        public ClientComponentUIAttribute ComponentEditGUIAttribute
        {
            get
            {
                if (_componentEditGUIAttribute != null)
                {
                    object[] attributes = _componentEditGUIAttribute.GetCustomAttributes(typeof(ClientComponentEditUIAttribute), true) as Attribute[];
                    if (attributes != null && attributes.Length > 0)
                    {
                        return attributes[0] as ClientComponentEditUIAttribute;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The ComponentRenameGUIAttribute returns the client component Rename GUI attribute if set .
        /// </summary>
        public ClientComponentUIAttribute ComponentRenameGUIAttribute
        {
            get
            {
                if (_componentRenameGUIAttribute != null)
                {
                    object[] attributes = _componentRenameGUIAttribute.GetCustomAttributes(typeof(ClientComponentRenameUIAttribute), true) as Attribute[];
                    if (attributes != null && attributes.Length > 0)
                    {
                        return attributes[0] as ClientComponentRenameUIAttribute;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The ComponentViewGUIAttribute returns the client component view GUI attribute if set .
        /// </summary>
        public ClientComponentUIAttribute ComponentViewGUIAttribute
        {
            get
            {
                if (_componentViewGUIAttribute != null)
                {
                    object[] attributes = _componentViewGUIAttribute.GetCustomAttributes(typeof(ClientComponentViewUIAttribute), true) as Attribute[];
                    if (attributes != null && attributes.Length > 0)
                    {
                        return attributes[0] as ClientComponentViewUIAttribute;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Tag is a reference to client component.
        /// Tag contains all necessary data to access and  work on object.
        /// When component's control is selected Tag can be used to get
        /// all contained data.
        /// </summary>
        public object[] Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// The ComponentType returns the key element that was used when the client
        /// component was registered.
        /// </summary>
        public string ComponentType
        {
            get { return _componentAttribute.ComponentType; }
        }

        /// <summary>
        /// The Executors returns a collection of all of the IExecutor instances
        /// currently registered on the component.
        /// </summary>
        public IDictionary Executors
        {
            get { return _componentExecutors; }
        }

        /// <summary>
        /// The ObjectClassName property returns name of the object type that the client component
        /// has been registered for.
        /// The Name is taken from the Attribute DisplayNameResourceName which references a string resource, so that the object
        /// name is language dependend.
        /// </summary>
        public string ObjectClassName
        {
            // This getter and DisplayName call each other. With no ObjectClass, a "Class"
            // component passes to the resource branch of DisplayName, so the two do not loop.
            get { return ObjectClass != null ? CoreUtilities.GetTranslatedNameFromType(ObjectClass) : DisplayName; }
        }

        /// <summary>
        /// Returns an instance of the ContextMenuStrip class for the component.
        /// </summary>
        public ContextMenuStrip ComponentMenu
        {
            get
            {
                try
                {
                    return CreateContextMenu();
                }
                catch (Exception ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("There was a problem building the menu for " + GetType().Name + " client component. " + ex.Message);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The DataObjectKeys property returns a collection of all of the ObjectKey's for the
        /// data items that will be used for executing a verb.
        /// </summary>
        public IList DataObjectKeys
        {
            get { return _dataObjectKeyCollection; }
        }

        /// <summary>
        /// The CustomNavigation property returns a boolean to indicate whether the
        /// client component has implemented its own navigation.
        /// </summary>
        public bool CustomNavigation
        {
            get
            {
                // A component without its attribute, for example before InitComponent succeeds, is
                // treated as handling its own navigation.
                return _componentAttribute == null ||
                    _componentAttribute.CustomNavigation;
            }
        }

        /// <summary>
        /// This property returns the collection of IDataServiceList lists on the
        /// client component.
        /// Only use this collection is specific lists have explicitly been filled for the component.
        /// </summary>
        public IDataServiceCollection DataCollection
        {
            get { return _dataCollection; }
            // Replacing the collection disposes the previous one, because this component owns it.
            set
            {
                if (_dataCollection != null)
                {
                    _dataCollection.Dispose();
                }
                _dataCollection = value;
            }
        }

        /// <summary>
        /// The DataObjects property returns a collection of all of the IDataServiceObject's for the
        /// data items that will be used for executing a verb.
        /// </summary>
        public IList DataObjects
        {
            get { return _dataObjectsCollection; }
        }

        /// <summary>
        /// The HasEditUserInterface property returns a boolean to indicate whether the
        /// client component has a UI which allows the ability to perform an add, edit
        /// or rename operation.
        /// </summary>
        public bool HasEditUserInterface
        {
            get
            {
                if (_componentEditGUIAttribute != null)
                {
                    return true;
                }

                // The first property found carrying the edit attribute is cached in the field.
                // After that, this property and EditUserInterface use it without searching again.
                foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object[] attributes = pi.GetCustomAttributes(typeof(ClientComponentEditUIAttribute), true) as Attribute[];
                    if (attributes != null && attributes.Length > 0)
                    {
                        _componentEditGUIAttribute = pi;
                        break;
                    }
                }

                return _componentEditGUIAttribute != null;
            }
        }

        /// <summary>
        /// The EditUserInterface property returns an instance of a UI which allows the
        /// ability to perform an add, edit or rename operation.
        /// </summary>
        public Control EditUserInterface
        {
            get
            {
                if (!HasEditUserInterface)
                {
                    return null;
                }

                Control ctrl = null;

                try
                {
                    ctrl = _componentEditGUIAttribute.GetValue(this, null) as Control;
                }
                catch (Exception ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine(ex.Message);
                    }
                    ctrl = null;
                }

                if (ctrl != null && ctrl is IClientComponentControlBuilder)
                {
                    IClientComponentControlBuilder control = ctrl as IClientComponentControlBuilder;

                    // Uses the first loaded object if any. Otherwise the first key is fetched from
                    // the server, and any failure there discards the control and returns null.
                    // With no objects and no keys, indexing DataObjectKeys[0] throws and ends up
                    // in that same path.
                    if (DataObjects.Count > 0)
                    {
                        control.DataObject = DataObjects[0] as IDataServiceObject;
                    }
                    else
                    {
                        try
                        {
                            object retValue;

                            // Use the client-server Connection Instance
                            retValue = ClientServerConnection.Instance.FindObject(
                               DataObjectKeys[0] as ObjectKey, _componentAttribute.LoadAggegates);
                            
                            // Cast the Result
                            control.DataObject = DataUtilities.Downcast<IDataServiceObject>(retValue);
                        }
                        catch (ArgumentException)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine("The" + GetType().FullName + " type is invalid");
                            }
                            ctrl = null;
                        }
                        catch (Exception ex)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine(ex.Message + (ex.InnerException == null ? "" : ex.InnerException.Message));
                            }
                            ctrl = null;
                        }
                    }
                }
                return ctrl;
            }
        }

        /// <summary>
        /// The RenameUserInterface property returns an instance of a UI which allows the
        /// ability to rename the client component item.
        /// </summary>
        public Control RenameUserInterface
        {
            get
            {
                // Unlike the edit and view lookups, this search is repeated on every call. When no
                // property carries the rename attribute, the field stays null, and the GetValue
                // failure is caught, so the result is null.
                foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object[] attributes = pi.GetCustomAttributes(typeof(ClientComponentRenameUIAttribute), true) as Attribute[];
                    if (attributes != null && attributes.Length > 0)
                    {
                        _componentRenameGUIAttribute = pi;
                        break;
                    }
                }

                Control ctrl = null;

                try
                {
                    // control whether the rename GUI is available
                    ctrl = _componentRenameGUIAttribute.GetValue(this, null) as Control;
                }
                catch (Exception ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine(ex.Message);
                    }
                    ctrl = null;
                }

                if (ctrl != null && ctrl is IClientComponentControlBuilder)

                {
                    IClientComponentControlBuilder control = ctrl as IClientComponentControlBuilder;

                    if (DataObjects.Count > 0)
                    {
                        control.DataObject = DataObjects[0] as IDataServiceObject;
                    }
                    else
                    {
                        try
                        {
                            object retValue;

                            // Use the client-server Connection Instance
                            retValue = ClientServerConnection.Instance.FindObject(
                               DataObjectKeys[0] as ObjectKey, _componentAttribute.LoadAggegates);

                            // Cast the Result
                            control.DataObject = DataUtilities.Downcast<IDataServiceObject>(retValue);
                        }
                        catch (ArgumentException)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine("The" + GetType().FullName + " type is invalid");
                            }
                            ctrl = null;
                        }
                        catch (Exception ex)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine(ex.Message + (ex.InnerException == null ? "" : ex.InnerException.Message));
                            }
                            ctrl = null;
                        }
                    }
                }
                return ctrl;
            }
        }

        /// <summary>
        /// The ViewUserInterface property returns an instance of a UI which allows the
        /// ability to view details with minimal control over the details.
        /// </summary>
        public Control ViewUserInterface
        {
            get
            {
                if (!HasViewUserInterface)
                    return null;

                object ctrl = null;

                try
                {
                    ctrl = _componentViewGUIAttribute.GetValue(this, null);
                    // A WPF user control is hosted in a 600 by 300 ElementHost so that callers
                    // always receive a Windows Forms Control. The host is not an
                    // IClientComponentControlBuilder, so no data object is set on a WPF view.
                    if (ctrl is System.Windows.Controls.UserControl)
                    {
                        ctrl = new ElementHost { Size = new System.Drawing.Size(600,300), Child = ctrl as System.Windows.UIElement };
                    }
                    else
                        ctrl = ctrl as Control;
                }
                catch (Exception ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine(ex.Message);
                    }
                    ctrl = null;
                }

                // Applies the active filter before the data object is set, and only when an
                // IFilterContext is defined.
                if (ctrl is IFilterable && ContextManager.IsContextDefined<IFilterContext>())
                {
                    // Activate a ContextActivator within method.
                    ContextManager.GetActiveContext<IFilterContext>().ApplyFilter(ctrl as IFilterable);
                }

                if (ctrl is IClientComponentControlBuilder)
                {
                    IClientComponentControlBuilder control = ctrl as IClientComponentControlBuilder;

                    if (DataObjects.Count > 0)
                    {
                        IDataServiceObject dataServiceObject = DataObjects[0] as IDataServiceObject;
                        control.DataObject = dataServiceObject;
                        // The view is dropped when the control rejects a non-null data object.
                        if (control.DataObject == null && dataServiceObject != null)
                            ctrl = null;
                    }
                    else if (DataObjectKeys.Count > 0)
                    {
                        try
                        {
                            // We Need to set ObjectSelectionOperation.View.
                            using (new ContextActivator<ISelectedObjectContext>(
                                new SelectedObjectContext(DataObjectKeys[0] as ObjectKey, ObjectSelectionOperation.ViewOperation)))
                            {
                                // Use the client-server Connection Instance
                                object result = ClientServerConnection.Instance.FindObject(DataObjectKeys[0] as ObjectKey, _componentAttribute.LoadAggegates);
                                if (result != null)
                                {
                                    var serverResult = result as ServerResult;
                                    // FindObject reports a server failure by returning a
                                    // ServerResult. The view is then dropped and the failure is
                                    // traced.
                                    if (serverResult != null)
                                    {
                                        if (_traceSwitch.TraceError)
                                        {
                                            Trace.WriteLine(serverResult.Exception.Message);
                                        }
                                        ctrl = null;
                                    }
                                    else
                                    {
                                        control.DataObject = result as IDataServiceObject;
                                        if (control.DataObject == null)
                                            ctrl = null;
                                    }
                                }
                                else
                                    ctrl = null;
                            }
                        }
                        catch (ArgumentException)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                System.Diagnostics.Trace.WriteLine("The" + GetType().FullName + " is invalid");
                            }
                            ctrl = null;
                        }
                        catch (DataServiceException ex)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine(ex.Message + (ex.InnerException == null ? "" : ex.InnerException.Message));
                            }
                            ctrl = null;
                        }
                    }
                }

                // Return null if cast fails
                if (ctrl == null)
                    return null;

                // Cast instance to return type
                return ctrl as Control;
            }
        }

        /// <summary>
        /// The HasViewUserInterface property returns a boolean to indicate whether the
        /// client component has a UI which allows the ability to perform a view of detail
        /// operation.
        /// </summary>
        public bool HasViewUserInterface
        {
            get
            {
                if (_componentViewGUIAttribute != null)
                {
                    return true;
                }

                foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object[] attributes = pi.GetCustomAttributes(typeof(ClientComponentViewUIAttribute), true) as Attribute[];
                    if (attributes != null && attributes.Length > 0)
                    {
                        _componentViewGUIAttribute = pi;
                        break;
                    }
                }

                return _componentViewGUIAttribute != null;
            }
        }

        /// <summary>
        /// The StaticViewUserInterface property returns an instance of a UI which allows the
        /// ability to view details with explicit paning control.
        /// </summary>
        public Control StaticViewUserInterface
        {
            get
            {
                if (!HasStaticViewUserInterface)
                    return null;

                Control ctrl = null;

                try
                {
                    ctrl = _componentStaticViewGUIAttribute.GetValue(this, null) as Control;
                }
                catch (Exception ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine(ex.Message);
                    }
                    ctrl = null;
                }

                if (ctrl is IFilterable && ContextManager.IsContextDefined<IFilterContext>())
                {
                    // Activate a ContextActivator within method.
                    ContextManager.GetActiveContext<IFilterContext>().ApplyFilter(ctrl as IFilterable);
                }

                if (ctrl is IClientComponentControlBuilder)
                {
                    IClientComponentControlBuilder control = ctrl as IClientComponentControlBuilder;

                    if (DataObjects.Count > 0)
                    {
                        control.DataObject = DataObjects[0] as IDataServiceObject;
                    }
                    else
                    {
                        // This lookup does not pass LoadAggegates, unlike the edit and view
                        // panels. Only ArgumentException and DataServiceException are caught here.
                        try
                        {
                            // Use the client-server Connection Instance
                            control.DataObject = ClientServerConnection.Instance.FindObject(DataObjectKeys[0] as ObjectKey) as IDataServiceObject;
                        }
                        catch (ArgumentException)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine("The" + GetType().FullName + " is invalid");
                            }
                            ctrl = null;
                        }
                        catch (DataServiceException ex)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine(ex.Message + (ex.InnerException == null ? "" : ex.InnerException.Message));
                            }
                            ctrl = null;
                        }
                    }
                }
                return ctrl;
            }
        }

        /// <summary>
        /// The HasStaticViewUserInterface property returns a boolean to indicate whether the
        /// client component has a UI which allows the ability to perform a view of static
        /// detail operation.
        /// </summary>
        public bool HasStaticViewUserInterface
        {
            get
            {
                if (_componentStaticViewGUIAttribute != null)
                {
                    return true;
                }

                foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object[] attributes = pi.GetCustomAttributes(typeof(ClientComponentStaticViewUIAttribute), true) as Attribute[];
                    if (attributes != null && attributes.Length > 0)
                    {
                        _componentStaticViewGUIAttribute = pi;
                        break;
                    }
                }

                return _componentStaticViewGUIAttribute != null;
            }
        }

        /// <summary>
        /// The DisplayName property returns the name of the component which is either derived
        /// from the attribute DisplayNameResourceName which references a string resource for language independend
        /// object name, or if unavailable the actual class type name.
        /// </summary>
        public string DisplayName
        {
            get
            {
                // "Class" components take their name from the object type. Any other non-empty
                // component type uses its resource string, and an empty type throws.
                if (ObjectClass != null && ComponentType == "Class")
                {
                    return ObjectClassName;
                }
                else if (!String.IsNullOrEmpty(ComponentType))
                {
                    // load the localized resource
                    FileInfo fi = new FileInfo(this.GetType().Assembly.Location);
                    // The resource base name is the assembly file name without its extension plus
                    // ".Properties.Resources". For example, Foo.Bar.dll gives
                    // "Foo.Bar.Properties.Resources". The derived assembly must keep its default
                    // namespace equal to the file name for this lookup to succeed.
                    ResourceManager manager = new ResourceManager(fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + ".Properties.Resources", GetType().Assembly);
                    string name = CoreUtilities.GetTranslatedStringFromResourceId(manager, _componentAttribute.DisplayNameResourceName);

                    manager.ReleaseAllResources();
                    return name;
                }
                else
                {
                    throw new InvalidOperationException("There is no display name for this client component");
                }
            }
        }

        /// <summary>
        /// The ExecuteVerb method is invoked by the UI to execute one of the IExecutors registered on the
        /// component.
        /// </summary>
        /// <param name="verb">The verb that is to be executed.</param>
        /// <param name="args">The arguments that will go with the IExecutor </param>
        /// <returns>The return value from the IExecutor invocation.</returns>
        public object ExecuteVerb(string verb, EventArgs args)
        {
            // An empty verb is treated the same as null.
            if (verb == null || verb.Length == 0)
            {
                throw new ArgumentNullException("verb");
            }

            IExecutor executor = _componentExecutors[verb] as IExecutor;
            if (executor == null)
            {
                if (_traceSwitch.TraceError)
                {
                    Trace.WriteLine(verb + " not supported");
                }
                return null;
            }

            // Check that this action is allowed
            bool allowed;
            // Uses the same right check as the menu: the class key with int.MinValue when nothing
            // is selected, and the selected keys otherwise.
            if (DataObjectKeys.Count == 0)                         // Verb on Class, use type as object key
                allowed = ClientComponentsManager.TheCurrentOperator.CanDo(GetType().ToString(), ComponentType, executor.GetType().ToString(), new ObjectKey(ObjectClass, int.MinValue));
            else
                allowed = ClientComponentsManager.TheCurrentOperator.CanDo(GetType().ToString(), ComponentType, executor.GetType().ToString(), DataObjectKeys as List<ObjectKey>);


            // Default verbs run even when the operator lacks the right.
            if (DefaultVerbs.Contains(verb) || allowed)
            {
                ISelectedObjectContext selectedObjectContext = BuildSelectionContex();

                // Any exception from the executor is traced and swallowed, and the method returns
                // null. Null is also returned for an unknown or disallowed verb.
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    IExecutor ce = new ContextExecutor(executor, selectedObjectContext);
                    return ce.Execute(args);
                }
                catch (Exception ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("Error executing " + verb + ex.Message);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The ExecuteDefaultVerb method is used to invoke the default IExecutor and never
        /// requires that the actual verb used is found.
        /// </summary>
        /// <returns>The return value from the IExecutor invocation or null.</returns>
        public object ExecuteDefaultVerb()
        {
            // A missing default verb is traced and null is returned, rather than calling
            // ExecuteVerb, which would throw on an empty verb.
            if (String.IsNullOrEmpty(_componentAttribute.DefaultVerb))
            {
                if (_traceSwitch.TraceError)
                {
                    Trace.WriteLine("Attempting to execute the default verb for the " + GetType().Name + " that is not registered.");
                }
                return null;
            }
            return ExecuteVerb(_componentAttribute.DefaultVerb, new EventArgs());
        }

        /// <summary>
        /// The DisplayImage property returns an images that the client component can use
        /// to represent itself.
        /// </summary>
        public virtual Image DisplayImage
        {
            get
            {
                try
                {
                    // Only a loaded image is cached. A missing or mistyped resource is looked up
                    // again on every call.
                    if (_displayImage == null &&
                        !String.IsNullOrEmpty(_componentAttribute.ImageResourceName))
                    {
                        // load the localized resource
                        FileInfo fi = new FileInfo(this.GetType().Assembly.Location);
                        ResourceManager manager = new ResourceManager(fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + ".Properties.Resources", GetType().Assembly);
                        _displayImage = manager.GetObject(_componentAttribute.ImageResourceName) as Image;

                        manager.ReleaseAllResources();
                        manager = null;
                    }
                }
                catch (MissingManifestResourceException ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("There was a problem getting the display image for " + GetType().Name + " client component " + ex.Message);
                    }
                }
                catch (InvalidCastException ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("There was a problem getting the display image for " + GetType().Name + " client component " + ex.Message);
                    }
                }
                catch (ArgumentException ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("There was a problem getting the display image for " + GetType().Name + " client component " + ex.Message);
                    }
                }
                return _displayImage;
            }
        }

        /// <summary>
        /// The DisplayIcon property returns an icon that the client component can use to represent itself in the UI.
        /// </summary>
        public virtual Icon DisplayIcon
        {
            get
            {
                try
                {
                    // This property is not cached: every call creates a new ResourceManager. When
                    // no icon resource is configured or it cannot be loaded, the shared default
                    // icon is returned, so the result is never null.
                    if (!String.IsNullOrEmpty(_componentAttribute.IconResourceName))
                    {
                        // load the localized resource
                        FileInfo fi = new FileInfo(this.GetType().Assembly.Location);
                        ResourceManager manager = new ResourceManager(fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + ".Properties.Resources", GetType().Assembly);
                        Icon icon = manager.GetObject(_componentAttribute.IconResourceName) as Icon;

                        manager.ReleaseAllResources();
                        if (icon != null)
                        {
                            return icon;
                        }
                    }
                }
                catch (MissingManifestResourceException ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("There was a problem getting the display icon for " + GetType().Name + " client component " + ex.Message);
                    }
                }
                catch (InvalidCastException ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("There was a problem getting the display icon for " + GetType().Name + " client component " + ex.Message);
                    }
                }
                catch (ArgumentException ex)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("There was a problem getting the display icon for " + GetType().Name + " client component " + ex.Message);
                    }
                }

                return Resources.DefaultIcon;
            }
        }

        /// <summary>
        /// The StateImage returns an Image for the object that this client component is responsible for.
        /// </summary>
        /// <param name="stateEnumValue"></param>
        /// <param name="defaults">If TRUE the default CrossFire images for the state are returned.</param>
        /// <returns>An Image for the state specified or null.</returns>
        public virtual Image StateImage(int stateEnumValue, bool defaults)
        {
            // only support images for single objects not lists
            ObjectKey key = null;
            // State images are given only for a single selected object. Loaded objects are tried
            // before keys, and zero or several objects give null.
            if (DataObjects.Count == 1)
            {
                key = (DataObjects[0] as IDataServiceObject).ObjectKey;
            }
            else if (DataObjectKeys.Count == 1)
            {
                key = DataObjectKeys[0] as ObjectKey;
            }
            if (key == null) return null;

            return ClientComponentsManager.StateImage(key, stateEnumValue);
        }

        /// <summary>
        ///  An Image for the state code specified or null.
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns>An Image for the state code specified or null.</returns>
        public virtual Image StateImage(String stateCode)
        {
            return null;
        }

        /// <summary>
        ///  An WPF Image for the state code specified.  Applies to read only displays.
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns>An WPF Image for the state code specified.  Applies to read only displays.</returns>
        public virtual bool StateImage(Int32 stateEnumValue, bool defaults, out System.Windows.Controls.Image wpfImage)
        {
            bool retStatus = true;
            wpfImage = null;

            try
            {
                // This line only constructs a WPF Image and discards it. A failure here, for
                // example on a thread that is not STA, makes the method return false.
                new System.Windows.Controls.Image();
                Image image = StateImage(stateEnumValue, defaults);
                retStatus = StateImage(stateEnumValue, defaults, image, out wpfImage);
            }
            catch (Exception)
            {
                retStatus = false;
            }

            return retStatus;
        }

        /// <summary>
        ///  An WPF Image for the state code specified.  Applies to read only displays.
        ///  Method overload allows for faster execution in case a 
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns>An WPF Image for the state code specified.  Applies to read only displays.
        ///  Method overload allows for faster execution in case a 
        /// </returns>
        public virtual bool StateImage(Int32 stateEnumValue, bool defaults, Image origImage, out System.Windows.Controls.Image wpfImage)
        {
            bool retStatus = true;
            wpfImage = null;
            try
            {
                // Look up a cached WPF image for the StateEnumValue before converting
                lock (_wpfImages)
                {
                    retStatus = _wpfImages.TryGetValue(stateEnumValue, out wpfImage);
                    if (!retStatus)
                    {
                        retStatus = Utilities.ConvertImageToWpfImage(origImage, out wpfImage);
                    }
                }   
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("ClientComponentBase: StateImage: An error occurred while attempting to convert an image.  State={0}, Default={1}, ErrorMsg={2}", stateEnumValue, defaults, ex.Message));
                retStatus = false;
            }

            return retStatus;
        }

        private static IDictionary<System.Int32, System.Windows.Controls.Image> _wpfImages = new Dictionary<int, System.Windows.Controls.Image>();

        /// <summary>
        /// The GetRunTimeDetailsExecutor returns an IExecutor that can be used to get any run
        /// time details for a single object instance. For example status details.
        /// </summary>
        /// <returns>An IExecutor that can be used to execute any run time details for an object instance.</returns>
        public virtual IExecutor GetRunTimeDetailsExecutor()
        {
            return null;
        }

        /// <summary>
        /// Disposes the images held in both lists as well as the lists themselves and the loaded
        /// data objects. Afterwards the image lists are null, so BuildMenuItem skips images and
        /// InitComponent would throw.
        /// </summary>
        public void Dispose()
        {
            if (_dataCollection != null)
            {
                _dataCollection.Dispose();
            }

            if (_imageList != null)
            {
                foreach (Image image in _imageList.Images)
                {
                    image.Dispose();
                }
                _imageList.Dispose();
            }

            if (_imageListLarge != null)
            {
                foreach (Image image in _imageListLarge.Images)
                {
                    image.Dispose();
                }
                _imageListLarge.Dispose();
            }

            foreach (IDataServiceObject obj in DataObjects)
            {
                if (obj != null)
                {
                    obj.Dispose();
                }
            }

            _dataCollection = null;
            _imageList = null;
            _imageListLarge = null;
        }

        /// <summary>
        /// Flags indicator for support for active templates applied.
        /// </summary>
        public virtual bool SupportsActiveTemplates
        {
            get { return false; }
        }

        /// <summary>
        /// Implement this to perform any component level tasks that need to be done later. This is expected to be overridden in the derived class.
        /// </summary>
        /// <returns>Boolean value indicating any action.</returns>
        public virtual bool LoadComponent()
        {
            return true;
        }

        /// <summary>
        /// Method used to perform the initialization of the client component. 
        /// This method is expected to be overridden in the derived class.
        /// </summary>
        /// <returns>Returns true.</returns>
        public bool InitComponent()
        {
            // It is the responsibility of the derived classes to 
            // ensure the Component panel is not null.
            Attribute[] attributes = GetType().GetCustomAttributes(typeof(ClientComponentAttribute), true) as Attribute[];
            // GetCustomAttributes never returns null here, so only the length check has any
            // effect. A type without ClientComponentAttribute fails initialisation, and many
            // members that read _componentAttribute will then throw.
            if (attributes.Length == 0 || attributes == null)
            {
                return false;
            }

            _componentAttribute = attributes[0] as ClientComponentAttribute;

            _imageList.ColorDepth = ColorDepth.Depth32Bit;
            _imageList.ImageSize = new System.Drawing.Size(16, 16);

            _imageListLarge.ColorDepth = ColorDepth.Depth32Bit;
            _imageListLarge.ImageSize = new System.Drawing.Size(32, 32);

            // DisplayIcon must be read after _componentAttribute is set, because it reads
            // IconResourceName from it.
            Icon ico = DisplayIcon;

            if (ico != null)
            {
                Icon smallIcon = null;

                if (ico.Size == new System.Drawing.Size(16, 16))
                {
                    smallIcon = ico;
                }
                else
                {
                    // The icon is resized to 16 by 16 for the small list. If the resize does not
                    // yield 16 by 16, only the large list receives the icon.
                    Icon resizeIco = new Icon(ico, 16, 16);
                    if (resizeIco.Size == new System.Drawing.Size(16, 16))
                    {
                        smallIcon = resizeIco;
                    }
                }

                // Images are keyed by component type, except for "Class" components, which are
                // keyed by the object type's full name.
                if (ComponentType != "Class")
                {
                    if (smallIcon != null)
                    {
                        _imageList.Images.Add(ComponentType, smallIcon);
                    }

                    _imageListLarge.Images.Add(ComponentType, ico);
                }
                else
                {
                    if (smallIcon != null)
                    {
                        _imageList.Images.Add(ObjectClass.FullName, smallIcon);
                    }

                    _imageListLarge.Images.Add(ObjectClass.FullName, ico);
                }
            }

            return true;
        }

        /// <summary>
        /// Method used to perform the registration of the executors. 
        /// This method is expected to be overridden in the derived class.
        /// </summary>
        public virtual void RegisterExecutors()
        {
            // Clears executors registered earlier so that calling this again does not keep stale
            // verbs. Overrides should call the base method first.
            if (Executors.Count > 0)
            {
                Executors.Clear();
            }
        }

        /// <summary>
        /// CreateContextMenu function is used to create an instance of the ContextMenuStrip
        /// class which the component menu property is implemented.
        /// </summary>
        /// <returns>A ContextMenuStrip instance to use as the component menu.</returns>
        protected ContextMenuStrip CreateContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();

            // The selection context must be active while BuildMenu runs, because CanShowOnMenu and
            // CreateMenuItem read it from ContextManager.
            using (new ContextActivator<ISelectedObjectContext>(BuildSelectionContex()))
            {
                menu.ImageList = _imageList;
                this.BuildMenu(menu);
            }

            return menu;
        }

        #region Menu Generation

        /// <summary>
        /// Optional Menu information allows derived class to add Menu Groups and 
        /// determine the order of items in any menu
        /// </summary>
        protected class ExecutorGroupingInfo
        {
            private bool _isSeparator;

            public ExecutorGroupingInfo()
            {
            }

            public ExecutorGroupingInfo(IExecutor executor, bool? isSeparator = default(bool?))
            {
                this.Executor = executor;
                // An explicit separator flag wins. Otherwise the executor's own flag is used, and
                // false when there is no executor.
                this._isSeparator = (isSeparator.HasValue) ? isSeparator.Value :
                                        (executor != null) ? executor.Separator : false;
            }

            public ExecutorGroupingInfo(String groupName, bool isSeperator = false)
            {
                this.GroupName = groupName;
                this._isSeparator = isSeperator;
            }

            /// <summary>
            /// An IExecutor to appear in a menu 
            /// </summary>
            public IExecutor Executor { get; internal set; }

            /// <summary>
            /// If GroupName is not Null or Empty is a build in method for detecting 
            /// groups 
            /// </summary>
            public String GroupName { get; internal set; }

            /// <summary>
            /// Detect if GroupName is Not Null or Empty
            /// </summary>
            /// <returns></returns>
            public Boolean IsGroupBegin
            {
                get { return !String.IsNullOrEmpty(GroupName); }
            }

            /// <summary>
            /// If an Executor contains a valid IsSeparator then drop that information
            /// into a ExecutorGroupingInfo in order for the IExecutor  
            /// </summary>
            public Boolean IsSeparator
            {
                get { return _isSeparator; }
            }

            /// <summary>
            /// Flag when Group is closed, Executor is null and GroupName is NullOrEmpty
            /// </summary>
            public Boolean IsGroupEnd
            {
                // An entry with neither executor nor group name marks the end of the innermost
                // open group.
                get { return String.IsNullOrEmpty(GroupName) && Executor == null; }
            }
        }

        /// <summary>
        /// Allows overriding CustomMenu
        /// </summary>
        /// <returns></returns>
        protected virtual IEnumerable<ExecutorGroupingInfo> BuildCustomMenuInfo()
        {
            return new ExecutorGroupingInfo[0];
        }

        /// <summary>
        /// Builds the custom menu using the ExecutorGroupingInfo and 
        /// Union the results with IExecutors found in ComponentExecutors
        /// </summary>
        /// <returns>IEnumerable<ExecutorGroupingInfo></returns>
        protected IEnumerable<ExecutorGroupingInfo> BuildMenuInfo()
        {
            var custommenu = BuildCustomMenuInfo();
            // ToDictionary throws ArgumentException if the custom menu lists the same executor
            // twice. That exception escapes CreateContextMenu, and ComponentMenu then returns
            // null, so no menu is shown at all.
            var custommenuInfo = custommenu.Where(item => item.Executor != null).ToDictionary(item => item.Executor);

            // Builds the menu entries: every registered executor not already placed by
            // BuildCustomMenuInfo becomes a plain entry, and the custom entries are appended after
            // them. Union removes duplicates by reference only, so BuildCustomMenuInfo is called a
            // second time here and the instances it returns on that call are the ones that reach
            // the menu. An override should therefore return the same logical list each time it is
            // called, or the ContainsKey filter above and the appended list will disagree.
            return Executors.Values.OfType<IExecutor>()
                            .Where(executor => !custommenuInfo.ContainsKey(executor))
                            .Select(executor => new ExecutorGroupingInfo(executor, executor.Separator))
                            .Union(BuildCustomMenuInfo());
        }

        /// <summary>
        /// Implemented by derived classes
        /// </summary>
        /// <param name="menu"></param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        protected virtual void BuildMenu(ToolStrip menu)
        {
            Stack<ToolStripItemCollection> _groupStack = new Stack<ToolStripItemCollection>(2);

            ToolStripItemCollection items = menu.Items;

            var newTemplateVerb = "CreateFromTemplate";
            var addCardFormatVerb = "AddCardFormat";
            var removeCardFormatVerb = "RemoveCardFormat";
            
            foreach (ExecutorGroupingInfo menuInfo in BuildMenuInfo())
            {
                IExecutor executor = menuInfo.Executor;

                // A separator is added only when the menu already has items and the last one is
                // not a separator. This means a menu never starts with a separator and never shows
                // two in a row.
                if (menuInfo.IsSeparator && items.Count > 0 && !(items[items.Count - 1] is ToolStripSeparator))
                {
                    items.Add(new ToolStripSeparator());
                }

                if (executor != null)
                {
                    // Only executors that report ShowOnContextMenu under the active selection
                    // context are added. Permission affects only whether an item is enabled, never
                    // whether it is visible.
                    if (CanShowOnMenu(executor))
                    {
                        // So far so good - lets build the menu item
                        ToolStripItem menuItem = this.CreateMenuItem(executor);

                        // Check that this action is allowed
                        // If Persistent class tell which action is requested
                        if (DataObjectKeys.Count == 0)                         // Verb on Class, use type as object key
                            menuItem.Enabled = ClientComponentsManager.TheCurrentOperator.CanDo(GetType().ToString(), ComponentType, executor.GetType().ToString(), new ObjectKey(ObjectClass, int.MinValue));
                        else
                            menuItem.Enabled = ClientComponentsManager.TheCurrentOperator.CanDo(GetType().ToString(), ComponentType, executor.GetType().ToString(), DataObjectKeys as List<ObjectKey>);

                        var executorType = executor.GetType().ToString();
                        // If executor is Edit verb and object is not modifiable, change tha action enabled and display Text
                        if ((executorType.Equals("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor") || 
                            executor.DisplayName.Equals(LanneDex.CrossFire.Client.Core.Properties.Resources.EditVerbDisplayName)) &&
                            !menuItem.Enabled)                         // Not allowed, take ReadOnly, but only of Token expired
                        {
                            if (DataObjectKeys.Count == 0) 
                                menuItem.Enabled = ClientComponentsManager.TheCurrentOperator.CanDo(GetType().ToString(), ComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", new ObjectKey(ObjectClass, int.MinValue));
                            else
                                menuItem.Enabled = ClientComponentsManager.TheCurrentOperator.CanDo(GetType().ToString(), ComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", DataObjectKeys as List<ObjectKey>);

                            menuItem.Text = Resources.ViewFormVerbDisplayName;
                        }
                        // Create Template Tab - Applied Template
                        else if (executorType.Contains(newTemplateVerb))
                        {
                            // Template creation is checked against the New right only when exactly
                            // one object is selected. For any other count, the ordinary right
                            // check above stands.
                            if (DataObjectKeys.Count == 1)
                                menuItem.Enabled = ClientComponentsManager.TheCurrentOperator.CanDo(GetType().ToString(), ComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", DataObjectKeys as List<ObjectKey>);
                        }
                        // Card Format verbs work the same as 'New'
                        else if (executorType.Contains(addCardFormatVerb) || executorType.Contains(removeCardFormatVerb))
                        {
                            menuItem.Enabled = ClientComponentsManager.TheCurrentOperator.CanDo(GetType().ToString(), ComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", DataObjectKeys as List<ObjectKey>);
                        }
                        
                        items.Add(menuItem);
                    }
                }
                else if (menuInfo.IsGroupBegin)
                {
                    ToolStripMenuItem parent = new ToolStripMenuItem(menuInfo.GroupName);
                    items.Add(parent);

                    // Saves the enclosing collection so that items following this group begin are
                    // nested in the group's drop-down until the matching group end.
                    _groupStack.Push(items);
                    items = parent.DropDownItems;
                }
                else if (menuInfo.IsGroupEnd && _groupStack.Count > 0)
                {
                    // Closes the current group. A trailing separator inside the group is removed
                    // first, and if the group is then empty, its parent entry (the last item added
                    // to the enclosing collection) is removed too. This relies on nothing having
                    // been added to the enclosing collection after the group header.
                    ToolStripItemCollection previous = _groupStack.Peek();
                    if (items.Count > 0 && items[items.Count - 1] is ToolStripSeparator)
                    {
                        items.RemoveAt(items.Count - 1);
                    }
                    if (items.Count == 0)
                    {
                        previous.RemoveAt(previous.Count - 1);
                    }
                    items = _groupStack.Pop();
                }
            }

            // Removes a separator left at the very end of the currently open collection. Groups
            // that are never closed keep their own trailing separators.
            if (items.Count > 0 && items[items.Count - 1] is ToolStripSeparator)
            {
                items.RemoveAt(items.Count - 1);
            }
        }

        /// <summary>
        /// CreateMenuItem
        /// Helper method that constructs a ToolStripMenuItem from an IExecutor instance.
        /// </summary>
        /// <param name="executor"></param>
        /// <returns></returns>
        public ToolStripMenuItem CreateMenuItem(IExecutor executor)
        {
            if (executor == null)
            {
                return null;
            }

            var menuItem = new ToolStripMenuItem();
            // Captures the context that is active at build time, so a click later runs against the
            // selection the menu was built for.
            IExecutor ce = new ContextExecutor(executor, ContextManager.GetActiveContext<ISelectedObjectContext>());
            BuildMenuItem(menuItem, executor);

            menuItem.Click += new EventHandler(ce.Execute);
            return menuItem;
        }

        /// <summary>
        /// CreateMenuItemWithoutOnClick
        /// Helper method that constructs a ToolStripMenuItem from an IExecutor instance that has not
        /// associated OnClick event
        /// </summary>
        /// <param name="executor"></param>
        /// <returns></returns>
        public ToolStripMenuItem CreateMenuItemWithoutOnClick(IExecutor executor)
        {
            if (executor == null)
            {
                return null;
            }

            var menuItem = new ToolStripMenuItem();
            BuildMenuItem(menuItem, executor);
            return menuItem;
        }

        /// <summary>
        /// BuildMenuItem
        /// Helper function that constructs a ToolStripMenuItem from an IExecutor instance.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="executor"></param>
        /// <returns></returns>
        protected ToolStripMenuItem BuildMenuItem(ToolStripMenuItem item, IExecutor executor)
        {
            string menuText = executor.DisplayName;
            if (executor is IPromptExecutor &&
                (executor as IPromptExecutor).ShowElipsis)
            {
                menuText += "...";
            }

            item.Text = menuText;

            if (_imageList != null)
            {
                // Executor icons are cached in the shared small image list under the executor's
                // full type name, and later menus reuse that cached entry.
                Image image = _imageList.Images[executor.GetType().FullName];
                if (image != null)
                {
                    item.Image = image;
                }
                else
                {
                    Icon icon = executor.DisplayIcon;
                    if (icon != null)
                    {
                        _imageList.Images.Add(executor.GetType().FullName, icon);
                        item.Image = _imageList.Images[executor.GetType().FullName];
                    }
                }

            }
            // Every item carries the live key list, not a copy, so later changes to DataObjectKeys
            // are visible through the item's Tag.
            item.Tag = DataObjectKeys;
            item.Name = executor.GetType().FullName;

            return item;

        }

        /// <summary>
        /// Sets the specified menu item to enabled or not.
        /// </summary>
        /// <param name="menu">ToolStrip</param>
        /// <param name="itemName">The menu item name.</param>
        /// <param name="enable">True to enable; false otherwise.</param>
        protected void EnableMenuItem(ToolStrip menu, string itemName, bool enable)
        {
            if (menu.Items[itemName] != null)
            {
                menu.Items[itemName].Enabled = enable;
            }
        }

        /// <summary>
        /// BuildSelectionContext helper function that builds the selection context.
        /// This routine determines if the selection is a local object, global object
        /// or mixed selection. It also determine if the selection spans multiple
        /// application servers.
        /// </summary>
        /// <returns>ISelectedObjectContext</returns>
        private ISelectedObjectContext BuildSelectionContex()
        {
            // The result is the context of the first non-global object when all non-global objects
            // share a responsible application server, otherwise the first global object, otherwise
            // an UndefinedSelectedObjectContext. For example, with selection [global G, local A on
            // server 5, local B on server 5] the result is A's context. With [A on 5, C on 7] the
            // result is undefined.
            ISelectedObjectContext context = null;
            object[] objArr;

            // Loaded data objects take precedence over keys. Keys are consulted only when no
            // objects are loaded, and an empty selection yields an UndefinedSelectedObjectContext.
            if (DataObjects.Count > 0)
            {
                objArr = new object[DataObjects.Count];
                DataObjects.CopyTo(objArr, 0);
            }
            else
            {
                objArr = new object[DataObjectKeys.Count];
                DataObjectKeys.CopyTo(objArr, 0);
            }

            foreach (object target in objArr)
            {
                // Every entry is wrapped with the edit operation, whatever verb is run later.
                ISelectedObjectContext sc =
                    (target is ObjectKey) ?
                        new SelectedObjectContext(target as ObjectKey, ObjectSelectionOperation.EditOperation) :
                        new SelectedObjectContext(target as IDataServiceObject, ObjectSelectionOperation.EditOperation);

                if (!sc.IsObjectGlobal)
                {
                    // Picks the first non-global object as the context and replaces any global
                    // context chosen earlier. A selection of global objects only keeps the first
                    // global one.
                    if (context == null || context.IsObjectGlobal)
                    {
                        context = sc;
                    }
                    else if (context.ResponsibleApplicationServer.ObjectID == sc.ResponsibleApplicationServer.ObjectID)
                    {
                        continue;
                    }
                    else
                    {
                        context = null;
                        break;
                    }
                }
                else if (context == null)
                {
                    context = sc;
                }
            }

            return context != null ? context : new UndefinedSelectedObjectContext();
        }

        private bool CanShowOnMenu(IExecutor executor)
        {
            bool show = false;

            // A context executor is asked under a clone of its own custom context, not the user's
            // selection. Any other executor is shown only when a selected-object context is
            // active, which CreateContextMenu provides.
            if (executor is IContextExecutor)
            {
                // In this case, we can't really think of showing the executors as global because 
                // global executors do not have user selected definition of context. Context 
                // information is applied from target selection as opposed to CustomContext defined 
                // by User
                using (new ContextActivator<ISelectedObjectContext>(SelectedObjectContext.CloneContext((executor as IContextExecutor).CustomContext)))
                {
                    show = executor.ShowOnContextMenu;
                }
            }
            else if (ContextManager.IsContextDefined<ISelectedObjectContext>())
            {
                show = executor.ShowOnContextMenu;
            }
            return show;
        }

        #endregion
    }
}
