/*
 * Forwards two callbacks, a streaming error and an export request, to public delegate fields.
 * Either callback does nothing while its field is null. The constructor clears both delegates and
 * sets the integer field to 0. Only code in this assembly can call it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace IxnoDor
{
    /// <summary>
    /// FHidden marks the type as hidden in the type library, so tools browsing that library
    /// normally leave it out.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IVelnerioVideoCtrlEvents3_SinkHelper : _IVelnerioVideoCtrlEvents3
    {
        public _IVelnerioVideoCtrlEvents3_OnStreamingErrorEventHandler m_OnStreamingErrorDelegate;
        public _IVelnerioVideoCtrlEvents3_OnExportRequestEventHandler m_OnExportRequestDelegate;
        public int m_dwCookie;

        #region _IVelnerioVideoCtrlEvents3 Members

        public void OnStreamingError(short nErrorCode, short nStreamIndex, string bstrStreamID, string bstrErrorText)
        {
            if (m_OnStreamingErrorDelegate != null)
            {
                m_OnStreamingErrorDelegate(nErrorCode, nStreamIndex, bstrStreamID, bstrErrorText);
                return;
            }
        }

        /// <summary>
        /// The method returns void, so any outcome of handling the export stays with the handler
        /// and nothing is passed back to the caller.
        /// </summary>
        public void OnExportRequest(short nStreamIndex, string bstrStreamID, string bstrFilename, string bstrTitle)
        {
            if (m_OnExportRequestDelegate != null)
            {
                m_OnExportRequestDelegate(nStreamIndex, bstrStreamID, bstrFilename, bstrTitle);
                return;
            }
        }

        #endregion

        internal _IVelnerioVideoCtrlEvents3_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStreamingErrorDelegate = null;
            this.m_OnExportRequestDelegate = null;
        }
    }
}
