/*
 * Context-menu command that turns listening back on for selected imports set to listen for data.
 * Execute first asks the current operator whether this command may run. For each selected key it
 * then checks edit rights, loads the import from the server and, if the import qualifies, sets
 * EnableListening on its source and persists that source. An import qualifies when it is not a
 * template, has a source, uses ListeningOnData, and is either not listening or in ConnectionError.
 * With one key selected, a missing import raises a warning box; with several, missing or
 * non-qualifying imports are skipped silently.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core; 
using System.Drawing; 

using LanneDex.CrossFire.Common.ClientInterfaceLayer; 
using LanneDex.CrossFire.Common.Objects; 
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{ 
	public class StartListeningExecutor : IPromptExecutor 
	{ 

		public static readonly string MenuID = typeof(StartListeningExecutor).FullName;

		#region | IClientExecutor Members | 

		private IClientComponent _component;

		public bool ShowElipsis 
		{ 
			get{ return true; } 
		} 

		public IClientComponent ClientComponent 
		{ 
			get{ return _component; } 
			set{ _component = value; } 
		} 

		public Icon DisplayIcon 
		{ 
			get{ return null; } 
		} 

		public string DisplayName 
		{ 
			get { return Properties.Resources.ImportStartListening; }
		} 

		public object Execute(EventArgs args) 
		{ 
            // Holds the last import loaded; it is never returned.
            IImport Import = null;
            // If the operator may not run this command, nothing is loaded or changed.
            if(ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                // A count of zero matches neither branch, so nothing happens.
                if(_component.DataObjectKeys.Count == 1)
			    {
				    // A non-ObjectKey entry becomes null here and is skipped by the next check.
				    ObjectKey key = _component.DataObjectKeys[0] as ObjectKey;
				    // Edit permission is checked per key against the component's type name, not
				    // permission for this command.
				    if( key != null && ClientComponentsManager.TheCurrentOperator.CanDo(_component.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", key))
				    {
					    // A null result leads to the ObjectDeleted warning below.
					    Import = ClientServerConnection.Instance.FindObject(key, true) as IImport;
					    if(Import == null)
						    MessageBox.Show(Form.ActiveForm, Properties.Resources.ObjectDeleted, Properties.Resources.Warning ,MessageBoxButtons.OK, MessageBoxIcon.Warning);
					    else if(Import != null && Import.Template == false && Import.ImportSource != null && Import.AutomationMode == ImportAutomationMode.ListeningOnData && ((!Import.ImportSource.EnableListening) || (Import.Status == ImportStatus.ConnectionError)))
                        {
                            //Turn On listening
                            Import.ImportSource.EnableListening = true;
                            // Only the ImportSource is persisted, under the current operator's
                            // data service object; the import itself isn't saved here.
                            ClientServerConnection.Instance.PersistObject(Import.ImportSource, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                        }
                }
			    }
                else if(_component.DataObjectKeys.Count > 1) // multiselect
                {
                    // Unlike the single case, the foreach casts each entry, so a non-ObjectKey
                    // entry throws InvalidCastException instead of being skipped.
                    foreach (ObjectKey key in _component.DataObjectKeys) 
				    { 
					    if( key != null && ClientComponentsManager.TheCurrentOperator.CanDo(_component.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", key))
					    { 
						    Import = ClientServerConnection.Instance.FindObject(key, true) as IImport; 
						    if(Import != null && Import.Template == false && Import.ImportSource != null && Import.AutomationMode == ImportAutomationMode.ListeningOnData)
                            {
                                // An import already listening and not in ConnectionError is left
                                // alone; one in ConnectionError is persisted again even if
                                // EnableListening is already true.
                                if((!Import.ImportSource.EnableListening) || (Import.Status == ImportStatus.ConnectionError))
                                {
                                    //Turn On Listening
                                    Import.ImportSource.EnableListening = true;
                                    ClientServerConnection.Instance.PersistObject(Import.ImportSource, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                                }
                            }
					    } 

                    } 
                }
            }
			// Always returns null, including when permission was refused.
			return null; 
		} 

		public void Execute(object sender, EventArgs args) 
		{ 
			Execute(args); 
		} 

		public bool Separator 
		{ 
			// Unlike FindImportResultsExecutor, this command asks for a separator.
			get{ return true; } 
		} 

		public bool ShowOnContextMenu 
		{ 
			get 
			{
                // As in FindImportResultsExecutor, only the first key decides: an empty selection,
                // or one starting with a Group, hides the command.
                return _component.DataObjectKeys != null && _component.DataObjectKeys.Count > 0 && _component.DataObjectKeys[0] is ObjectKey && (_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(LanneDex.CrossFire.Common.Objects.Group);
			} 
		} 

		#endregion | IClientExecutor Members | 
	} 
} 
