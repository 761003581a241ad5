/*
 * Builds the reader edit control's input and output grids and its keypad command schedule
 * controls, choosing what each offers from the reader's ReaderTypes value and its ClassType.
 * SetInputGridSlotIndexValues fills a selection column's choice list for input slots.
 * SetupOutputGrid clears and rebuilds the whole output grid, sizes it, then places the output
 * group box under the input group box, so the input box must already be laid out.
 * IStarControllerType reads the owning controller's type once and caches it.
 * InitKeypadCommandSchedule enables, defaults or hides the keypad schedule controls depending on
 * the reader class and its keypad command setting.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    public partial class CC8xReaderEditControl : ReaderEditControl, ISupportedCommonTabs
    {
        /// <summary>
        /// Appends the input-slot choices to sc.GridValues in two independent passes: the first
        /// if/else chain adds the physical inputs for the reader type, and the second adds extra
        /// entries for every class type except ApcReader. Nothing is cleared first, so calling it
        /// twice on the same column duplicates entries. Example: a StarStandardWiegandReader8k
        /// reader on a class other than ApcReader gets 1 and 2 from the first pass and -1 and -4
        /// from the second, four entries in that order.
        /// </summary>
        private void SetInputGridSlotIndexValues(ReaderTypes readerType, SelectionColumn sc)
        {
            // Reader type is tested before class type, so these three types and PIMReader take
            // their branch whatever the class is. The per-model branches further down are reached
            // only for an iSTARAperioReader class whose type matched none of these.
            if ((readerType == ReaderTypes.StarStandardWiegandReader8k) ||
                 (readerType == ReaderTypes.StarStandardWiegandReaderDTMF) ||
                 (readerType == ReaderTypes.SELO_Reader))
            {
                // Wiegand Readers
                sc.GridValues.Add(new GridValue(Resources.SupervisedInput1, 1));
                sc.GridValues.Add(new GridValue(Resources.SupervisedInput2, 2));
            }
            else if (readerType == ReaderTypes.PIMReader)
            {
                // Each entry pairs the translated enum text with the enum's value cast to short,
                // so the stored slot index is the enum number itself, unlike the literal 1 and 2
                // used in the branch above.
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.PIMSupervisedInputOne), (short)IStarBoardInputs.PIMSupervisedInputOne));
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.PIMSupervisedInputTwo), (short)IStarBoardInputs.PIMSupervisedInputTwo));
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.PIMInputThree), (short)IStarBoardInputs.PIMInputThree));
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.PIMInputFour), (short)IStarBoardInputs.PIMInputFour));
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.PIMInputFive), (short)IStarBoardInputs.PIMInputFive));
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.PIMInputSix), (short)IStarBoardInputs.PIMInputSix));
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.PIMInputSeven), (short)IStarBoardInputs.PIMInputSeven));
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.PIMDoorSwitch), (short)IStarBoardInputs.PIMDoorSwitch));
            }
            else if (this._thisCC8xReader.ClassType == typeof(iSTARAperioReader))
            {
                // On an iSTARAperioReader class, a reader type not listed in this inner chain gets
                // no entries from the first pass.
                if (readerType == ReaderTypes.AperioReader)
                {
                    // Aperio Readers
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                }
                else if ((readerType == ReaderTypes.CardOnly) ||
                         (readerType == ReaderTypes.CardOrPin))
                {
                    // 8k HID, DTMF
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.HidOpenClose), (short)IStarBoardInputs.HidOpenClose));

                }
                else if (readerType == ReaderTypes.AxessReader)
                {
                    // Axess Reader
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.Cipher), (short)IStarBoardInputs.Cipher));
                    
                }
                else if (readerType == ReaderTypes.IclassReader)
                {
                    // ICLASS Reader
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.Cipher), (short)IStarBoardInputs.Cipher));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.HidOpenClose), (short)IStarBoardInputs.HidOpenClose));
                }
                else if (readerType == ReaderTypes.ProxReader)
                {
                    // Prox Reader
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperOne), (short)IStarBoardInputs.ReaderTamperOne));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.HidOpenClose), (short)IStarBoardInputs.HidOpenClose));

                }
                else if (readerType == ReaderTypes.MifareReader)
                {
                    // Mifare Reader
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    // Unlike the neighbouring branches, this list has no DoorSwitch entry.
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperOne), (short)IStarBoardInputs.ReaderTamperOne));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.Cipher), (short)IStarBoardInputs.Cipher));
                    

                }
                else if (readerType == ReaderTypes.SkyreaderA)
                {
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperOne), (short)IStarBoardInputs.ReaderTamperOne));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.Cipher), (short)IStarBoardInputs.Cipher));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperTwo), (short)IStarBoardInputs.ReaderTamperTwo));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.HidOpenClose), (short)IStarBoardInputs.HidOpenClose));
                }
                else if (readerType == ReaderTypes.Skyreader)
                {
                    // Sky Reader/SkyReader
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperOne), (short)IStarBoardInputs.ReaderTamperOne));
                }
                else if ((readerType == ReaderTypes.SkyreaderT) ||
                         (readerType == ReaderTypes.SkyreaderT2))
                {
                    // Skyreader T
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperOne), (short)IStarBoardInputs.ReaderTamperOne));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.Cipher), (short)IStarBoardInputs.Cipher));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperTwo), (short)IStarBoardInputs.ReaderTamperTwo));
                }
                else if (readerType == ReaderTypes.SkyreaderW)
                {
                    // SkyReaderW
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperOne), (short)IStarBoardInputs.ReaderTamperOne));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.Cipher), (short)IStarBoardInputs.Cipher));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperTwo), (short)IStarBoardInputs.ReaderTamperTwo));
                    // Only this branch adds SupervisoryLock; the PICOPassD200/D300 branch below
                    // stops at SupervisoryOpenClose.
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.SupervisoryOpenClose), (short)IStarBoardInputs.SupervisoryOpenClose));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.SupervisoryLock), (short)IStarBoardInputs.SupervisoryLock));
                }
                else if ((readerType == ReaderTypes.PICOPassD200) ||
                         (readerType == ReaderTypes.PICOPassD300))
                {
                    // Pico Pass D200 reader inputs
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ExitButton), (short)IStarBoardInputs.ExitButton));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.DoorSwitch), (short)IStarBoardInputs.DoorSwitch));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperOne), (short)IStarBoardInputs.ReaderTamperOne));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.Cipher), (short)IStarBoardInputs.Cipher));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.ReaderTamperTwo), (short)IStarBoardInputs.ReaderTamperTwo));
                    sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(IStarBoardInputs.SupervisoryOpenClose), (short)IStarBoardInputs.SupervisoryOpenClose));
                }
            }
            // All readers except for APC readers
            if (!(this._thisCC8xReader.ClassType == typeof(ApcReader)))
            {
                // This pass runs after the first and appends to the same list, so these entries
                // follow any reader-specific ones. desfireReader matches no branch of the first
                // pass, so for it these two are the only choices.
                if ((readerType == ReaderTypes.StarStandardWiegandReader8k) ||
                     (readerType == ReaderTypes.StarStandardWiegandReaderDTMF) ||
                     (readerType == ReaderTypes.SELO_Reader) ||
                     (readerType == ReaderTypes.desfireReader))
                {
                    // Wiegand Readers
                    sc.GridValues.Add(new GridValue(Resources.Tamper, -1));
                    // The fixed values -1 and -4 lie apart from the positive slot numbers 1 and 2
                    // used in the first pass, so the entries stay distinct in one list.
                    sc.GridValues.Add(new GridValue(Resources.CommunicationFail, -4));
                }
                else if (readerType == ReaderTypes.StarStandardPIMReader)
                {
                    // StarStandardPIMReader, unlike PIMReader, matches no branch of the first
                    // pass, so this single entry is all the method gives it, and nothing at all on
                    // an ApcReader class.
                    sc.GridValues.Add(new GridValue(Resources.CommunicationFail, -4));
                }
            }
        }

        private void SetUpSpecialInputPointsOsdp()
        {
        }

        /// <summary>
        /// Rebuilds the output grid from scratch for childCount rows of childType, then sizes the
        /// grid and its group box to fit those rows. The three Clear calls come first so that a
        /// repeat call replaces, rather than adds to, the earlier rows and columns. Columns are
        /// added in this order: edit button, connection, configured, name, template.
        /// </summary>
        private void SetupOutputGrid(Type childType, int childCount)
        {
            dataGridViewOutputs.Rows.Clear();
            dataGridViewOutputs.Columns.Clear();
            dataGridViewOutputs.DisplayColumns.Clear();

            dataGridViewOutputs.GridType = childType;
            dataGridViewOutputs.GridRows = childCount;

            // add pop up column - a button
            SelectionColumn sc = new SelectionColumn(SelectionColumnGridColType.Pop, Resources.Edit, string.Empty, 10);
            dataGridViewOutputs.DisplayColumns.Add(sc);
            // The connection column is a one-choice combo box for PIMReader, tested by reader
            // type, and for iSTARAperioReader, tested by class type. Any other reader gets an
            // index column numbered from 1, so the first row shows 1, the second 2.
            if (this._thisCC8xReader.ReaderType == ReaderTypes.PIMReader)
            {
                // add children column - text
                sc = new SelectionColumn(SelectionColumnGridColType.ComboBox, Resources.Connection, "SlotIndex", 20);
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(PIMBoardOutputs.OutputOne), (short)PIMBoardOutputs.OutputOne));
            }
            else if (this._thisCC8xReader.ClassType == typeof(iSTARAperioReader))
            {
                // add children column - text
                sc = new SelectionColumn(SelectionColumnGridColType.ComboBox, Resources.Connection, "SlotIndex", 20);
                sc.GridValues.Add(new GridValue(Utilities.GetEnumTranslatedValue(AperioHubBoardOutputs.LEDFeedback), (short)AperioHubBoardOutputs.LEDFeedback));
            }
            else
            {
                sc = new SelectionColumn(SelectionColumnGridColType.Index, Resources.Connection, "SlotIndex", 20);
                sc.IndexStartingValue = 1;
            }
            dataGridViewOutputs.DisplayColumns.Add(sc);
            // add Configured column - checkbox
            sc = new SelectionColumn(SelectionColumnGridColType.Configured, Resources.Configured, "", 12);
            dataGridViewOutputs.DisplayColumns.Add(sc);
            // add child name column - text
            sc = new SelectionColumn(SelectionColumnGridColType.Text, Resources.Name, "Name", 30);
            dataGridViewOutputs.DisplayColumns.Add(sc);
            // add template column - comboBox
            sc = new SelectionColumn(SelectionColumnGridColType.ObjectComboBox, Resources.Template, "", 28);
            // The ? placeholder is bound to the single WhereArgs value, limiting the template
            // choices to those whose ControllerClassType equals the reader's
            // ControllerClassTypeDefault.
            sc.WhereClause = "ControllerClassType = ?";
            sc.WhereArgs = new object[] { this._thisCC8xReader.ControllerClassTypeDefault };
            dataGridViewOutputs.DisplayColumns.Add(sc);

            // set up display
            groupBoxOutputs.Location = new System.Drawing.Point(groupBoxInputs.Location.X, groupBoxInputs.Bottom + 6);

            // The height fits exactly childCount rows below the header. Example: header 23, row
            // height 22, childCount 3 and bottom margin 3 give 23 + 66 + 3 = 92; with childCount 0
            // only the header and margin remain.
            dataGridViewOutputs.Height = dataGridViewOutputs.ColumnHeadersHeight + (childCount * dataGridViewOutputs.RowTemplate.Height) + dataGridViewOutputs.Margin.Bottom;
            // The grid is placed one unit right of and 3 below the toolstrip, so the toolstrip
            // must already be positioned when this runs.
            dataGridViewOutputs.Location = new System.Drawing.Point(toolStripOutputs.Location.X + 1, toolStripOutputs.Bottom + 3);

            // The group box grows by the toolstrip height plus 25 so both the toolstrip and the
            // grid fit inside; with the 92 above and a toolstrip 25 high it becomes 142.
            groupBoxOutputs.Height = dataGridViewOutputs.Height + toolStripOutputs.Height + 25;
            // Runs only once GridType, GridRows, every display column and the final size are in
            // place.
            dataGridViewOutputs.Initialized();
        }

        /// <summary>
        /// The first call looks the type up and stores it in _iStarControllerType; every later call
        /// returns the stored value without checking the controller again. A null Controller, or
        /// one that is not an iStarController, yields ControllerTypes.Unknown, and that result is
        /// cached as well.
        /// </summary>
        private ControllerTypes IStarControllerType
        {
            get
            {
                if (_iStarControllerType.HasValue)
                {
                    return _iStarControllerType.Value;
                }
                _iStarControllerType = (_thisCC8xReader.Controller as iStarController)?.ControllerType ??
                                       ControllerTypes.Unknown;
                return _iStarControllerType.Value;
            }
        }

        /// <summary>
        /// Only iStarReader and iStarPIM485Reader classes keep the keypad schedule controls; for
        /// any other class the schedule label and selector and the allowed-commands label and combo
        /// box are all hidden.
        /// </summary>
        protected void InitKeypadCommandSchedule()
        {
            if ((_thisCC8xReader.ClassType == typeof(iStarReader)) ||
                (_thisCC8xReader.ClassType == typeof(iStarPIM485Reader)))
            {
                // The schedule controls are enabled only for AllowedInSchedule; for any other
                // selection this method leaves their Enabled state as it was.
                if (((iStarReader)_thisCC8xReader).KeypadCommandSelection == ReaderKeypadCommandSelection.AllowedInSchedule)
                {
                    selectionControlKeypadCommandSchedule.Enabled = true;
                    labelScheduleForKeypadCommands.Enabled = true;

                    // A zero or negative ID means no schedule is set yet. The model field and the
                    // selector are both set to 2 so they agree, and Refresh redraws the selector
                    // with the new value.
                    if (_thisCC8xReader.KPCommandScheduleID <= 0)
                    {
                        // keypad commands are always enabled (24h/7days) and has a real ID of 2
                        _thisCC8xReader.KPCommandScheduleID = 2;
                        selectionControlKeypadCommandSchedule.Value = new ObjectKey(typeof(TimeSpec), 2);
                        selectionControlKeypadCommandSchedule.Refresh();
                    }
                }
            }
            else
            {
                labelScheduleForKeypadCommands.Visible = false;
                selectionControlKeypadCommandSchedule.Visible = false;

                labelKeypadCommandsAllowed.Visible = false;
                comboBoxKeypadCommandsAllowed.Visible = false;
            }
        }
    }
}
