using System.Runtime.InteropServices;

namespace SyteTec
{
    // Sink that the connection point calls back; it forwards each event to the delegate the provider set.
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IVelnerioAVIExportEvents_SinkHelper : _IVelnerioAVIExportEvents
    {
        public _IVelnerioAVIExportEvents_ProcessEventEventHandler m_ProcessEventDelegate;
        public int m_dwCookie;

        internal _IVelnerioAVIExportEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ProcessEventDelegate = null;
        }

        public void ProcessEvent(short Msg, int Data1, int Data2)
        {
            if (m_ProcessEventDelegate != null)
            {
                m_ProcessEventDelegate(Msg, Data1, Data2);
            }
        }
    }
}
