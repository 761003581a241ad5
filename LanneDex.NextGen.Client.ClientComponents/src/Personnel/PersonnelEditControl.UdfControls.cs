/*
 * Ties the edit form's controls to resource keys and to Personnel and Credential field names, then
 * uses those lists to restore text and layout and to rebind controls to a record. LoadResourceMap
 * fills _mapOldResourcesToNew, and CorrectOldControls applies it so each control takes the
 * resources stored under an older control name. InitializeUdfField has the UDF framework build
 * editors into two tables, and its callbacks sort each created control into per-object lists, with
 * no-access fields kept apart and every control also added to _udfMapAll.
 * InitializePersonnelControls and InitializeCredentialControls list the fixed controls with their
 * field names. UpdatePersonnelBindings walks the personnel lists to record pending changes, save
 * edits and rebind each control to a new person.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelEditControl : UserControl, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder, LanneDex.CrossFire.Client.Core.IClientComponentControlEvents, LanneDex.CrossFire.Common.Interfaces.ICrossfireUserControl
    {
        /// <summary>
        /// Appends one entry per control, pairing the resource name prefix that ApplyResources
        /// looks up with the control that now shows it. Nothing clears _mapOldResourcesToNew first,
        /// so a second call adds every pair again and each would then be applied twice.
        /// </summary>
        private void LoadResourceMap()
        {
            // For example, a resource stored as "label2.Text" ends up as the Text of
            // labelBadgeLayout once CorrectOldControls applies this entry.
            MapOldResourceToNewResource mapItem = new MapOldResourceToNewResource("label2", labelBadgeLayout);
            _mapOldResourcesToNew.Add(mapItem);

            // The same local is reused for the next entry; the entry added on the line before is
            // already in the list, so overwriting the variable does not affect it.
            mapItem = new MapOldResourceToNewResource("label1", labelFingerPrintDate);
            _mapOldResourcesToNew.Add(mapItem);

            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("label4", labelPartition));
            // checkBoxDisabled takes the "disabledCheckBox" resources here; the credential
            // checkbox checkboxDisabledCredential takes the "Disabled" resources below.
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("disabledCheckBox", checkBoxDisabled));
            // Resource keys and bound field names are separate: checkBoxADA takes the
            // "adaCheckBox" resources here but is bound to the "AlternateShunt" field in
            // InitializePersonnelControls.
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("adaCheckBox", checkBoxADA));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("noticedCheckBox", checkBoxNoticed));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("apbExemptcheckbox", checkBoxAPBExempt));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("apEventcheckbox", checkBoxAPEvent));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("issueKeypadCmdcheckBox", checkBoxIssueKeypadCmd));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("intrusionZonecheckbox", checkBoxIntrusionZone));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labLastEditDate", labelLastEditDate));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("PINGeneralTab", textBoxPINGeneralTab));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("optionsGroupTab", groupBoxOptions));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("gBoxPreviousDoors", groupBoxPreviousDoors));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("gBoxBadgeStuff", groupBoxBadgeStuff));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("groupBox3", groupBoxFingerPrint));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("LabSelPortrait", labelSelPortrait));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("label3", labelSignature));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("groupBox1", groupBoxSelectedPortrait));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("label5", labelEnrollProgramSmartCard));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("gBoxSignature", groupBoxSignatureImages));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("gBoxPortrait", groupBoxImagePortrait));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("BtnCaptureSignature", btnCaptureSignature));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("BtnRemoveSignature", btnRemoveSignature));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("label1ImCaptureDate", labelImageCaptureDate));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("SigCaptureDt", textBoxSignatureCaptureDate));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("groupBox2", groupBoxCustomerExtended));
            
            // "label6" and "label7" resources go to the Text13 and Text14 labels, so renaming
            // either resource key without changing this list leaves those labels with no stored
            // text.
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("label6", labelText13Unique));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("label7", labelText14));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("Cardnum", textBoxCardnum));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("SmartID", textBoxSmartID));
            // These keys are the same _...UntranslatedKeyString values that
            // InitializeCredentialControls uses as field names, so the resource name and the bound
            // field stay matched; changing one of these values changes both the resource lookup
            // and the binding.
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_FacilityCodeUntranslatedKeyString, textBoxFacilityCode));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_IssueCodeUntranslatedKeyString, textBoxIssueCode));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_ActivationDateTimeUntranslatedKeyString, dateTimePickerActivationDateTime));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_ExpirationDateTimeUntranslatedKeyString, dateTimePickerExpirationDateTime));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("Lost", checkBoxLost));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("Stolen", checkBoxStolen));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("Disabled", checkboxDisabledCredential));
            // The "Expired" resources go to checkBoxExpired, while its field in
            // InitializeCredentialControls is "IsExp", so the two names must be changed
            // independently.
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("Expired", checkBoxExpired));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labAgencyCode", labelAgencyCode));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labSystemCode", labelSystemCode));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labCredSeries", labelCredSeries));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labCredIssue", labelCredIssue));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labHMAC", labelHMAC));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_AgencyCodeUntranslatedKeyString, textBoxAgencyCode));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_SystemCodeUntranslatedKeyString, textBoxSystemCode));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_CredentialSeriesUntranslatedKeyString, textBoxCredentialSeries));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_CredentialIssueUntranslatedKeyString, textBoxCredentialIssue));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource( _HMACUntranslatedKeyString, textBoxHMAC));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labCardInt1", labelCardInt1));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_CardInt1UntranslatedKeyString, textBoxCardInt1));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labCardInt2", labelCardInt2));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_CardInt2UntranslatedKeyString, textBoxCardInt2));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labCardInt3", labelCardInt3));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_CardInt3UntranslatedKeyString, textBoxCardInt3));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labCardInt4", labelCardInt4));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_CardInt4UntranslatedKeyString, textBoxCardInt4));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labCHUID", labelCHUID));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("CHUID", textBoxCHUID));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("PINCredentialTab", textBoxPINCredentialTab));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labPersonnelIdentifier", labelPersonnelIdentifier));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_PersonnelIdentifierUntranslatedKeyString, textBoxPersonnelIdentifier));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labAssocCategory", labelAssocCategory));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_AssociationCategoryUntranslatedKeyString, textBoxAssociationCategory));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labOrgCategory", labelOrgCategory));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_OrganizationalCategoryUntranslatedKeyString, textBoxOrganizationalCategory));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("labOrgIdentifier", labelOrgaIdentifier));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource(_OrganizationIdentifierUntranslatedKeyString, textBoxOrganizationalIdentifier));
            // The "textBox15" resources are applied to textBoxText15, the control that
            // InitializePersonnelControls binds to the Text15 field.
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("textBox15", textBoxText15));
            _mapOldResourcesToNew.Add(new MapOldResourceToNewResource("Temporary", checkBoxTemporary));
        }

        /// <summary>
        /// Applies the resource map. It needs _mapOldResourcesToNew to hold only what
        /// LoadResourceMap adds here, because every entry in the list is applied.
        /// </summary>
        private void CorrectOldControls()
        {
            // Gives the control a new component container before any resources are applied.
            components = new System.ComponentModel.Container();
            // Resources are read from the resource set of PersonnelEditControl, so each old key
            // must exist there under this type's name.
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(PersonnelEditControl));
            LoadResourceMap();
            foreach (MapOldResourceToNewResource item in _mapOldResourcesToNew)
            {
                // ApplyResources sets each property found under "<OldControlName>.<Property>" for
                // the current UI culture onto NewControl; for example the "Cardnum" entry sets
                // textBoxCardnum from resources named "Cardnum.Text", "Cardnum.Location" and so
                // on.
                resourceManager.ApplyResources(item.NewControl, item.OldControlName);
            }
        }


        /// <summary>
        /// Builds the generated editors for both object types. Each created control reaches the
        /// matching callback, which files it into the lists that UpdatePersonnelBindings later
        /// walks.
        /// </summary>
        private void InitializeUdfField()
        {
            // The enum value cache is initialized before either table is populated.
            CrossFire.Common.Objects.UdfEnumValueCache.InitializeCache();

            // Editors are generated for the fields of the Personnel type and bound through
            // PersonnelBindingSource; OnPersonnelControlCreated is called once per created
            // control.
            CrossFire.Client.ClientComponents.UdfFieldDefs.UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), PersonnelBindingSource, this,
                OnPersonnelControlCreated);

            // Only the credential table is cleared before it is repopulated; the personnel table
            // above is filled without a clear here.
            tableCredentialUdfEditors.Clear();

            // The same generation runs for the Credential type through CredentialBindingSource,
            // and its controls go to OnCredentialControlCreated, so the two sets of controls end
            // up in separate lists.
            CrossFire.Client.ClientComponents.UdfFieldDefs.UdfFieldDefEditControl.PopulateControlTable(tableCredentialUdfEditors, typeof(LanneDex.NextGen.Common.SecurityObjects.Credential), CredentialBindingSource, this,
                OnCredentialControlCreated);
        }

        /// <summary>
        /// Appends one NonUdfMap per fixed person control. The string is the field name that
        /// UpdatePersonnelBindings passes to ResetBinding for that control.
        /// </summary>
        private void InitializePersonnelControls()
        {
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText1, _Text1UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText2, _Text2UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText3, _Text3UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText4, _Text4UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText5, _Text5UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText6, _Text6UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText7, _Text7UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText8, _Text8UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText9, _Text9UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText10, _Text10UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText11, _Text11UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText12, _Text12UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText13, _Text13UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText14, _Text14UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText15, _Text15UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText16, _Text16UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText17, _Text17UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText18, _Text18UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText19, _Text19UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText20, _Text20UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText21, _Text21UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText22, _Text22UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText23, _Text23UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText24, _Text24UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxText25, _Text25UntranslatedKeyString));
            // The nine Int fields are bound through text boxes, so their values are entered as
            // text.
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxInt1, _Int1UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxInt2, _Int2UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxInt3, _Int3UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxInt4, _Int4UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxInt5, _Int5UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxInt6, _Int6UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxInt7, _Int7UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxInt8, _Int8UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxInt9, _Int9UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxLastName, _LastNameUntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxFirstName, _FirstNameUntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxMiddleName, _MiddleNameUntranslatedKeyString));
            // The ADA checkbox is bound to the person's "AlternateShunt" field; its resources come
            // from "adaCheckBox" in LoadResourceMap.
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxADA, "AlternateShunt"));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxLogical1, _Logical1UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxLogical2, _Logical2UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxLogical3, _Logical3UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxLogical4, _Logical4UntranslatedKeyString));
            // This is the person's "Disabled" field; the credential's own "Disabled" checkbox is a
            // different control listed in InitializeCredentialControls.
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxDisabled, "Disabled"));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxNoticed, "Noticed"));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxIssueKeypadCmd, "KeypadCommandAdmin"));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxAPEvent, "APBEvent"));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxAPBExempt, "APBExempt"));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxIntrusionZone, "IntrusionZoneAdmin"));
            _nonUdfMapPerson.Add(new NonUdfMap(dateTimePickerDate1, _Date1UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(dateTimePickerDate2, _Date2UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(dateTimePickerDate3, _Date3UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(dateTimePickerDate4, _Date4UntranslatedKeyString));
            _nonUdfMapPerson.Add(new NonUdfMap(checkBoxCanPerformGuardTour, "CanPerformGuardTour"));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxEmailAddress, "EmailAddress"));
            _nonUdfMapPerson.Add(new NonUdfMap(textBoxWindowsPrincipal, "WindowsPrincipal"));
        }


        /// <summary>
        /// Appends the fixed credential controls. Bound controls use NonUdfMap, and the status
        /// checkboxes use UnboundCheckboxControl, which the same list also accepts.
        /// </summary>
        private void InitializeCredentialControls()
        {
            _nonUdfMapCreden.Add(new NonUdfMap(dateTimePickerActivationDateTime, _ActivationDateTimeUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(dateTimePickerExpirationDateTime, _ExpirationDateTimeUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxAgencyCode, _AgencyCodeUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxFacilityCode, _FacilityCodeUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxSystemCode, _SystemCodeUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxIssueCode, _IssueCodeUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxCredentialIssue, _CredentialIssueUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxCredentialSeries, _CredentialSeriesUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxHMAC, _HMACUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxCardInt1, _CardInt1UntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxCardInt2, _CardInt2UntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxCardInt3, _CardInt3UntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxCardInt4, _CardInt4UntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxPersonnelIdentifier, _PersonnelIdentifierUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxAssociationCategory, _AssociationCategoryUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxOrganizationalCategory, _OrganizationalCategoryUntranslatedKeyString));
            _nonUdfMapCreden.Add(new NonUdfMap(textBoxOrganizationalIdentifier, _OrganizationIdentifierUntranslatedKeyString));
            // The status checkboxes are added as UnboundCheckboxControl rather than NonUdfMap,
            // each with the field name that follows it.
            _nonUdfMapCreden.Add(new UnboundCheckboxControl(checkBoxLost, "Lost"));
            _nonUdfMapCreden.Add(new UnboundCheckboxControl(checkboxDisabledCredential, "Disabled"));
            _nonUdfMapCreden.Add(new UnboundCheckboxControl(checkBoxDisabledByInactivity, "DisabledByInactivity"));
            _nonUdfMapCreden.Add(new UnboundCheckboxControl(checkBoxStolen, "Stolen"));
            // checkBoxExpired uses the field name "IsExp", unlike its "Expired" resource key.
            _nonUdfMapCreden.Add(new UnboundCheckboxControl(checkBoxExpired, "IsExp"));
            // Only the Temporary checkbox passes two extra arguments: SaveCheckBoxTemporary and
            // null.
            _nonUdfMapCreden.Add(new UnboundCheckboxControl(checkBoxTemporary, "Temporary", SaveCheckBoxTemporary, null));

            // SmartID and BLEEnabled join the list only when IsSupportedInVersion returns true for
            // the iStarUltraIPACMBoard type; otherwise those two controls are absent from
            // _nonUdfMapCreden, and any loop over that list does not touch them.
            if (LanneDex.CrossFire.Common.Shared.DataUtilities.IsSupportedInVersion(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard)))
            {
                _nonUdfMapCreden.Add(new NonUdfMap(textBoxSmartID, "SmartID"));
                _nonUdfMapCreden.Add(new NonUdfMap(checkBoxBLEEnabled, "BLEEnabled"));
            }
        }

        /// <summary>
        /// Files each generated personnel editor. A no-access field goes to _udfMapNoAccessPerson,
        /// any other field to _udfMapPerson, and every field also goes to _udfMapAll, each list
        /// getting its own UdfMap instance. It returns true for every field.
        /// </summary>
        bool OnPersonnelControlCreated(CrossFire.Common.Objects.FieldDescriptor field, Control control)
        {
            if (field.IsNoAccess)
            {
                // No-access controls are kept out of _udfMapPerson, so UpdatePersonnelBindings
                // does not rebind them or read their change state.
                _udfMapNoAccessPerson.Add(new UdfMap(field, control));
            }
            else
            {
                _udfMapPerson.Add(new UdfMap(field, control));
            }
            // _udfMapAll receives the control whatever its access, so it holds personnel and
            // credential editors together.
            _udfMapAll.Add(new UdfMap(field, control));
            return true;
        }

        /// <summary>
        /// The credential counterpart of OnPersonnelControlCreated: it sorts by IsNoAccess into
        /// _udfMapNoAccessCreden or _udfMapCreden, adds every control to the shared _udfMapAll, and
        /// returns true.
        /// </summary>
        bool OnCredentialControlCreated(CrossFire.Common.Objects.FieldDescriptor field, Control control)
        {
            if (field.IsNoAccess)
            {
                _udfMapNoAccessCreden.Add(new UdfMap(field, control));
            }
            else
            {
                _udfMapCreden.Add(new UdfMap(field, control));
            }

            // After both tables are built, _udfMapAll holds each personnel and each credential
            // editor once, whatever its access.
            _udfMapAll.Add(new UdfMap(field, control));
            return true;
        }

    /// <summary>
	/// Update
	/// </summary>
	private void UpdatePersonnelBindings(LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnel person, BindingSource bindingSource)
	{
		// When _bSaved is set the method does nothing at all: the binding source keeps its old
		// DataSource and no control is saved or rebound.
		if (_bSaved)
		{
			return;
		}

		// personObject is null when person is not a DataServiceObject; it is still passed to ResetBinding
		// for every control.
		LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject personObject = person as LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject;
		
		// The new person is assigned as the DataSource before any control is rebound.
		bindingSource.DataSource = person;

		// Only accessible personnel UDF editors are walked; those in _udfMapNoAccessPerson keep
		// their previous binding.
		foreach (UdfMap udfMap in _udfMapPerson)
		{
			CrossFire.Common.Interfaces.ICrossfireUserControl cfControl = udfMap.UdfControl as CrossFire.Common.Interfaces.ICrossfireUserControl;
			// A control that does not implement ICrossfireUserControl is skipped entirely, so it
			// gets no change check, no save and no new binding.
			if (cfControl != null)
			{
				// _changed is only set to true here, never cleared, so one changed control
				// anywhere in either loop leaves it true after the call.
				if (cfControl.IsChanged)
				{
					_changed = true;
				}

				// Each control is handled in the same order: Saving, then ResetBinding, then
				// Initialized.
				cfControl.Saving();

                // The binding target is the field name from the field descriptor, and the binding
                // goes through PersonnelBindingSource.
                ResetBinding(personObject, udfMap.UdfControl, udfMap.Fd.FieldName, PersonnelBindingSource);
                // The test compares exact types, so a class derived from ProgressiveTypingComboBox
                // is not matched and keeps its own DeferLoadofEnumeratedTypes value.
                if (cfControl.GetType().Equals(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ProgressiveTypingComboBox)))
                {
                    ((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ProgressiveTypingComboBox)cfControl).DeferLoadofEnumeratedTypes = true;
                }

                // Initialized comes after the rebind and, for the combo box, after the deferral
                // flag is set.
                cfControl.Initialized();
			}
		}

        // The fixed person controls go through the same change check, save, rebind and initialize
        // steps, bound by their NonUdfMap field name Fn.
        foreach (NonUdfMap nonUdfMap in _nonUdfMapPerson)
        {
            // Any control in _nonUdfMapPerson that does not implement ICrossfireUserControl is
            // skipped, exactly as in the UDF loop.
            CrossFire.Common.Interfaces.ICrossfireUserControl cfControl = nonUdfMap.TheControl as CrossFire.Common.Interfaces.ICrossfireUserControl;

            if (cfControl != null)
            {
                if (cfControl.IsChanged)
                {
                    _changed = true;
                }

                cfControl.Saving();

                // Unlike the UDF loop, no combo box check is made here, so Initialized follows
                // ResetBinding directly.
                ResetBinding(personObject, nonUdfMap.TheControl, nonUdfMap.Fn, PersonnelBindingSource);
                cfControl.Initialized();
            }
        }
    }

    }
}
