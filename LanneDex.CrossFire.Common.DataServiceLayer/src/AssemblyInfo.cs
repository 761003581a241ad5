using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("DataService")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Corp")]
[assembly: AssemblyProduct("DataService")]
[assembly: AssemblyCopyright("Copyright © Example Corp 2012")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// the server data service layer uses this layer's internal resources, converters and setters
[assembly: InternalsVisibleTo("LanneDex.CrossFire.Server.DataServiceLayer")]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("ce7f963e-bc01-4c54-9e19-1a99cf716b87")]
