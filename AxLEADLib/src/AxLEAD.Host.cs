using System;
using System.Windows.Forms;

namespace AxLEADLib
{
    // The hosting part of the LEAD imaging control wrapper: the control's interface, its creation
    // and its events. The control's class ID and its event interface's members are in none of the
    // files, so the empty ID stands in for the one and no event sink is connected.
    [AxHost.ClsidAttribute("{00000000-0000-0000-0000-000000000000}")]
    public partial class AxLEAD
    {
        private LEADLib._DLead ocx;

        public AxLEAD()
            : base("00000000-0000-0000-0000-000000000000")
        {
        }

        public event _DLeadEvents_TransformMarkerEventHandler TransformMarker;

        public event _DLeadEvents_ZoomInDoneEventHandler ZoomInDone;

        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (LEADLib._DLead)GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
