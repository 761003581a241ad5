namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    public partial class iSTAReXEdgeEditControl : iSTAREditControlBase
    {
        private void ValidateAllDeviceNames(LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            if (_dataGridMainBoardInputs != null)
            {
                _dataGridMainBoardInputs.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridMainBoardInputs, 1))
                    return;
            }

            if (_dataGridViewGeneralInputs != null)
            {
                _dataGridViewGeneralInputs.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewGeneralInputs, 1))
                    return;
            }

            if (_dataGridViewRelayOutputs != null)
            {
                _dataGridViewRelayOutputs.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewRelayOutputs, 2))
                    return;
            }

            if (_dataGridViewOpenOutputs != null)
            {
                _dataGridViewOpenOutputs.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewOpenOutputs, 2))
                    return;
            }

            if (_dataGridViewReaders != null)
            {
                _dataGridViewReaders.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewReaders, 3))
                    return;
            }

            if (_initCOM1Page)
            {
                _dataGridViewCOM1InBoards.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewCOM1InBoards, 4))
                    return;

                _dataGridViewCOM1OutBoards.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewCOM1OutBoards, 4))
                    return;

                _dataGridViewCOM1Readers.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewCOM1Readers, 4))
                    return;
            }

            if (_initCOM2Page)
            {
                _dataGridViewCOM2InBoards.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewCOM2InBoards, 5))
                    return;

                _dataGridViewCOM2OutBoards.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewCOM2OutBoards, 5))
                    return;

                _dataGridViewCOM2Readers.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewCOM2Readers, 5))
                    return;
            }

            if (_initCOM3Page)
            {
                _dataGridViewCOM3InBoards.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewCOM3InBoards, 6))
                    return;

                _dataGridViewCOM3OutBoards.EndEdit();
                if (!AreDeviceNamesValid(args, _dataGridViewCOM3OutBoards, 6))
                    return;

                _dataGridViewCOM3Readers.EndEdit();
                AreDeviceNamesValid(args, _dataGridViewCOM3Readers, 6);
            }
        }

        private bool AreDeviceNamesValid(LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args, LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv, int tabIndex)
        {
            foreach (System.Windows.Forms.DataGridViewRow dgvRow in dgv.Rows)
            {
                System.Windows.Forms.DataGridViewCell nameCell = dgvRow.Cells[3];
                if (nameCell.Value != null && ((string)nameCell.Value).Trim().Length > 0)
                    dgvRow.ErrorText = string.Empty;
                else
                {
                    System.Windows.Forms.DataGridViewCheckBoxCell enabledCell = dgvRow.Cells[2] as System.Windows.Forms.DataGridViewCheckBoxCell;
                    if (enabledCell != null)
                    {

                        bool isEnabled = System.Convert.ToBoolean(enabledCell.FormattedValue);

                        if (isEnabled)
                        {
                            _tabControl.SelectedIndex = tabIndex;
                            dgvRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.iSTARBoardEditControlDeviceName;
                            args.CancelArgs.Cancel = true;
                            break;
                        }
                    }
                }
            }

            return !args.CancelArgs.Cancel;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
