/*
 * Binds ApcReader objects to the reader behaviour inherited from CC8xReaderClientComponent. It
 * adds only registration details such as the edit default verb, icon and image resource names, and
 * has no members of its own beyond an empty constructor and a trace switch.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    using System.Diagnostics;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Places the component under the Hardware, apCAndiStar and apC category path with edit as its
    /// default verb.
    /// </summary>
    [ClientComponent(typeof(ApcReader), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ApcReader", CategoryLevel = "Hardware|apCAndiStar|apC", ImageResourceName = "readerDefaultforMaps")]
    public class ApcReaderClientComponent : CC8xReaderClientComponent
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("ApcReaderComponent", "ApcReaderComponent Trace Switch");

        public ApcReaderClientComponent()
        {
        }
    }
}
