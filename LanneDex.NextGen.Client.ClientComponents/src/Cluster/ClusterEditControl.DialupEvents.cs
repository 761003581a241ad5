/*
 * Handles the dial-up tab events of the cluster edit control. Switching between the dial-out and
 * dial-in tabs sets whether rows can be added, from each grid's row count. It also moves the
 * shared up/down click handlers onto the visible tab's buttons, so one pair of methods serves both
 * grids. The automatic-connection checkbox controls whether the wait-time spinners can be edited
 * and zeroes them when cleared. Dispose detaches the registered handlers before releasing
 * components.
 */
using System;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Actions;
using System.Linq;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents;
using System.ServiceModel;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Resources;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    #region ClusterEditControl Class

    /// <summary>
    /// ClusterEditControl class.
    /// </summary>
    public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Constructor

        #endregion Constructor

        #region Events handling

        #region Handle Tab Changed

        /// <summary>
        /// Method to handle tab changed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void tabControlDialup_TabIndexChanged(object sender, EventArgs e)
        {
            TabPage selectedTabPage = this.tabControlDialup.SelectedTab;
            HelpProvider helpProviderToRegist = ComponentHelpProvider;

            // Tab pages are compared by reference, so only the dial-out and dial-in pages change
            // button state; any other selected page leaves everything as it was.
            if (this.tabControlDialup.SelectedTab == this.tabPageDialOut)
            {
                // With the grid at the row limit, Add is disabled; below it, Add is enabled. If
                // the count were ever above the limit, neither branch runs and Add keeps its
                // previous state.
                if (this.dataGridViewDialOut.Rows.Count == MAXROWSINDIALOUTGRID)
                {
                    this.toolStripButtonAddDialOut.Enabled = false;
                }
                else if (this.dataGridViewDialOut.Rows.Count >= 0 && this.dataGridViewDialOut.Rows.Count < MAXROWSINDIALOUTGRID)
                {
                    this.toolStripButtonAddDialOut.Enabled = true;
                }

                // Up/down enabling depends on the current selection as well as the row count, so
                // it is recomputed whenever this tab is shown.
                EnableDisableDialOutUpDownButtons();
                // The handlers are taken off the dial-in buttons before being attached to the
                // dial-out ones, so the shared click methods fire only for the visible grid.
                // Removing a delegate that is not attached does nothing, so the first switch is
                // harmless.
                this.toolStripButtonDialInUp.Click -= new EventHandler(this.toolStripButtonDialUp_Click);
                this.toolStripButtonDialInDown.Click -= new EventHandler(this.toolStripButtonDialDown_Click);
                this.toolStripButtonDialOutUp.Click += new EventHandler(this.toolStripButtonDialUp_Click);
                this.toolStripButtonDialOutDown.Click += new EventHandler(this.toolStripButtonDialDown_Click);
            }
            else if (this.tabControlDialup.SelectedTab == this.tabPageDialIn)
            {
                this.toolStripButtonDialOutUp.Click -= new EventHandler(this.toolStripButtonDialUp_Click);
                this.toolStripButtonDialOutDown.Click -= new EventHandler(this.toolStripButtonDialDown_Click);
                this.toolStripButtonDialInUp.Click += new EventHandler(this.toolStripButtonDialUp_Click);
                this.toolStripButtonDialInDown.Click += new EventHandler(this.toolStripButtonDialDown_Click);

                // Dial-in uses a literal limit of 8 rows. For example, 8 rows disables Add, while
                // 5 rows enables it.
                if (this.dataGridViewDialIn.Rows.Count == 8)
                {
                    this.toolStripButtonAddDialIn.Enabled = false;
                }
                else if (this.dataGridViewDialIn.Rows.Count >= 0 && this.dataGridViewDialIn.Rows.Count < 8)
                {
                    this.toolStripButtonAddDialIn.Enabled = true;
                }

                // Called after the handlers are rewired so the dial-in up/down buttons match the
                // current rows.
                EnableDisableDialInUpDownButtons();
            }
        }

        #endregion Handle Tab Changed

        #region Handle Automatic Connection Check Box Change

        /// <summary>
        /// Method to handle the automatic connection check box checking event.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void checkBoxAutomaticConnection_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the spinners become editable and keep whatever hours and minutes they
            // already hold.
            if (this.checkBoxAutomaticConnection.Checked == true)
            {
                this.numericUpDownDownloadWaitHour.Enabled = true;
                this.numericUpDownDownloadWaitMinutes.Enabled = true;

                if (this.numericUpDownDownloadWaitHour.Value == 0 && this.numericUpDownDownloadWaitMinutes.Value == 0)
                {
                    this.numericUpDownDownloadWaitHour.Value = 0;
                    this.numericUpDownDownloadWaitMinutes.Value = 0;
                }
            }
            else
            {
                // Clearing the checkbox both locks the spinners and resets them to 0, so no wait
                // time remains from an earlier setting.
                this.numericUpDownDownloadWaitHour.Enabled = false;
                this.numericUpDownDownloadWaitMinutes.Enabled = false;
                this.numericUpDownDownloadWaitHour.Value = 0;
                this.numericUpDownDownloadWaitMinutes.Value = 0;
            }
        }

        #endregion Handle Automatic Connection Check Box Change

        #region Handle Up Down Button Click

        /// <summary>
        /// Method to handle up down button click event for dial in and dial out grids.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void toolStripButtonDialUp_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the reorder and is reset afterwards. Only a click from the
            // dial-out up button leads to a move here.
            Cursor.Current = Cursors.WaitCursor;

            // The sender is compared by reference against the dial-out up button.
            if (sender == this.toolStripButtonDialOutUp)
            {
                HandleUpDialOutClick();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Method to handle Down down button click event for dial in and dial out grids.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void toolStripButtonDialDown_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The sender is compared by reference, so only the dial-out down button triggers
            // HandleDownDialOutClick.
            if (sender == this.toolStripButtonDialOutDown)
            {
                HandleDownDialOutClick();
            }

            Cursor.Current = Cursors.Default;
        }

        #endregion Handle Up Down Button Click

        #region Dispose

        /// <summary>
        /// Method to clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Disposing value needed.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached first, while the child controls still exist, so no event
            // reaches this control during or after disposal.
            this.UnregisterDialInTabHandlers();

            this.UnregisterDialOutTabHandlers();

            this.UnregisterPeriodicTabHandlers();

            this.UnregisterAddRemovePhoneNumberHandlers();

            // The tab-change subscription is removed last among the handlers. Once it is gone, a
            // later tab switch cannot rewire buttons on a disposed control.
            this.tabControlDialup.TabIndexChanged -= new EventHandler(this.tabControlDialup_TabIndexChanged);
            // The components container is only created when the designer adds components, so it
            // may be null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose runs in every case, whether disposing is true or false.
            base.Dispose(disposing);
        }

        #endregion Dispose
        #endregion Events Handling
    }
    #endregion ClusterEditControl Class
}
