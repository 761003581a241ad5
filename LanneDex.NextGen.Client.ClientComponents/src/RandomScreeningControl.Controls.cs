/*
 * Declares the fields of the random screening editor: a check box and group box for turning
 * screening on, a percent spinner with its label, a selection control and label for the event to
 * activate, and the binding, error, help and tooltip components behind them.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents
{
    // the controls that RandomScreeningControl's InitializeComponent creates, declared as the designer declares them
    public partial class RandomScreeningControl
    {
        // the filter of the events that the screening event box offers (given with the bound object)
        private string eventSelectionWhereClause;
        /// <summary>
        /// Container for the non-visual components; it stays null until one is created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox enableRandomScreening;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxRandomScreening;
        private System.Windows.Forms.Label labelActivateEvent;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown percent;
        private System.Windows.Forms.Label percentLbl;
        /// <summary>
        /// WinForms data-binding link between these controls and the bound object.
        /// </summary>
        private System.Windows.Forms.BindingSource rsBindingSource;
        /// <summary>
        /// Shows an error icon beside a control whose value is rejected.
        /// </summary>
        private System.Windows.Forms.ErrorProvider rsErrorProvider;
        private System.Windows.Forms.HelpProvider rsHelpProvider;
        private System.Windows.Forms.ToolTip rsToolTip;
        /// <summary>
        /// Offers the events that eventSelectionWhereClause lets through.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionScreeningEvent;
    }
}
