/*
 * Declares the controls and state of the badge layout editor. There is a tab control with a
 * General page, binding, error, help and tool tip components, and an edit layout button. Three
 * card format selection controls with labels sit inside a card formats box. There is also a
 * hashtable of image names, the objects and flags under the comment below, and a text box named as
 * a layout changed flag. The Personnel alias fixes which Personnel a bare name means here, since
 * an alias wins over same-named types from the namespace imports.
 */
using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.License;
using LanneDex.NextGen.Common.SecurityObjects;
using CCUREIDBadgeData;
using IniFileLib;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.BadgeLayout
{
    // the controls that BadgeLayoutEditControl's InitializeComponent creates, declared as the designer declares them
    public partial class BadgeLayoutEditControl
    {
        private System.Windows.Forms.BindingSource BadgeLayoutBindingSource;
        private System.Windows.Forms.ErrorProvider BadgeLayoutErrorProvider;
        private System.Windows.Forms.HelpProvider BadgeLayoutHelpProvider;
        private System.Windows.Forms.ToolTip BadgeLayoutToolTip;
        private System.Windows.Forms.Button EditBadgeLayoutBtn;
        private System.Windows.Forms.TabPage GeneralPage;
        /// <summary>
        /// A non-generic Hashtable: keys and values are object, so readers must cast, and a missing
        /// key reads as null.
        /// </summary>
        private Hashtable _hashImageNames;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gBoxCardFormats;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox1;
        private System.Windows.Forms.Label labCardFormat1;
        private System.Windows.Forms.Label labCardFormat2;
        private System.Windows.Forms.Label labCardFormat3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selControlCardFormat1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selControlCardFormat2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selControlCardFormat3;
        private System.Windows.Forms.TabControl tabControl;
        // the badge layout edited and the operator's design privileges
        private LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject _dataObject;
        /// <summary>
        /// global:: starts lookup at the root namespace; without it BadgeLayout here would mean the
        /// enclosing namespace, whose name ends in BadgeLayout.
        /// </summary>
        private global::CCUREIDBadgeData.BadgeLayout _badgeLayoutObject;
        /// <summary>
        /// Both default to false until assigned.
        /// </summary>
        private bool _hasPrivEditDesign;
        private bool _hasPrivImportDesign;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxLayoutChangedFlag;
    }
}
