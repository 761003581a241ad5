/*
 * Receives the four streaming callbacks declared by StreamingEvents and passes each one to its
 * matching public delegate field, so subscribers are reached only after other code sets those
 * fields. Each callback does nothing while its delegate is null, which is the state the internal
 * constructor leaves all four in.
 */
namespace CalraNia.Sdk
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM callers see this
    /// object only through the interfaces it implements, such as StreamingEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class StreamingEvents_SinkHelper : StreamingEvents
    {
        public StreamingEvents_StreamingStartedEventHandler m_StreamingStartedDelegate;
        
        public StreamingEvents_StreamingStoppedEventHandler m_StreamingStoppedDelegate;
        
        public StreamingEvents_StreamingStatusEventHandler m_StreamingStatusDelegate;
        
        public StreamingEvents_StreamingSelectionChangeEventHandler m_StreamingSelectionChangeDelegate;
        
        /// <summary>
        /// Starts at zero, and nothing in this class reads or changes it afterward.
        /// </summary>
        public int m_dwCookie;
        
        ///StreamingEvents_SinkHelper.StreamingStarted
        public void StreamingStarted(CalraNia.Sdk.ResultCode result)
        {
            if ((this.m_StreamingStartedDelegate != null))
            {
                this.m_StreamingStartedDelegate(result);
            }
        }
        
        ///StreamingEvents_SinkHelper.StreamingStopped
        public void StreamingStopped(CalraNia.Sdk.ResultCode result)
        {
            if ((this.m_StreamingStoppedDelegate != null))
            {
                this.m_StreamingStoppedDelegate(result);
            }
        }
        
        ///StreamingEvents_SinkHelper.StreamingStatus
        public void StreamingStatus(int value, bool flag, CalraNia.Sdk.ResultCode result)
        {
            // The arguments reach the handler unchanged and in the same order.
            if ((this.m_StreamingStatusDelegate != null))
            {
                this.m_StreamingStatusDelegate(value, flag, result);
            }
        }
        
        ///StreamingEvents_SinkHelper.StreamingSelectionChange
        public void StreamingSelectionChange(bool selected, CalraNia.Sdk.ResultCode result)
        {
            if ((this.m_StreamingSelectionChangeDelegate != null))
            {
                this.m_StreamingSelectionChangeDelegate(selected, result);
            }
        }
        
        /// <summary>
        /// Internal, so only code inside this assembly can create the helper.
        /// </summary>
        internal StreamingEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_StreamingStartedDelegate = null;
            this.m_StreamingStoppedDelegate = null;
            this.m_StreamingStatusDelegate = null;
            this.m_StreamingSelectionChangeDelegate = null;
        }
    }
}
