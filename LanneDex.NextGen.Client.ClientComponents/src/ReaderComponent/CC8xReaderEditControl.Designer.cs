using System;
using System.Collections.Generic;
using System.Drawing;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    public partial class CC8xReaderEditControl : ReaderEditControl, CrossFire.Client.Core.ISupportedCommonTabs
    {
        private void InitIOPage()
        {
            _visitedTab[(int)READER_CONTROL_TABS.IO_READER_CONTROL_TAB] = true;
            dataGridViewInputs.Rows.Clear();
            dataGridViewInputs.Columns.Clear();
            dataGridViewInputs.DisplayColumns.Clear();
            dataGridViewOutputs.Rows.Clear();
            dataGridViewOutputs.Columns.Clear();
            dataGridViewOutputs.DisplayColumns.Clear();

            //Set up according to ReaderType
            switch (_thisCC8xReader.ReaderType)
            {
                case Common.SecurityObjectDefinitions.ReaderTypes.DirectConnectWiegand:
                    //Set up special Inputs and Configured fields
                    SetUpDirectConnectWiegandReaderIO();

                    //hide tamper visable if on a dcw reader
                    labelTamper.Visible = false;
                    textBoxTamperStatus.Visible = false;
                    break;
                case Common.SecurityObjectDefinitions.ReaderTypes.Portege:
                case Common.SecurityObjectDefinitions.ReaderTypes.OpusReader:
                    //Set up special Inputs and Configured fields
                    SetUpRMReaderIO();
                    break;
                case Common.SecurityObjectDefinitions.ReaderTypes.MercuryReader:
                    //Set up special Inputs and Configured fields
                    SetUpMRMReaderIO();
                    break;
                case Common.SecurityObjectDefinitions.ReaderTypes.SchlageWireless:
                    //Set up special Inputs and Configured fields
                    SetUpSchlageWirelessReaderIO();
                    break;
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioAceLockMaster:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioCreForm1005:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioKeypad:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioLatchLockMaster:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioNdLockMaster:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioNdLockMasterPro:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioR10:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioSpectrum:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioKT400:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioKT450:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioOem1501:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioEstrike:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioHidAeroKeypad:
                case Common.SecurityObjectDefinitions.ReaderTypes.AperioHidEpicKeypad:
                    SetupAperioReaderIO(_thisCC8xReader.ReaderType);
                    break;
                case Common.SecurityObjectDefinitions.ReaderTypes.Osdp:
                    SetupOsdpIO();
                    break;
                case Common.SecurityObjectDefinitions.ReaderTypes.BLE:
                    SetupBLEIO();
                    break;
                case Common.SecurityObjectDefinitions.ReaderTypes.Unknown:
                    break;
            }//Switch for ReaderType
            
            //handler for validating name text box to update hardware name
            this.Parent.Controls["nameTextBox"].Validated += new EventHandler(this.ReaderNameChanged);

        }//InitIOPage

        private void LoadTemplateEditor()
        {
            //Remove Tabs to allow only I/O tab
            tabControlReader.TabPages.Remove(tabPageTriggers);
            tabControlReader.TabPages.Remove(tabPageGroups);
            tabControlReader.TabPages.Remove(tabPageStatus);
            tabControlReader.TabPages.Remove(tabPageAfterHours);
            tabControlReader.TabPages.Remove(tabPageIO);

            _thisCC8xReader.ParentClassType = _thisCC8xReader.ControllerClassType = _thisCC8xReader.ControllerClassTypeDefault;

            if (_thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader) || _thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader))
            {
                SetReaderTypeSelections(new List<LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes>() {
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.MercuryReader,
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.Portege,
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.DirectConnectWiegand,
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.Osdp,
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE,
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.OpusReader
                    });
            }
            else if (_thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.ApcReader))
            {
                SetReaderTypeSelections(new List<LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes>() {
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.MercuryReader,
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.Portege
                    });
            }

            //If not a new reader for the controller, disable Reader Type combobox
            if (_thisCC8xReader.State != CrossFire.Common.DataServiceLayer.ObjectState.New)
            {
                comboBoxReaderType.Enabled = false;

                InitializeUltraReaderOptions();
            }

            groupBoxClearanceFilter.Visible = false;
        }

        private void SetupAperioReaderIO(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes readerTypeValue)
        {
            //Setup Special Input Points
            SetUpSpecialInputPoints(readerTypeValue);

            groupBoxOutputs.Visible = false;

        }//SetupAperioReaderIO

        /// <summary>
        /// Sets up the dataGridViewOutputs members and headers.
        /// </summary>
        private void SetUpSchlageWirelessReaderIO()
        {
            SetUpSpecialInputPoints(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.SchlageWireless);

            //Just 1 Output on the schlage wireless readers. Actually Lock
            SetupOutputGrid(typeof(LanneDex.NextGen.Common.SecurityObjects.Output), 1);

        }//SetUpSchlageWirelessReaderIO

        /// <summary>
        /// Sets up the dataGridViewOutputs members and headers.
        /// </summary>
        private void SetUpMRMReaderIO()
        {
            SetUpSpecialInputPoints(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.MercuryReader);

            //Just 1 Output on the mercury reader modules
            SetupOutputGrid(typeof(LanneDex.NextGen.Common.SecurityObjects.Output), 1);
            groupBoxOutputs.Show();
        }//SetUpMRMReaderIO

        /// <summary>
        /// Sets up the dataGridViewOutputs members and headers.
        /// </summary>
        private void SetUpRMReaderIO()
        {
            SetUpSpecialInputPoints(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.Portege);

            //2 Outs for the Portege readers
            SetupOutputGrid(typeof(LanneDex.NextGen.Common.SecurityObjects.Output), 2);
            groupBoxOutputs.Show();
        }//SetUpRMReaderIO

        /// <summary>
        /// Sets up the dataGridViewOutputs members and headers.
        /// </summary>
        private void SetUpDirectConnectWiegandReaderIO()
        {
            SetUpSpecialInputPoints(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.DirectConnectWiegand);

            groupBoxOutputs.Hide();
        }//SetUpDirectConnectWiegandReaderIO

        /// <summary>
        /// Sets up the dataGridViewOutputs members and headers.
        /// </summary>
        private void SetupOsdpIO()
        {
            SetUpSpecialInputPoints(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.Osdp);

            //2 Outs for the OSDP readers
            SetupOutputGrid(typeof(LanneDex.NextGen.Common.SecurityObjects.Output), 2);
            groupBoxOutputs.Show();
        }//SetupOsdpIO

        /// <summary>
        /// Sets up the dataGridViewOutputs members and headers for BLE readers.
        /// </summary>
        private void SetupBLEIO()
        {
            SetUpSpecialInputPoints(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE);

            groupBoxOutputs.Hide();
        }

        /// <summary>
        /// Sets up the dataGridViewInputs members and headers.
        /// </summary>
        /// <param name="readerType">The reader type.</param>
        private void SetUpSpecialInputPoints(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes readerType)
        {
            //Set up the rows of the Input DataGridView.
            SetInputGridRows(readerType);
            //Set up the columns of the DataGridView
            if (_thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.ApcReader))
            {
                dataGridViewInputs.GridType = typeof(LanneDex.NextGen.Common.SecurityObjects.ApcInput);
            }
            else if (_thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader) 
                || _thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader) || _thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iSTARAperioReader))
            {
                dataGridViewInputs.GridType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput);
            }
            
            //Edit Functionality Column
            CrossFire.Common.Shared.SelectionColumn dataGridColumn = new CrossFire.Common.Shared.SelectionColumn(CrossFire.Common.Shared.SelectionColumnGridColType.Icon, ClientComponents.Properties.Resources.Edit, "", 10);
            dataGridViewInputs.DisplayColumns.Add(dataGridColumn);

            //Input/Output Slot Index column
            dataGridColumn = new CrossFire.Common.Shared.SelectionColumn(CrossFire.Common.Shared.SelectionColumnGridColType.Text, 
                ClientComponents.Properties.Resources.Connection, "SlotIndex", 20, 100);

            //Set the non-template grid rows slot indexes
            SetInputGridSlotIndexValues(readerType, dataGridColumn);

            //add the column to the display columns collection
            dataGridViewInputs.DisplayColumns.Add(dataGridColumn);

            //Configured Check box column
            dataGridColumn = new CrossFire.Common.Shared.SelectionColumn(CrossFire.Common.Shared.SelectionColumnGridColType.Configured,
                ClientComponents.Properties.Resources.Configured, "", 12);
            dataGridViewInputs.DisplayColumns.Add(dataGridColumn);

            //Name column
            dataGridColumn = new CrossFire.Common.Shared.SelectionColumn(CrossFire.Common.Shared.SelectionColumnGridColType.Custom,
                ClientComponents.Properties.Resources.Name, "Name", 30);
            dataGridViewInputs.DisplayColumns.Add(dataGridColumn);

            //Template ComboBox column
            SetUpIoTemplateColumn();

            dataGridViewInputs.Height = dataGridViewInputs.ColumnHeadersHeight + dataGridViewInputs.GridRows * dataGridViewInputs.RowTemplate.Height + dataGridViewInputs.Margin.Bottom;
            dataGridViewInputs.Location = new Point(toolStripInputs.Location.X + 1, toolStripInputs.Bottom + 3);
            groupBoxInputs.Height = dataGridViewInputs.Height + toolStripInputs.Height + 25;
            dataGridViewInputs.Initialized();
        }

        /// <summary>
        /// Sets up the Template combobox column for the IO components datagrid.
        /// </summary>
        private void SetUpIoTemplateColumn()
        {
            CrossFire.Common.Shared.SelectionColumn dataGridColumn = new CrossFire.Common.Shared.SelectionColumn(CrossFire.Common.Shared.SelectionColumnGridColType.Combo,
                ClientComponents.Properties.Resources.Template, "", 28);
            dataGridColumn.WhereClause = "ControllerClassType = ?";
            dataGridColumn.WhereArgs = new object[] { _thisCC8xReader.ControllerClassTypeDefault };

            dataGridViewInputs.DisplayColumns.Add(dataGridColumn);            
        }

        /// <summary>
        /// Sets the input grid rows.
        /// </summary>
        /// <param name="readerType">The reader type.</param>
        private void SetInputGridRows(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes readerType)
        {
            if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.MercuryReader || readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.Portege)
            {
                if (_thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.ApcReader))
                {
                    dataGridViewInputs.GridRows = 2;
                }
                else
                {
                    dataGridViewInputs.GridRows = 4;
                }
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.DirectConnectWiegand)
            {
                if (_thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.ApcReader))
                {
                    dataGridViewInputs.GridRows = 0;
                }
                    //Single Reader with just a card input.
                else
                {
                    dataGridViewInputs.GridRows = 1;
                }
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.SchlageWireless)
            {
                dataGridViewInputs.GridRows = 8;
            }
            else if (_thisCC8xReader.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iSTARAperioReader))
            {
                SetAperioIoGridRows(readerType);
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.Osdp)
            {
                dataGridViewInputs.GridRows = 4;
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE)
            {
                dataGridViewInputs.GridRows = 2;
            }
        }//SetInputGridRows

        /// <summary>
        /// Sets the Aperio Device I/O Grid Rows.
        /// </summary>
        /// <param name="readerType">Type of the device.</param>
        private void SetAperioIoGridRows(LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes readerType)
        {
            if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioR10)
            {
                dataGridViewInputs.GridRows = 2;
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioAceLockMaster || readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioLatchLockMaster || readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioHidEpicKeypad || readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioHidAeroKeypad)
            {
                dataGridViewInputs.GridRows = 3;
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioOem1501)
            {
                dataGridViewInputs.GridRows = 4;
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioKT450)
            {
                dataGridViewInputs.GridRows = 4;
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioKT400)
            {
                dataGridViewInputs.GridRows = 3;
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioSpectrum)
            {
                dataGridViewInputs.GridRows = 6;
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioNdLockMaster || readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioNdLockMasterPro)
            {
                dataGridViewInputs.GridRows = 5;
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioCreForm1005)
            {
                dataGridViewInputs.GridRows = 7;
            }
            else if (readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioKeypad || readerType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.AperioEstrike)
            {
                dataGridViewInputs.GridRows = 6;
            }
        }

    }//end CC8xReaderEditControl
}//end LanneDex.NextGen.Client.ClientComponents.ReaderComponent
