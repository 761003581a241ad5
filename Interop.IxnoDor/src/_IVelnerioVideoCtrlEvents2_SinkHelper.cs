/*
 * Forwards four callbacks (camera info, camera retry, mode change and a second control-session
 * callback) to public delegate fields. Each call does nothing while its field is null. The handler
 * receives the same short and string values the caller supplied. Only code in this assembly can
 * create an instance. The constructor starts with all delegates null and the integer field at 0,
 * so a handler takes effect only after something assigns it.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace IxnoDor
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IVelnerioVideoCtrlEvents2_SinkHelper : _IVelnerioVideoCtrlEvents2
    {
        public _IVelnerioVideoCtrlEvents2_OnCameraInfoEventHandler m_OnCameraInfoDelegate;
        public _IVelnerioVideoCtrlEvents2_OnCameraRetryEventHandler m_OnCameraRetryDelegate;
        public _IVelnerioVideoCtrlEvents2_OnModeChangeEventHandler m_OnModeChangeDelegate;
        public _IVelnerioVideoCtrlEvents2_OnCameraControlSession2EventHandler m_OnCameraControlSession2Delegate;
        public int m_dwCookie;

        #region _IVelnerioVideoCtrlEvents2 Members

        public void OnCameraInfo(string bstrMessage, short nMessageType, short pTimeout)
        {
            if (m_OnCameraInfoDelegate != null)
            {
                m_OnCameraInfoDelegate(bstrMessage, nMessageType, pTimeout);
                return;
            }
        }

        /// <summary>
        /// pbancel is a short passed by value, so a handler that changes it does not change the
        /// caller's copy.
        /// </summary>
        public void OnCameraRetry(string bstrVideoSource, int remoteHandle, short nRetry, short pbancel)
        {
            if (m_OnCameraRetryDelegate != null)
            {
                m_OnCameraRetryDelegate(bstrVideoSource, remoteHandle, nRetry, pbancel);
                return;
            }
        }

        public void OnModeChange(short lOp, short lNewMode)
        {
            if (m_OnModeChangeDelegate != null)
            {
                m_OnModeChangeDelegate(lOp, lNewMode);
                return;
            }
        }

        /// <summary>
        /// Same argument layout as OnCameraControlSession in the remote camera sink, except that
        /// the two state values are short here rather than int.
        /// </summary>
        public void OnCameraControlSession2(short nIndex, string bstrCCPartner, short nCCState, string bstrCCReason, short nCCStateEx, string bstrCCInfo)
        {
            if (m_OnCameraControlSession2Delegate != null)
            {
                m_OnCameraControlSession2Delegate(nIndex, bstrCCPartner, nCCState, bstrCCReason, nCCStateEx, bstrCCInfo);
                return;
            }
        }

        #endregion

        internal _IVelnerioVideoCtrlEvents2_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnCameraInfoDelegate = null;
            this.m_OnCameraRetryDelegate = null;
            this.m_OnModeChangeDelegate = null;
            this.m_OnCameraControlSession2Delegate = null;
        }
    }
}
