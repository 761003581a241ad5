/*
 * Keeps a per-extension display mode as one flag, lets the user change it through a modal form,
 * exposes it as a mode string through Configuration, and uses it to decide which objects CheckPriv
 * needs visible. In ShowAll mode only the first object is checked; otherwise a second object, when
 * given, must pass as well.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.ActivityViewer
{
    public abstract class ActivityExtension
    {
        public abstract string MessageName { get; }
        public abstract string DisplayMessageName { get; }

        private bool ShowAll
        {
            get
            {
                return _showAll;
            }
            set
            {
                _showAll = value;
            }
        }

        private string Mode
        {
            get
            {
                return (ShowAll ? "ShowAll" : "TargetObjectOnly");
            }
            set
            {
                // Only "TargetObjectOnly", in any letter case, turns ShowAll off; any other
                // string, such as "showall" or "xyz", turns it on.
                ShowAll = (value.ToUpper().Equals("TARGETOBJECTONLY") ? false : true);
            }
        }

        public void Edit(Object o)
        {
            ActivityViewerExtentionForm form = new ActivityViewerExtentionForm(DisplayMessageName);
            Control con = o as Control;
            form.Mode = Mode;
            // The mode is written back only when the dialog returns OK, so cancelling keeps the
            // earlier mode.
            if (form.ShowDialog(con) == DialogResult.OK) 
                Mode = form.Mode;
        }

        public string Configuration
        {
            get
            {
                return Mode;
            }

            set
            {
                Mode = value;
            }
        }

        /// <summary>
        /// Returns false when d1 is null, without asking the operator.
        /// </summary>
        public bool CheckPriv(CoreDSO d1, CoreDSO d2, IObjectFilter filter)
        {
            bool bVal = false;
            if (d1 == null) 
                return bVal;

            if (ShowAll)
                bVal = ClientComponentsManager.TheCurrentOperator.CanShowObject(d1, filter);
            else
                if (d2 != null)
                    bVal = ClientComponentsManager.TheCurrentOperator.CanShowObject(d1, filter) && ClientComponentsManager.TheCurrentOperator.CanShowObject(d2, filter);
                else
                    bVal = ClientComponentsManager.TheCurrentOperator.CanShowObject(d1, filter);

            return bVal;
        }

        /// <summary>
        /// Starts true, so a new extension is in "ShowAll" mode until Configuration or Edit changes
        /// it.
        /// </summary>
        private bool _showAll = true;
    }
}
