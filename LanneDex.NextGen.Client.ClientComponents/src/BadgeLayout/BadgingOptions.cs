using System;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.BadgeLayout
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    /// <summary>
    /// BadgingOptions option which appears in DetailBar
    /// </summary>
    class BadgingOptions : IOptionsAndToolsItem
    {
        #region IOptionsAndToolsItem Implementation

        /// <summary>
        /// Gets the icon associated with badging options
        /// </summary>
        public Image DisplayIcon
        {
            get
            {
                IconConverter ic = new IconConverter();

                // Converts the resource icon to an Image, since the details bar needs an Image
                // rather than an Icon.
                return ic.ConvertTo(Properties.Resources.BadgingOptionIcon, typeof(Image)) as Image;
            }
        }

        /// <summary>
        /// Executes when Badging option is clicked
        /// </summary>
        public void OptionClicked()
        {
            string checkTime = "";
            string createTime = "";
            // The card format data is built before the dialog opens; the two times come back
            // through ref, and are only traced.
            IniFileLib.CardFmtDat.CreateCardFmtData(false, ref checkTime, ref createTime);

            if (BadgeSetupClientComponent._traceSwitch.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("After CreateCardFmtData : checkTime: {0} createTime: {1}", checkTime, createTime));
            }
            try
            {                
                CCUREIDSetup.frmSetup frm_ccure = new CCUREIDSetup.frmSetup();
                
                Credential objCredential = new Credential();
                Personnel objPers = new Personnel();
                // The field list is written from new, empty Personnel and Credential objects, so
                // no real person's record goes into it.
                IniFileLib.FileData.writeAllfieldsTxt(objPers, objCredential);
                frm_ccure.EnableSmartcard = true;
                frm_ccure.isCcure9000 = true;
                try
                {
                    // Uses the first open form as the owner; with no form open, the index throws
                    // and the fallback below shows the dialog with no owner.
                    frm_ccure.ShowDialog(Application.OpenForms[0]);
                }
                catch (Exception)
                {
                  //Fallback to the current one if the previous construct throws an exception!
                    frm_ccure.ShowDialog();
                }
            }
            catch (Exception)
            {
            }            
        }

        /// <summary>
        /// Gets the Badging Options option name
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.BadgingOptionsDisplayName;
            }
        }

        /// <summary>
        /// Gets badging option client component
        /// </summary>
        public Type ClientComponentType
        {
            get
            {
                return typeof(BadgeSetupClientComponent);
            }
        }
        /// <summary>
        /// Whether to show this item in the details bar
        /// </summary>
        public bool Show
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
