/*
 * Receives four event callbacks through the interface it implements and passes each one, with its
 * arguments unchanged, to the matching public delegate field. A field left null makes its callback
 * return without doing anything, so callbacks that arrive before a handler is stored are dropped,
 * not queued. The constructor starts every delegate field at null and the integer field at 0. Code
 * in the same assembly creates the object and then sets these public fields directly.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using IxnoDor;

namespace IxnoDor
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM callers reach this
    /// object only through the interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRemCamControlEvents_SinkHelper : _IRemCamControlEvents
    {
        /// <summary>
        /// Assigning this field replaces whatever delegate it held before, so setting a new handler
        /// here does not add to the old one.
        /// </summary>
        public _IRemCamControlEvents_OnCameraControlSessionEventHandler m_OnCameraControlSessionDelegate;
        public _IRemCamControlEvents_OnQueryFeatureListEventHandler m_OnQueryFeatureListDelegate;
        public _IRemCamControlEvents_OnQueryQuickViewListEventHandler m_OnQueryQuickViewListDelegate;
        public _IRemCamControlEvents_OnQueryPatternListEventHandler m_OnQueryPatternListDelegate;
        public int m_dwCookie;

        #region _IRemCamControlEvents Members

        public void OnCameraControlSession(short nIndex, string bstrCCPartner, int dwCCState, string bstrCCReason, int dwCCStateEx, string bstrCCInfo)
        {
            // An exception thrown by the handler is not caught here, so it propagates to whoever
            // invoked the callback.
            if (m_OnCameraControlSessionDelegate != null)
            {
                m_OnCameraControlSessionDelegate(nIndex, bstrCCPartner, dwCCState, bstrCCReason, dwCCStateEx, bstrCCInfo);
                return;
            }
        }

        public void OnQueryFeatureList(int dwIndex, string bstrCCPartner, VelnerioCCFeatureList pVal)
        {
            if (m_OnQueryFeatureListDelegate != null)
            {
                m_OnQueryFeatureListDelegate(dwIndex, bstrCCPartner, pVal);
                return;
            }
        }

        public void OnQueryQuickViewList(int dwIndex, string bstrCCPartner, VelnerioCCQuickViewList pVal)
        {
            if (m_OnQueryQuickViewListDelegate != null)
            {
                m_OnQueryQuickViewListDelegate(dwIndex, bstrCCPartner, pVal);
                return;
            }
        }

        public void OnQueryPatternList(int dwIndex, string bstrCCPartner, VelnerioCCPatternList pVal)
        {
            if (m_OnQueryPatternListDelegate != null)
            {
                m_OnQueryPatternListDelegate(dwIndex, bstrCCPartner, pVal);
                return;
            }
        }

        #endregion

        internal _IRemCamControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnCameraControlSessionDelegate = null;
            this.m_OnQueryFeatureListDelegate = null;
            this.m_OnQueryQuickViewListDelegate = null;
            this.m_OnQueryPatternListDelegate = null;
        }
    }
}
