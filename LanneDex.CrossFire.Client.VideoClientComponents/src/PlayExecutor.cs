/*
 * Opens a recorded video. Execute reads a Guid from the first element of the owning component's
 * Tag and looks up the matching RecordVideo through the shared server connection. It adds that
 * recording to the component's data objects and then runs the component's popup view verb on it.
 * ClientComponent must be set before Execute, because it is dereferenced without a null check. A
 * wait cursor is shown while this runs and is restored in finally.
 */
using System;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Diagnostics;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public class PlayExecutor : IExecutor
    {
        private IClientComponent _component;

        static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("Play executor", "Play executor Trace switch");

        #region IExecutor Members

        public string DisplayName
        {
            get { return ""; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public System.Drawing.Icon DisplayIcon
        {
            get { return null; }
        }

        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// A null or empty Tag does nothing. If Tag[0] is not a boxed Guid, the cast throws, but
        /// finally still resets the cursor. If no RecordVideo matches, nothing is added or opened.
        /// The result is null on every path.
        /// </summary>
        public object Execute(EventArgs e)
        {
            if (_component.Tag != null)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (_component.Tag != null && _component.Tag.Length >= 1)
                    {
                        Guid videoGuid = (Guid)_component.Tag[0];
                        // The Guid is bound to the "?" placeholder of the "GUID = ?" filter. A
                        // result that is not a RecordVideo becomes null through the as cast.
                        RecordVideo recordVideo = ClientServerConnection.Instance.FindObject(typeof(RecordVideo), "GUID = ?", new object[] { videoGuid }, false) as RecordVideo;
                        if (recordVideo != null)
                        {
                            // The recording must be in DataObjects before ExecuteVerb, so that the
                            // popup view executor sees it.
                            _component.DataObjects.Add(recordVideo);
                            _component.ExecuteVerb(typeof(PopupViewExecutor).ToString(), new EventArgs());
                        }
                    }
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            return null;
        }

        public bool ShowOnContextMenu
        {
            get { return false; }
        }

        public bool Separator
        {
            get { return false; }
        }

        #endregion
    }
}
