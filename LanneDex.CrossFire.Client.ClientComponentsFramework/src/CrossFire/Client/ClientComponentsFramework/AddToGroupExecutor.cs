using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using IGroup = LanneDex.CrossFire.Common.ObjectDefinitions.IGroup;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Implementation of the add to group executor
    /// </summary>
	public class AddToGroupExecutor : IExecutor
	{
		/// <summary>
		/// The verb under which the executor is registered and run: its full type name.
		/// </summary>
		public const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor";

		/// <summary>
		/// The verb's name, as the navigation callers give it (the same as MenuID).
		/// </summary>
		public const string Name = MenuID;

		private ISelectedObjectContext _sasContext;
		private IClientComponent _component;
		private MultipleErrorDialog _errorDialog;
		private static TraceSwitch _trace = new TraceSwitch( "AddToGroup executor", "AddToGroup executor Trace switch" );

		public string DisplayName
		{
			get { return Resources.AddToGroupVerbDisplayName; }
		}

        /// <summary>
        /// Gets the icon of the AddToGroup executor
        /// </summary>
		public Icon DisplayIcon
		{
			get { return Resources.AddToGroupIcon; }
		}

        /// <summary>
        /// Gets or sets the component hosting this executor
        /// </summary>
		public IClientComponent ClientComponent
		{
			get { return _component; }
			set { _component = value; }
		}

		public object Execute( EventArgs args )
		{
			// This is a new optimization, since we need to process the Unprotected groups first.  It seems that all Protected groups
			// control their group type via the top node (ex:  Access level and Access level group) if the access group is unprotected
			// and access level is not the group type.
			// BUT, since we query on group classes with Protected = 0 first, 
			// and find back that there no groups are found, without any of a group subclass type, we can assume it to be a new group
			// that we need to create.
			Type objectType = ( this.ClientComponent.DataObjectKeys[0] as ObjectKey ).ClassType;
			object[] objParameters = { false };
			var results = ClientServerConnection.Instance.FindCollection( typeof( Group ), "Protected = ?", objParameters ) as System.Collections.IEnumerable;
			var groups = results.Cast<Group>();

			bool isObjectTypeSameOrInheritFromGroupType = false;
			// Takes the distinct group types of all unprotected groups and stops at the first one
			// that equals the selected class or whose derivation list holds it. If none matches,
			// no existing group can take these objects, and the selection dialog is skipped in
			// favour of a new group.
			foreach ( var type in groups.Select( c => c.GroupType ).Distinct() )
			{
				isObjectTypeSameOrInheritFromGroupType = type.FullName.Equals( objectType.FullName )
					|| TypeManager.Instance.DeriviationListForType( type.FullName ).Any( c => c.Equals( objectType.FullName ) );
				if ( isObjectTypeSameOrInheritFromGroupType )
					break;
				

			}
            var idCollection = results as IDataServiceCollection;
			if (!isObjectTypeSameOrInheritFromGroupType)
			{
                // idCollection is not null-checked on this path, unlike the default path below, so
                // it assumes FindCollection returned an IDataServiceCollection.
                idCollection.Dispose();
				return ExecuteAsNewGroup( args );
			}

            if(idCollection != null)
                idCollection.Dispose();
			// Else call ExecuteAsExistingGroup as the default execution
			return this.ExecuteAsExistingGroup( args );
		}
		
		private object ExecuteAsExistingGroup( EventArgs args )
		{
			if ( _trace.TraceVerbose )
				Trace.WriteLine( "Executing AddToGroup" );

			Form activeForm = null;
			if ( Application.OpenForms.Count > 0 )
			{
				activeForm = Application.OpenForms[0];

			}
			if ( ClientComponentsManager.TheCurrentOperator.CanExecute( this ) )
			{
				TreeNode containsAdd = null;
				TreeNode containsNotAdd = null;
				TreeNode containsError = null;
				TreeNode messageNode = null;
				TreeNode currentNode = null;
				int groupMemberCount = 0;
				int containsNotAddCount = 0;

				_errorDialog = new MultipleErrorDialog();

                // The dialog is shown before the group is picked so it can act as progress
                // display; every early return after the pick must leave it in a usable state.
                _errorDialog.Show( activeForm );

				_errorDialog.ItemCount = _component.DataObjectKeys.Count;

				_errorDialog.Text = String.Format( CultureInfo.CurrentCulture, Resources.AddToGroupTitle,
					CoreUtilities.GetTranslatedNameFromType( ( ( this.ClientComponent.DataObjectKeys[0] as ObjectKey ).ClassType ) ) );

				// Now get a reference to the group from the user
				SelectionControl control = MakeSelectionControl();


                // The selection runs inside the selected-object context, so a selection that is
                // local to one application server only offers groups that server can see.
                using (new ContextActivator<ISelectedObjectContext>(_sasContext))
                {
                    control.LocalOnly = _sasContext != null;
                    
                    control.DoSelectionControl(typeof(Group));
                    
                }
                // Cancelling the picker hides the dialog and returns, so the save and the button
                // re-enabling at the end never run.
                if ( control.DialogResult != DialogResult.OK )
				{
					_errorDialog.Hide();
					return null;
				}
				
				// Check that it's a group and cast it

				var selectedGroup = ClientServerConnection.Instance.FindObject( control.Value as ObjectKey ) as IDataServiceObject;
				// A failed lookup or a non-group result returns with the dialog still showing and
				// its buttons in their earlier state.
				if ( selectedGroup == null )
					return null;
				IGroup group = selectedGroup as IGroup;
				if ( group == null )
					return null;

				// a Group has been selected
				if ( control.DialogResult == DialogResult.OK && control.SelectedCount > 0 )
				{
					// Get current group members
					String where = String.Format( CultureInfo.CurrentUICulture, "GroupID={0}", group.ObjectID );
					IDataServiceCollection members = ClientServerConnection.Instance.FindCollection( typeof( GroupMember ), where, null ) as IDataServiceCollection;
					// Existing member IDs are loaded once, so each selected key is checked for
					// membership in O(1) and not through a server call.
					HashSet<int> memberIDs = new HashSet<int>();
					if ( members != null && members.Count > 0 )
					{
						foreach ( GroupMember member in members )
						{
							memberIDs.Add( member.TargetObjectID );
						}
					}

					// Now add items to group
                    _errorDialog.EnableOKButton = false;
                    _errorDialog.EnablePrintButton = false;
                    _errorDialog.EnableEmailButton = false;
                    _errorDialog.EnableCancelButton = true;
                    _errorDialog.CancelButtonText = Resources.Stop;

					Type[] types = null;
                    List<IGroupBehavior> behaviors = new List<IGroupBehavior>();
                    types = TypeManager.Instance.FindTypesByInterface(typeof(IGroupBehavior));
					if ( types != null )
					{
						IGroupBehavior behavior = null;
						foreach ( var type in types )
						{
							 behavior = Activator.CreateInstance( type ) as IGroupBehavior;
							 if ( behavior != null )
								 behaviors.Add( behavior );
						}
					}

                    foreach (ObjectKey item  in _component.DataObjectKeys )
					{
                        // Any non-None DialogResult means the operator pressed Stop, so processing
                        // ends and the save below is skipped.
                        if(_errorDialog.DialogResult != System.Windows.Forms.DialogResult.None)
                            break;
                        try
                        {
                            string objectName = null;
                            if (item.ContainsProperty<string>("Name"))
                            {
                                objectName = item.Tag["Name"] as string;
                            }
                            //Get name
                            if (objectName == null)
                            {
                                IDataServiceObject obj = ClientServerConnection.Instance.FindObject(item, false) as IDataServiceObject;
                                if (obj != null)
                                {
                                    objectName = obj.ToString();
                                    obj.Dispose();
                                }
                            }
                            bool canBe = true;
						
                            // The first value of the key's identifier is taken as the object ID to
                            // match against TargetObjectID.
                            if ( memberIDs.Count > 0 && memberIDs.Contains( ( int )( item.ObjectIdentifier.Values )[0] ) )
                            {
                                canBe = false;
                            }

						    bool canBeAdded = true;
						    bool canBeRuleAdded = true;

                            if(canBe)
                            {
						        // Edit groups by applying group behaviors
							    if ( behaviors != null && behaviors.Count > 0 )
							    {
								    // Apply behaviors to the group member
								    foreach ( IGroupBehavior behavior in behaviors )
								    {
									    if ( !behavior.CanBeAddedToGroup( item ) )
									    {
										    canBeAdded = false;
										    if ( containsError == null )
										    {
											    containsError = _errorDialog.AddError( 
                                                    String.Format(CultureInfo.CurrentCulture,Resources.ItemCannotBeAddedToGroup), null );
											    containsError.ForeColor = Color.Red;
										    }
										    else
										    {
											    containsError.Text = String.Format( CultureInfo.CurrentCulture,Resources.ItemCannotBeAddedToGroup );
										    }
										    currentNode = containsError;
										    break;
									    }
								    }
							    }

							    // Edit groups using group rules
							    if ( group.GroupRule != null && group.GroupRule != string.Empty )
							    {
								    // GroupRule holds a type name that TypeManager resolves; an
								    // unknown name or a type that is not an IGroupRule lets the
								    // item through.
								    Type ruleType = TypeManager.Instance[group.GroupRule];
								    if ( ruleType != null )
								    {
									    IGroupRule rule = Activator.CreateInstance( ruleType ) as IGroupRule;
									    if ( rule != null )
									    {
										    if ( !rule.CanBeAddedToGroup( item ) )
										    {
											    canBeRuleAdded = false;
											    if ( containsError == null )
											    {
												    containsError = _errorDialog.AddError( 
                                                        String.Format(CultureInfo.CurrentCulture,Resources.ItemCannotBeAddedToGroup), null );
												    containsError.ForeColor = Color.Red;
											    }
											    else
											    {
												    containsError.Text = String.Format( CultureInfo.CurrentCulture,Resources.ItemCannotBeAddedToGroup);
											    }
											    currentNode = containsError;
											    // A rule rejection only marks this item; the
											    // later items are still processed.
										    }
									    }
								    }
							    }

							    // check name it can be added

							    if ( canBeAdded && canBeRuleAdded )
							    {
                                    group.AddGroupMember(item);
                                    ++groupMemberCount;
                                   // One summary node per outcome is created the first time and
                                   // then only retitled with the running count, so the tree holds
                                   // at most one add, one already-member and one error header.
                                   if ( containsAdd == null )
                                    {
                                        containsAdd = _errorDialog.AddError( 
                                            String.Format( CultureInfo.CurrentCulture,Resources.ObjectAddedToGroup, selectedGroup.Property["Name"], groupMemberCount ), null ); 
                                    }
                                    else
                                    {
                                        containsAdd.Text = String.Format( CultureInfo.CurrentCulture,Resources.ObjectAddedToGroup, selectedGroup.Property["Name"], groupMemberCount );
                                    }
                                    currentNode = containsAdd;
							    }
						    }
						    else
						    {
							    ++containsNotAddCount;
							    if ( containsNotAdd == null )
							    {
								    // Cannot add selectedObject to group selectedGroup as it's already a member
								    containsNotAdd = _errorDialog.AddError( 
									    String.Format(CultureInfo.CurrentCulture,Resources.ItemAlreadyInGroup, selectedGroup.Property["Name"],
														containsNotAddCount ), null );

                                    containsNotAdd.ForeColor = Color.Red;
							    }
							    else
							    {
								    containsNotAdd.Text = String.Format( CultureInfo.CurrentCulture,Resources.ItemAlreadyInGroup, 
									    selectedGroup.Property["Name"], containsNotAddCount );
							    }
							    currentNode = containsNotAdd;
						    }

                            // Trims a node's child list once it reaches 5000 entries. Child 0 is
                            // kept as a summary node whose Tag holds 5000 plus the running count
                            // of removed items. On the first trim the Tag is not yet an int, so
                            // baseNumber is 0 and children 1 to 999 are removed, 999 nodes; on
                            // later trims baseNumber is positive, so one extra child is removed
                            // first and 1000 go in all. Example: the first trim leaves the summary
                            // text at 1000 and the Tag at 6000; the next trim reads 6000, takes
                            // baseNumber 1000, removes 1000 nodes and leaves 2000 and 7000.
                            if (currentNode.Nodes.Count >= 5000)
                            {
                                //Keep a tag on the first node to state the item we are removing
                                int baseNumber = 0;
                                TreeNode removedItems = currentNode.Nodes[0];
                                if (typeof(int).IsInstanceOfType(removedItems.Tag))
                                {
                                    int rItems = (int)removedItems.Tag;
                                    baseNumber = rItems - 5000;
                                }
                                if (baseNumber <= 0)
                                    baseNumber = 0;
                                else
                                    currentNode.Nodes.RemoveAt(1);
                                // This loop always removes 999 nodes at index 1, so the summary
                                // node at index 0 survives.
                                for (int count = 1; count < 1000; count++)
                                    currentNode.Nodes.RemoveAt(1);

                                baseNumber = baseNumber + 1000;
                                removedItems.Text = String.Format(CultureInfo.CurrentCulture, Resources.ItemsRemovedFromTree, baseNumber);
                                // The 5000 offset stored here is subtracted again on the next trim
                                // to recover the removed count.
                                removedItems.Tag = baseNumber + 5000;
                            }
                            messageNode = currentNode.Nodes.Add(objectName);
                            _errorDialog.Increment();
                            // Pumps messages so the dialog repaints and the Stop click can set
                            // DialogResult during the long loop.
                            Application.DoEvents();
                        }
                        catch (RemotingException rex)
                        {
                            _errorDialog.AddExceptionError(messageNode, rex);
                            if (_trace.TraceError)
                                Trace.WriteLine("Lost connection to the server");
                            // Connection loss ends the loop; argument, data-service and
                            // invalid-operation errors are logged on the current item node and
                            // processing goes on.
                            break;
                        }
                        catch (SocketException sex)
                        {
                            _errorDialog.AddExceptionError(containsNotAdd, sex);
                            if (_trace.TraceError)
                                Trace.WriteLine("Lost connection to the server");
                            break;
                        }
                        catch (ArgumentException argex)
                        {
                            _errorDialog.AddExceptionError(messageNode, argex);
                            if (_trace.TraceError)
                                Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
                            
                        }
                        catch (DataServiceException dex)
                        {
                            _errorDialog.AddExceptionError(messageNode, dex);
                            if (_trace.TraceError)
                                Trace.WriteLine(dex.ToString() + (dex.InnerException == null ? String.Empty : dex.InnerException.ToString()));
                        }
                        catch (InvalidOperationException invex)
                        {
                            _errorDialog.AddExceptionError(messageNode, invex);
                        }
					}
				}
                _errorDialog.EnableCancelButton = false;
                // The group is persisted once, after all members are added, and only when the run
                // was not stopped and at least one member was added.
                if ( _errorDialog.DialogResult == DialogResult.None && groupMemberCount >0)
                {
                    ServerResult result = ClientServerConnection.Instance.PersistObject( group, ClientComponentsManager.TheCurrentOperator.DataServiceObject );

                    // On a failed save the whole tree is cleared and replaced by a zero-count
                    // "added" line with the fault message as its child.
                    if (result.Fault != null)
                    {
                        //Cleanup the error that was raised. This was most probably, due to the 
                        //failed update. The error is no longer needed.
                        currentNode.TreeView.Nodes.Clear();
                        TreeNode failed = _errorDialog.AddError(String.Format(
                                CultureInfo.CurrentCulture, Resources.ObjectAddedToGroup, selectedGroup.Property["Name"], 0), null);
                        MultipleErrorDialog.AddError(failed, result.Fault.Message, null);
                    }
                }
			}

            if ( _errorDialog != null )
            {
                _errorDialog.EnableOKButton = true;
                _errorDialog.EnablePrintButton = true;
                _errorDialog.EnableEmailButton = true;
            }
			return null;

		}

		// This function is called when no unprotected group has a group type that is the same as or a base of the
		// selected object type.  In that case, we can simply create a new group for these items rather than continue through
		// the normal dialog box.  this is far faster in cases where there these are thousands of items to be added and no groups
		// are being changed
		private object ExecuteAsNewGroup( EventArgs args )
		{
			if ( _trace.TraceVerbose )
				Trace.WriteLine( "Executing AddToNewGroup" );

			int groupMemberCount = 0;
			int containsNotAddCount = 0;

			// Create a placeholder for a future Dialog Box rather than generating each item sequentially.
			Form activeForm = null;
			if ( Application.OpenForms.Count > 0 )
			{
				activeForm = Application.OpenForms[0];

			}
			TreeNode messageError = null;
			TreeNode messageNode = null;
			TreeNode currentNode = null;

			_errorDialog = new MultipleErrorDialog();
            
            _errorDialog.ItemCount = _component.DataObjectKeys.Count;

            _errorDialog.Text = String.Format( CultureInfo.CurrentCulture, Resources.AddToGroupTitle,
				CoreUtilities.GetTranslatedNameFromType( ( ( this.ClientComponent.DataObjectKeys[0] as ObjectKey ).ClassType ) ) );

            _errorDialog.EnableOKButton = true;
            _errorDialog.EnablePrintButton = true;
            _errorDialog.EnableEmailButton = true;
            _errorDialog.EnableCancelButton = false;
            _errorDialog.CancelButtonText = Resources.Stop;

			//Create a new group
			IGroup newGroup = ClientServerConnection.Instance.CreateObject( typeof( LanneDex.CrossFire.Common.Objects.Group ) ) as IGroup;

			// Set a default name to the group.
			newGroup.Name = "{" + Resources.AUTO_GENERATED_GROUP + " " + DateTime.UtcNow.ToLocalTime() + "}";

			// This part determines the kind of group being created.
			Type newType = this.ClientComponent.ObjectClass;
			// The group type is the component's object class, which Execute found to match no
			// unprotected group.
			newGroup.GroupType = newType;

			ObjectKey result = null;

			// Now add items to group
			Type[] types = null;
            List<IGroupBehavior> behaviors = new List<IGroupBehavior>();

			// Check behaviors added to the group
            types = TypeManager.Instance.FindTypesByInterface(typeof(IGroupBehavior));
			if ( types != null )
			{
				IGroupBehavior behavior = null;
				foreach ( var type in types )
				{
					behavior = Activator.CreateInstance( type ) as IGroupBehavior; 
						if ( behavior != null )
						behaviors.Add( behavior );
				}
			}
			try
			{
				// Add each Object in the Group.
                foreach (object item in _component.DataObjectKeys)
				{
					bool canBeAdded = true;
					// Keys that are not ObjectKey skip the behavior checks and are always added.
					if ( behaviors != null && behaviors.Count > 0 )
					{
						ObjectKey key = item as ObjectKey;
						if ( key != null )
						{
							// Apply Behaviors to the group members
							foreach ( IGroupBehavior behavior in behaviors )
							{
								if ( !behavior.CanBeAddedToGroup( key ) )
								{
									string objectName = null;

									//Get name
									if ( key.ContainsProperty<string>("Name") )
									{
										objectName = ( key.Tag )["Name"] as string;
									}

									if ( objectName == null )
									{
										IDataServiceObject obj = ClientServerConnection.Instance.FindObject( key, false ) as IDataServiceObject;
										if ( obj != null )
										{
											objectName = obj.ToString();
											obj.Dispose();
										}
									}

									canBeAdded = false;
									++containsNotAddCount;
									if ( messageError == null )
									{
										messageError = _errorDialog.AddError(
                                            String.Format( CultureInfo.CurrentCulture,Resources.ItemCannotBeAddedToGroup), null );
										messageError.ForeColor = Color.Red;
									}
									else
									{
										messageError.Text = String.Format( CultureInfo.CurrentCulture,Resources.ItemCannotBeAddedToGroup );
									}
									currentNode = messageError;
									messageNode = currentNode.Nodes.Add( objectName );
									break;
								}
							}
						}
					}
					// If no behavior prevented the addition to the group, add the member.
					if ( canBeAdded ) 
					{
						newGroup.AddGroupMember( item );
						++groupMemberCount;
					}

					// Update the Dialog Box.
					if ( _errorDialog.DialogResult != DialogResult.None )
					{
						_errorDialog.Increment();
					}

					Application.DoEvents();
				}

				// Once its all done, save the new Group
                _errorDialog.EnableCancelButton = false;
                // The dialog is shown only when something was rejected; otherwise the save and the
                // edit window follow with no dialog at all.
                if(containsNotAddCount >0)
                    _errorDialog.Show(activeForm);
				if ( _errorDialog.DialogResult == DialogResult.None && groupMemberCount >0)
				{
					ServerResult saveResult = ClientServerConnection.Instance.PersistObject( newGroup, ClientComponentsManager.TheCurrentOperator.DataServiceObject );
					// result stays null when the save is skipped, fails or throws; the edit step below
					// then fails on the lookup and reports through its own catch.
					if ( saveResult.Fault != null )
					{
						messageError = _errorDialog.AddError( Resources.NewGroupSaving, saveResult.Fault.Message );
						_errorDialog.Show(activeForm);
					}
					else
					{
						result = saveResult.OperationResult as ObjectKey;

						messageError = _errorDialog.AddError( Resources.NewGroupSaved, null) ;
					}

				}
			}
			catch ( RemotingException rex )
			{
				messageError = _errorDialog.AddError( Resources.NewGroupSaving, Resources.LostCommunication );
				_errorDialog.AddExceptionError( messageError, rex );
				if ( _trace.TraceError )
					Trace.WriteLine( "Lost connection to the server" );
				_errorDialog.Show(activeForm);

				
			}
			catch ( SocketException sex )
            {
                messageError = _errorDialog.AddError( Resources.NewGroupSaving, Resources.LostCommunication );
                _errorDialog.AddExceptionError( messageError, sex );
                if ( _trace.TraceError )
					Trace.WriteLine( "Lost connection to the server" );
				_errorDialog.Show(activeForm);
			}
			catch ( Exception ex )
			{
                messageError = _errorDialog.AddError( Resources.NewGroupSaving, null );
				_errorDialog.AddExceptionError( messageError, ex );
				if ( _trace.TraceError )
					Trace.WriteLine( ex.ToString() + ( ex.InnerException == null ? String.Empty : ex.InnerException.ToString() ) );
				_errorDialog.Show(activeForm);
			}

            //Open the new group for editing
            if (groupMemberCount > 0)
            {
				try
				{
                    newGroup = DataUtilities.Downcast<IGroup>( ClientServerConnection.Instance.FindObject( result ) );

                    IClientComponent component = ClientComponentsManager.GetComponent( typeof( Group ) );
                    component.DataObjectKeys.Add( ( newGroup ).ObjectKey );

                    ExecutorEventArgs eeargs = new ExecutorEventArgs();
                    eeargs.ModelessForm = true;
                    eeargs.SaveObjectOnClose = true;

                    component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", eeargs );
                }
				catch ( RemotingException rex )
				{
					messageError = _errorDialog.AddError( Resources.UnableOpenNewGroupForEdit, Resources.LostCommunication );
					_errorDialog.AddExceptionError( messageError, rex );
					if ( _trace.TraceError )
						Trace.WriteLine( "Lost connection to the server" );
					_errorDialog.Show(activeForm);
				}
				catch ( SocketException sex )
				{
					messageError = _errorDialog.AddError( Resources.UnableOpenNewGroupForEdit, Resources.LostCommunication );
					_errorDialog.AddExceptionError( messageError, sex );
					if ( _trace.TraceError )
						Trace.WriteLine( "Lost connection to the server" );
					_errorDialog.Show(activeForm);
				}
				catch ( Exception ex )
				{
					messageError = _errorDialog.AddError( Resources.UnableOpenNewGroupForEdit, null );
					_errorDialog.AddExceptionError( messageError, ex );
					if ( _trace.TraceError )
						Trace.WriteLine( ex.ToString() + ( ex.InnerException == null ? String.Empty : ex.InnerException.ToString() ) );
					_errorDialog.Show(activeForm);
				}
            }

            _errorDialog.EnableOKButton = true;
            _errorDialog.EnablePrintButton = true;
            _errorDialog.EnableEmailButton = true;

			return null;
		}

		private SelectionControl MakeSelectionControl()
		{
			// Only non-template groups with ObjectID above 4999 are offered, and only groups whose
			// GroupType equals the class or one of its bases below DataServiceObject. There is one
			// placeholder per type name, matched by position to collectionArgs.
			StringBuilder id = new StringBuilder( "ObjectID > 4999 AND Template = 0 AND (GroupType = ?" );
			List<string> groupTypes = new List<string>();

			// Create a list of browsable types even if they don't match exactly
			Type classType = this.ClientComponent.ObjectClass;
			groupTypes.Add( classType.FullName );
			// For this one class name the base-type walk is skipped, so only groups of exactly
			// that type are offered.
			if ( classType.FullName != "LanneDex.NextGen.Common.SecurityObjects.iStarAperioDoor" )
			{
				// Stops below DataServiceObject; the class must derive from it, or the walk
				// reaches a null BaseType and throws.
				while ( !classType.BaseType.Equals( typeof( DataServiceObject ) ) )
				{
					classType = classType.BaseType;
					groupTypes.Add( classType.FullName );
					id.Append( " OR GroupType = ?" );

				}
			}

			id.Append( ")");

			string[] collectionArgs = new string[groupTypes.Count];
			groupTypes.CopyTo( collectionArgs );
			SelectionControl control = new SelectionControl();

			// Select only one value                   
			control.MultiSelect = false;

			// Browsable tyepes are stored in a common table
			control.WhereClause = id.ToString();
			control.SetCollectionArgs( collectionArgs );
			control.FormErrorProvider = new ErrorProvider();
			control.FormHelpProvider = new HelpProvider();
			control.FormToolTip = new ToolTip();
			return control;
		}

        /// <summary>
        /// Executes the AddToGroup executor
        /// </summary>
        /// <param name="sender">The component hosting this executor</param>
        /// <param name="args">The arguments for executing the AddToGroup executor</param>
		public void Execute( object sender, EventArgs args )
		{
            // The hosted component is disposed after one run, so each executor instance serves a
            // single execution.
            Execute( args );
            if ( _component != null )
            {
                _component.Dispose();
            }
            _component = null;
		}

		/// <summary>
		/// Returns if the AddToGroup executor should be visible in the Context Menu
		/// </summary>
		public virtual bool ShowOnContextMenu
		{
			get
			{
				// Shown only when the selection is not empty, all keys share one class, that class
				// is groupable (true when no attribute says otherwise), and all non-global objects
				// belong to the same application server.
				Type objectClass = null;
				//there can only be one object class (single or multi select)
				if ( this.ClientComponent.DataObjectKeys == null || this.ClientComponent.DataObjectKeys.Count == 0 )
					return false;

				objectClass = ( this.ClientComponent.DataObjectKeys[0] as ObjectKey ).ClassType;
				bool isGroupable = false;
				var result = objectClass.GetCustomAttributes( typeof( ConfigurableClassAttribute ), false ).FirstOrDefault() as ConfigurableClassAttribute;
				if ( result != null )
				{
					isGroupable = result.IsGroupable;
				}
				else
				{
					isGroupable = true;
				}

				if ( !isGroupable )
				{
					return false;
				}

                foreach (ObjectKey key in this.ClientComponent.DataObjectKeys)
                {
                    if (key.ClassType != objectClass)
                    {
                        return false;
                    }
                    //Check the permissions
                    ISelectedObjectContext context = new SelectedObjectContext( key, ObjectSelectionOperation.EditOperation );
                    if ( !context.IsObjectGlobal )
                    {
                        // The first non-global object's context is kept in _sasContext and later
                        // used by the group picker to limit choices to that server.
                        if ( _sasContext == null )
                        {
                            _sasContext = context;
                        }
                        else if ( _sasContext.ResponsibleApplicationServer.ObjectID != context.ResponsibleApplicationServer.ObjectID )
                        {
                            return false;
                        }
                    }
                }
				
				if ( !MultiVersionEnvironmentHelper.ShowOnContextMenu( ClientComponent.DataObjectKeys ) )
				{
					return false;
				}

				//single or multi select same object type
				return true;
			}
		}

		[System.CLSCompliant( false )]
		public ISelectedObjectContext SasContext
		{
			get { return _sasContext; }
			set { _sasContext = value; }
		}

		public bool Separator
		{
			get
			{
				return false;
			}
		}
    }
}
