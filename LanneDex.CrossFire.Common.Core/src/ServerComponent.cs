using System;
using System.Diagnostics;
using System.Reflection;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    ///   Base class for CrossFire Server Components. This class expose the CrossFire common interface.
    /// </summary>
    public abstract class ServerComponent : MarshalByRefObject
    {
        #region Protected constructors
        private TypeManager _typeManager = null;

        /// <summary>
        /// Static, so it is shared by every ServerComponent subclass in the AppDomain rather than
        /// being per instance.
        /// </summary>
        static bool _loadTypeManager = false;
        /// <summary>
        ///   Initializes a new instance of the <see cref="ServerComponent"/> class.
        /// </summary>
        protected ServerComponent()
        {
            // The type manager is shared; assemblies from the application base directory are
            // loaded only for the first component constructed in this AppDomain.
            _typeManager = TypeManager.Instance;
            if (_typeManager != null && _loadTypeManager == false)
            {
                // The flag is set before loading, so a later component never retries the load even
                // if this call throws.
                _loadTypeManager = true;
                _typeManager.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        ///   Obtain the server component identification (category and unique identifier) as specified by the component.
        /// </summary>
        /// <returns>Server component identification.</returns>
        public ServerComponentIdentification ServerComponentIdentification()
        {
            // Reads the attribute from the assembly of the concrete subclass, not from this base
            // assembly; non-inherited attributes only.
            object[] attributeObjects = this.GetType().Assembly.GetCustomAttributes(typeof(ServerComponentIdentification), false);

            if (attributeObjects.Length == 0)
            {
                // Every component assembly must carry the ServerComponentIdentification attribute;
                // without it Description also fails.
                throw new ServerComponentException(Properties.Resource.NO_ASSEMBLYCATEGORY_DEFINED);
            }

            // The attribute allows no multiple use, so at most one instance is present.
            return ((ServerComponentIdentification)(attributeObjects[0]));
        }

        /// <summary>
        ///   Obtain a description for the server component.
        /// </summary>
        /// <returns>A server component description.</returns>
        public ServerComponentDescription Description()
        {
            // The concrete type's assembly supplies the name, version and title, so each component
            // describes its own deployment.
            Assembly executingAssembly = this.GetType().Assembly;
            ServerComponentDescription infoHandler = new ServerComponentDescription();

            // The short assembly name is also the component name and, with the machine name, forms
            // the identity used by Equals and CompareTo.
            infoHandler.AssemblyName = executingAssembly.GetName().Name;
            // Passes through the MachineName setter, which upper-cases it.
            infoHandler.MachineName = CoreEnvironment.MachineName;
            infoHandler.AssemblyFullName = executingAssembly.FullName;
            // Title starts empty so that a missing AssemblyTitle attribute is caught by the check
            // below.
            infoHandler.Title = String.Empty;

            // Get the version and title for the assembly.
            foreach (Attribute attribute in executingAssembly.GetCustomAttributes(false))
            {
                AssemblyFileVersionAttribute version = attribute as AssemblyFileVersionAttribute;
                if (version != null)
                {
                    // Version is the file version string, not the assembly version in the full
                    // name; it stays null if the attribute is absent.
                    infoHandler.Version = version.Version;
                    continue;
                }

                AssemblyTitleAttribute title = attribute as AssemblyTitleAttribute;
                if (title != null)
                {
                    infoHandler.Title = title.Title;
                    continue;
                }
            }

            // An assembly title is required; an empty title counts as missing.
            if (String.IsNullOrEmpty(infoHandler.Title))
            {
                throw new CrossFireException("Error, no AssemblyTitle defined for Error Handling");
            }

            // Identification is read last, so a missing title is reported before a missing
            // identification attribute.
            ServerComponentIdentification info = ServerComponentIdentification();
            infoHandler.Category = info.Category;
            infoHandler.UniqueIdentifier = info.UniqueIdentifier;
            // A description built from a running component is always marked online; Enabled and
            // IsLicensed keep their default false here.
            infoHandler.Online = true;

            return infoHandler;
        }

        /// <summary>
        ///   Updates the component's trace switch level identified by the switch name.
        /// </summary>
        /// <param name="switchName">The switch name of the trace switch to be updated.</param>
        /// <param name="level">The new level for the specified trace switch.</param>
        public void UpdateTraceSwitchLevel(string switchName, TraceLevel level)
        {
            // First, get the actual component type.
            Type type = this.GetType();

            // Then, get all fields of trace switch type, including those which are not public.
            FieldInfo[] fields = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.DeclaredOnly);
            // Only static fields declared directly on the concrete type are searched, so switches
            // on base classes or in instance fields are never updated.
            foreach (FieldInfo field in fields)
            {
                // For each field, check if it is actually a trace switch.
                if (field.FieldType == typeof(TraceSwitch))
                {
                    // A static TraceSwitch field that is still null is skipped.
                    TraceSwitch traceSwitch = null;
                    try
                    {
                        // Obtain the static value for the trace switch.
                        traceSwitch = (TraceSwitch)type.InvokeMember(field.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.GetField, null, null, null);

                    }
                    catch (Exception)
                    {
                        throw;
                    }

                    // Matched by the switch's display name, not by the field name; an unknown name
                    // changes nothing and raises no error, and every switch sharing the name is
                    // updated.
                    if (traceSwitch != null && traceSwitch.DisplayName == switchName)
                    {
                        // Update the trace switch level on demand.
                        traceSwitch.Level = level;
                    }
                }
            }
        }

        /// <summary>
        /// Method to handle the unhandled exception.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <returns>A Boolean value indicating the exception was catched if <c>true</c>.</returns>
        public virtual bool ProcessUnhandledException(Exception ex)
        {
            // By default no unhandled exception is taken as handled; subclasses override to claim
            // one by returning true.
            return false;
        }
        #endregion

        #region Public properties
        /// <summary>
        ///   Value indicating if the Server Component runs as Windows service.
        /// </summary>
        /// <value>A boolean value indicating if the Server Component runs as Windows service.</value>
        public virtual bool RunAsWindowsSerivce
        {
            // Defaults to running outside a Windows service; subclasses that return true should
            // also supply WindowsSerivceName.
            get { return false; }
        }

        /// <summary>
        /// Get the Server Component's service name if the Server Component runs as Windows service.
        /// </summary>
        /// <value>The Windows service name.</value>
        public virtual string WindowsSerivceName
        {
            // Empty when the component does not run as a Windows service.
            get { return String.Empty; }
        }

        /// <summary>
        ///   Value indicating if the Server Component can run in multiple instance on a single machine, assuming the same version is used.
        /// </summary>
        /// <value>A boolean value indicating if the Server Component can run in multiple instance.</value>
        public virtual bool SupportMultipleInstance
        {
            // Defaults to a single instance per machine for a given version.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the server component can run on master.
        /// </summary>
        /// <value><c>true</c> if the server component can run on master; otherwise, <c>false</c>.</value>
        public virtual bool CanRunOnMaster
        {
            // Defaults to not running on master unless a subclass overrides.
            get { return false; }
        }
        #endregion

        #region Public abstract methods
        /// <summary>
        ///   Invoked when the CrossFire core is starting up.
        /// </summary>
        public abstract void Connect();

        /// <summary>
        ///   Invoked when the CrossFire core is shutdown.
        /// </summary>
        public abstract void Shutdown();

        /// <summary>
        ///   Invoked to send a heartbeet to the CrossFire core.
        /// </summary>
        /// <returns>A Boolean indicating the server component is condition as healthy.</returns>
        public abstract bool Heartbeat();
        #endregion
    }

    /// <summary>
    ///   Exception for the ServerComponent class
    /// </summary>
    [global::System.Serializable()]
    public class ServerComponentException : SystemException
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="ServerComponentException"/> class.
        /// </summary>
        public ServerComponentException() { }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ServerComponentException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ServerComponentException(string message) : base(message) { }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ServerComponentException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The actual exception.</param>
        public ServerComponentException(string message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ServerComponentException"/> class.
        /// </summary>
        /// <param name="info">Serialized object data about the exception being thrown.</param>
        /// <param name="context">Contextual information about the source or destination.</param>
        protected ServerComponentException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    ///   Attribute to define the identification of an assembly/service.
    /// </summary>
    /// <example>
    ///   [assembly: ServerComponentIdentification("CrossFire.Core.Trigger", "1E4134B2EDCC4623A7BD83D6AB2EB11A")]
    /// </example>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ServerComponentIdentification : Attribute
    {
        /// <summary>
        /// Category is kept exactly as given; null is allowed.
        /// </summary>
        private string _category = null;
        private Guid _uniqueIdentifier;

        /// <summary>
        ///   Initializes a new instance of the <see cref="ServerComponentIdentification"/> class.
        /// </summary>
        /// <param name="category">The category as specified by the server component.</param>
        /// <param name="serverComponentIdentifier">Unique server component identifier.</param>
        public ServerComponentIdentification(string category, string serverComponentIdentifier)
        {
            _category = category;
            // The identifier string must parse as a Guid; the Guid constructor throws on null or a
            // malformed value, so a bad assembly attribute fails when the attribute is read.
            _uniqueIdentifier = new Guid(serverComponentIdentifier);
        }

        /// <summary>
        ///   Gets the server component category.
        /// </summary>
        /// <value>The category assigned by the server component.</value>
        public string Category
        {
            get { return _category; }
        }

        /// <summary>
        ///   Gets the unique server component (infrastructure) identifier.
        /// </summary>
        /// <value>The unique server component identifier.</value>
        public Guid UniqueIdentifier
        {
            get { return _uniqueIdentifier; }
        }

        /// <summary>
        ///   Returns a <see cref="string"/> that represents the current <see cref="ServerComponentIdentification"/>.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents the current <see cref="ServerComponentIdentification"/>.</returns>
        public override string ToString()
        {
            // Only the category is shown; the unique identifier is left out of the text.
            return _category;
        }
    }


    /// <summary>
    ///   Class used to encapsulate information about a Server Component component.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.Core")]
    public class ServerComponentDescription : IComparable
    {
        /// <summary>
        ///   The assembly name of the Server Component.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string _assemblyName;

        /// <summary>
        ///   The machine name where the Server Component instance is executing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string _machineName;

        /// <summary>
        ///   Version of the Server Component.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string _version;

        /// <summary>
        ///   Value indicating if the Server Component is online.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private bool _online;

        /// <summary>
        ///   The full name of the assembly.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string _assemblyFullName;

        /// <summary>
        ///   Value indicating if the Server Component is enabled.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private bool _enabled;

        /// <summary>
        ///   Value indicating the Server Component category.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string _category;

        /// <summary>
        ///   The server component identifier.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private System.Guid _uniqueServerComponentIdentifier;

        /// <summary>
        ///   The value indicating if the server component is licensed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private bool _licensed;

        /// <summary>
        /// Serialized with the data contract like the other fields; set only through
        /// CanRunOnMaster.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private bool _canRunOnMaster;

        /// <summary>
        ///   Gets or sets the service name.
        /// </summary>
        /// <value>The service name.</value>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceName { get; set; }

        /// <summary>
        ///   Gets or sets the name of the Server Component.
        /// </summary>
        /// <value>A string value representing the assembly name of the Server Component.</value>
        /// <remarks>The assembly name is also the name of the Server Component.</remarks>
        public string AssemblyName
        {
            get { return _assemblyName; }
            set { _assemblyName = value; }
        }

        /// <summary>
        ///   Gets or sets the assembly full name.
        /// </summary>
        /// <value>A string value representing the full name of the Server Component assembly.</value>
        public string AssemblyFullName
        {
            get { return _assemblyFullName; }
            set { _assemblyFullName = value; }
        }

        /// <summary>
        ///   Gets or sets the machine name.
        /// </summary>
        /// <value>A string value representing the name of machine where the Server Component resides.</value>
        public string MachineName
        {
            get { return _machineName; }
            // Stored upper-cased with the invariant culture, so "srv01" and "SRV01" read back the
            // same; a null value throws here, so callers must always pass a machine name.
            set { _machineName = value.ToUpper(System.Globalization.CultureInfo.InvariantCulture); }
        }

        /// <summary>
        ///   Gets or sets the version of the Server Component.
        /// </summary>
        /// <value>A string value representing the version of Server Component.</value>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        ///   Gets or sets a value indicating whether this <see cref="ServerComponentDescription"/> is online.
        /// </summary>
        /// <value><c>true</c> if online; otherwise, <c>false</c>.</value>
        public bool Online
        {
            get { return _online; }
            set { _online = value; }
        }

        /// <summary>
        ///   Gets or sets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        public System.Guid UniqueIdentifier
        {
            // Taken from the component's ServerComponentIdentification attribute when built by
            // Description.
            get { return _uniqueServerComponentIdentifier; }
            set { _uniqueServerComponentIdentifier = value; }
        }

        /// <summary>
        ///   Gets or sets the category.
        /// </summary>
        /// <value>The category.</value>
        public string Category
        {
            // Taken from the component's ServerComponentIdentification attribute when built by
            // Description.
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        ///   Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Title { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether <see cref="ServerComponentDescription"/> is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this server component is licensed.
        /// </summary>
        /// <value><c>true</c> if licensed; otherwise, <c>false</c>.</value>
        public bool IsLicensed
        {
            get { return _licensed; }
            set { _licensed = value; }
        }

        /// <summary>
        /// Carries the component's CanRunOnMaster setting in the exchanged description; it is not
        /// filled in by Description.
        /// </summary>
        public bool CanRunOnMaster
        {
            get { return _canRunOnMaster; }
            set { _canRunOnMaster = value;}
        }

        #region IComparable Members

        /// <summary>
        ///   Compares to <see cref="ServerComponentDescription"/> instances and return if it's a match.
        /// </summary>
        /// <param name="obj">The server component description instance to compare with.</param>
        /// <returns>Zero if the server component descriptions match; otherwise, one.</returns>
        /// <remarks>
        ///   The server component description is matching if the assembly name and the machine name are the same.
        /// </remarks>
        public int CompareTo(object obj)
        {
            ServerComponentDescription info = obj as ServerComponentDescription;
            if (info == null)
            {
                // Anything that is not a ServerComponentDescription, including null, is reported
                // as 1; this method yields only 0 or 1 and expresses match versus no match, not an
                // ordering.
                return 1;
            }

            // Matching ignores case on both fields and ignores every other field, so two
            // descriptions with different versions, categories or online states still compare as 0
            // when assembly and machine agree.
            if (String.Compare(AssemblyName, info.AssemblyName, true, System.Globalization.CultureInfo.InvariantCulture) == 0 &&
               String.Compare(MachineName, info.MachineName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        ///   Checks if the provided object is matching the current component description instance.
        /// </summary>
        /// <param name="obj">The server component description instance to compare with.</param>
        /// <returns><c>true</c> if the server component instance match; otherwise, <c>false</c>/</returns>
        /// <remarks>
        ///   The server component description is matching if the assembly name and the machine name are the same.
        /// </remarks>
        public override bool Equals(object obj)
        {
            // Reference check first, so an instance always matches itself even when its names are
            // null.
            if (obj == this)
            {
                return true;
            }

            ServerComponentDescription info = obj as ServerComponentDescription;
            if (info == null)
            {
                return false;
            }

            // Same matching rule as CompareTo: assembly name and machine name, case-insensitive
            // under the invariant culture.
            if (String.Compare(AssemblyName, info.AssemblyName, true, System.Globalization.CultureInfo.InvariantCulture) == 0 &&
               String.Compare(MachineName, info.MachineName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Uses the reference-based hash from the base type rather than the assembly and
            // machine names that Equals compares.
            return base.GetHashCode();
        }

        #endregion IComparable Members

        /// <summary>
        /// Copies to.
        /// </summary>
        /// <param name="newCopy">The description to copy to.</param>
        public void CopyTo(ref ServerComponentDescription newCopy)
        {
            // Assigns through the properties, so the MachineName setter upper-cases again and
            // throws if MachineName is null; the target must already be a non-null instance.
            newCopy.AssemblyName = AssemblyName;
            newCopy.AssemblyFullName = AssemblyFullName;
            newCopy.MachineName = MachineName;
            newCopy.Version = Version;
            newCopy.Online = Online;
            newCopy.Enabled = Enabled;
            newCopy.ServiceName = ServiceName;
            newCopy.UniqueIdentifier = UniqueIdentifier;
            newCopy.IsLicensed = IsLicensed;
            newCopy.Title = Title;
        }
    }
}
