using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Drawing;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core.Properties;
using System.ServiceModel;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// This class wraps an Executor in order to provide a Context Object which is used
	/// when the verb is executed
	/// </summary>
	///
	internal class ContextExecutor : IContextExecutor
	{
		private IExecutor _executor;
		private ISelectedObjectContext _context;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="executor">The exector to wrap</param>
		/// <param name="context">Our custom context object</param>
		internal ContextExecutor( IExecutor executor, ISelectedObjectContext context )
		{
			_executor = executor;
			_context = context;

		}

		#region IExecutor Members

		string IExecutor.DisplayName
		{
			get
			{
				return _executor.DisplayName;
			}
		}

		Icon IExecutor.DisplayIcon
		{
			get
			{
				return _executor.DisplayIcon;
			}
		}

		bool IExecutor.ShowOnContextMenu
		{
			get
			{
				return _executor.ShowOnContextMenu;
			}
		}

		bool IExecutor.Separator
		{
			get
			{
				return _executor.Separator;
			}
		}

		IClientComponent IExecutor.ClientComponent
		{
			set
			{
				_executor.ClientComponent = value;
			}
			get
			{
				return _executor.ClientComponent;
			}
		}
		

		void IExecutor.Execute( object sender, EventArgs args )
		{
			// Two contexts are pushed, outermost first: the current-executor context, then the
			// selected-object context. Disposal runs in reverse, so both are restored even if the
			// wrapped executor throws.
			using( new ContextActivator<ICurrentExecutorContext>( new CurrentExecutorContext( _executor ) ) )
			{
				// A clone of the custom context is activated, not the instance itself, so changes
				// made while the verb runs stay out of the context this wrapper holds. The
				// return-value overload below activates CustomContext directly.
				using( new ContextActivator<ISelectedObjectContext>( SelectedObjectContext.CloneContext( CustomContext ) ) )
				{
					// The active partition is saved here because the next steps may switch it to
					// the server's default partition. The finally block always puts it back, even
					// when the call fails.
					int reconnectingPartitionID = ClientServerConnection.Instance.ClientInfo.ActivePartition;
					bool okToRun = false;
					try
					{						
						// If the routing server is not responsible for the client's current
						// partition, the command runs against the server's default partition.
						// Example: the active partition is 7 and the server covers {1, 2}, so the
						// command runs in the server's DefaultPartitionId and partition 7 comes
						// back afterwards.
						if( !RouterUtilities.ProxyApplicationServer.PartitionResponsibilities.Contains( reconnectingPartitionID ) )
						{
							ClientServerConnection.Instance.ClientInfo.ActivePartition = RouterUtilities.ProxyApplicationServer.DefaultPartitionId;
						}

						if( RouterUtilities.IsProxyServerConnected() )
						{
							_executor.Execute( sender, args );
						}
						else
						{
							// Despite its name, okToRun marks the failure path. When it is true,
							// the error message is shown and the command has not run.
							okToRun = true;
						}
					}
					catch( CommunicationException )
					{
						// A CommunicationException, whether from reading the server's partitions
						// or from the executor itself, is reported with the routing error message
						// and goes no further. Other exceptions still propagate after the
						// partition is restored.
						okToRun = true;
					}
					finally
					{
						ClientServerConnection.Instance.ClientInfo.ActivePartition = reconnectingPartitionID;
					}

					// The message box is shown after the finally block, so the active partition
					// has already been restored when the user sees the error.
					if( okToRun )
					{
						MessageBox.Show( RouterUtilities.RoutingErrorMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
						return;
					}
				}
			}
		}

		/// <summary>
		/// This overload does not clone the context, does not adjust the active partition and does
		/// not catch CommunicationException. It returns null when the routing server is not
		/// connected.
		/// </summary>
		object IExecutor.Execute( EventArgs args )
		{
			object result = null;
			using( new ContextActivator<ICurrentExecutorContext>( new CurrentExecutorContext( _executor ) ) )
			{
				using( new ContextActivator<ISelectedObjectContext>( CustomContext ) )
				{
					if( RouterUtilities.IsProxyServerConnected() )
					{
						result = _executor.Execute( args );
					}
					else
					{
						MessageBox.Show( RouterUtilities.RoutingErrorMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
				}
			}
			return result;
		}

		#endregion


		#region IContextExecutor Members

		/// <summary>
		/// When the wrapped executor is itself an IContextExecutor, its context takes precedence
		/// and the context given to the constructor is ignored.
		/// </summary>
		public ISelectedObjectContext CustomContext
		{
			get
			{
				if( !( _executor is IContextExecutor ) )
					return _context;
				return ((IContextExecutor)_executor).CustomContext;
			}
		}

		#endregion
	}

	#region Event Classes

	/// <summary>
	/// Event Args class for find events
	/// </summary>
	public class FindEventArgs : EventArgs
	{
		private string _where;
		private System.Collections.ArrayList _values;
		private Type _classType;
		private TabInfo _tabInfo;
		private QueryExpression _query;
		private string _description;
		private LanneDex.CrossFire.Client.Core.ComponentTabInfo _componentTabInfo;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="where">The where clause</param>
		/// <param name="values">Values used in the where clause</param>
		public FindEventArgs(string where, System.Collections.ArrayList values)
		{
			_where = where;
			_values = values;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="query">A query expression for this call</param>
		public FindEventArgs( QueryExpression query )
		{
			_query = query;
		}

		/// <summary>
		/// The where clause
		/// </summary>
		public string Where
		{
			get
			{
				return _where;
			}
		}

		/// <summary>
		/// Values used in the where clause
		/// </summary>
		public System.Collections.ArrayList Values
		{
			get
			{
				return _values;
			}
		}
		/// <summary>
		/// The query used for this call
		/// </summary>
		public QueryExpression Query
		{
			get
			{
				return _query;
			}
		}

		/// <summary>
		/// The Class type that we are going to find
		/// </summary>
		public Type ClassType
		{
			get 
			{
				return _classType;
			}
			set
			{
				_classType = value;
			}
		}

		/// <summary>
		/// A description of this search
		/// </summary>
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		/// <summary>
		/// The tab info for this search
		/// </summary>
		public TabInfo TabInfo
		{
			get 
			{
				return _tabInfo;
			}
			set
			{
				_tabInfo = value;
			}
		}
		/// <summary>
		/// Used when a column layout data source consumer requests for results
		/// </summary>		
		public LanneDex.CrossFire.Client.Core.ComponentTabInfo ComponentTabInfo
		{ 
			get
			{
				return _componentTabInfo;
			}
			set
			{
				_componentTabInfo = value;
			}
		}

	}

	/// <summary>
	/// Component Tab Info for the client component framework
	/// </summary>
	public class ComponentTabInfo
	{
		private string	_tabText;
		private string	_tabTooltip;
		private Image _tabImage;
		private Type _activeType;

		/// <summary>
		/// The text displayed on the tab
		/// </summary>
		public string TabText
		{
			get
			{
				return _tabText;
			}
			set
			{
				_tabText = value;
			}
		}

		/// <summary>
		/// The tooltip for the tab
		/// </summary>
		public string TabTooltip
		{
			get
			{
				return _tabTooltip;
			}
			set
			{
					// Tooltips of 5000 characters or more are cut to their first 5000 characters
					// and " ..." is appended. Null and shorter strings are stored as they are.
					_tabTooltip = value ==null || value.Length < 5000? value : value.Substring(0,5000)+ " ...";
			}
		}

		/// <summary>
		/// The Image to use on the tab
		/// </summary>
		public Image TabImage
		{
			get
			{
				return _tabImage;
			}
			set
			{
				_tabImage = value;
			}
		}

		/// <summary>
		/// When finding object this is the type of the object we are looking for
		/// </summary>
		public Type ActiveType
		{
			get
			{
				return _activeType;
			}
			set
			{
				_activeType = value;
			}
		}


		
		private DockStyle _dockStyle = DockStyle.Fill;
		/// <summary>
		/// When adding a tab this is the Dock Style to use
		/// </summary>
		/// <seealso cref="System.Windows.Forms.DockStyle"/>
		public DockStyle DockStyle
		{
			get
			{
				return _dockStyle;
			}
			set
			{
				_dockStyle = value;
			}
		}

	}

	#endregion

	/// <summary>
	/// A helper class to use Component Management
	/// </summary>
	public static class ComponentsHelper
	{
		private static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch( "ClientComponents ComponentsHelper", "ClientComponents ComponentsHelper Trace switch" );
				
		/// <summary>
		/// Get the new mainmenu items for a given type
		/// </summary>
		/// <param name="templateType">To get templates for, the new menu will be for this type</param>
		/// <param name="newTemplateMenuTitle">The title text or null to use the default "New ..."</param>
		/// <param name="includeTemplates">True to include templates else false</param>
		/// <param name="newTemplateEventHandler">To override the default click behavior</param>
		/// <param name="templateWhereClause">The optional filter for templates which defaults to "Template = 1"</param>
		/// <param name="templateArgs">An array of arguments to populate the templateWhereClause</param>
		/// <param name="newFromTemplateEventHandler">To override the default click behavior</param>
		/// <param name="partitionID">The partition ID of the parent</param>
		/// <returns>An array of ToolStripItem</returns>
		public static ToolStripItem[] TemplateMenuItems( Type templateType, string newTemplateMenuTitle, bool includeTemplates, EventHandler newTemplateEventHandler, EventHandler newFromTemplateEventHandler, string templateWhereClause, object[] templateArgs, int partitionID )
		{
			// The reflection checks below need a type. A type that has no Template or PartitionID
			// property, or no registered client component, gets null instead of an empty array, so
			// callers must check for null.
			if( templateType == null )
				throw new ArgumentNullException( "templateType" );

			// check for valid types
			if( templateType.GetProperty( "Template" ) == null || templateType.GetProperty( "PartitionID" ) == null )
				return null;
					
			IClientComponent component = ClientComponentsManager.GetComponent( templateType );
			
			ToolStripMenuItem newTemplateMenuItem = null;

			if( component == null )
				return null;

			// Add NewTemplate
			newTemplateMenuItem = new ToolStripMenuItem();
			if( newTemplateMenuTitle == null || newTemplateMenuTitle.Length == 0 )
				newTemplateMenuItem.Text = Client.Core.Properties.Resources.NewTemplateVerbDisplayName;
			else
				newTemplateMenuItem.Text = newTemplateMenuTitle;
			newTemplateMenuItem.Tag = component;
			if( newTemplateEventHandler == null )
				newTemplateMenuItem.Click += new EventHandler(newTemplateMenuItem_Click);
			else
				newTemplateMenuItem.Click += newTemplateEventHandler;
					
			
			// Tougle it off for now will reevaluate at runtime.
			newTemplateMenuItem.Enabled = CanDoNew( partitionID, component.GetType().FullName, new ObjectKey( component.ObjectClass, Int32.MinValue), templateType);

			//If this consumer does not have a license to this object type, disable the New option.
			ServerResult result = ClientServerConnection.Instance.ServiceRequest( typeof(IConsentAuthority).FullName, "IsTypeLicensed", new object[]{ templateType.FullName } );
			if (result.Exception == null && result.Fault == null)
				newTemplateMenuItem.Enabled = (bool)result.OperationResult;
			else
				newTemplateMenuItem.Enabled = false;
					
			// ADD Templates queried from the server
			ArrayList menuItems = new ArrayList();			
			// The plain "New" item is always first in the returned array, even when it is disabled
			// or no templates are found.
			menuItems.Add( newTemplateMenuItem );
			if( includeTemplates )
			{
				// With no filter supplied, the query is "Template = ?" with argument 1. A supplied
				// templateArgs must match the placeholders in a supplied where clause.
				string where = templateWhereClause == null? "Template = ?" : templateWhereClause;
				object[] args = templateArgs == null? new object[]{1} : templateArgs;

				// query the server for these
				CollectionCriteria criteria = new CollectionCriteria( templateType, where, args );				
				
				IDataServiceCollection results = ClientServerConnection.Instance.FindCollection( criteria ) as IDataServiceCollection;
				bool firstItem = true;
				if( results != null )
				{
					List<int> responsiblePartitions = null;
					int objectPartitionID = 0;

					// In a multi-server environment, responsiblePartitions holds every partition
					// owned by the server responsible for partitionID. It stays empty when
					// partitionID is itself a global partition.
					if(ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
					{
						var localityType = DataUtilities.LocalityType( templateType );
						responsiblePartitions = new List<int>();
						
						if( !CoreAppServerPartitions.GlobalPartitions.Contains( partitionID ) )
						{
							CoreApplicationServer responsibleCASForPartition = ApplicationServerClient.Instance.FindResponsibleApplicationServer( partitionID ); 
							for( int cntr = 0; cntr < responsibleCASForPartition.PartitionResponsibilities.Count; cntr++ )
							{
								responsiblePartitions.Add( responsibleCASForPartition.PartitionResponsibilities[cntr] );
							}
						}
					}

					// we don't want the options with common functions, so we can't just use the results.Table data view.
					DataView v = results.DataTable.DefaultView;
					v.Sort = "Name Asc";
					for( int cntr = 0; cntr < v.Count; cntr++ )
					{
						DataRowView row = v[cntr];

						// The partition filter decides which template rows are listed. An operator
						// whose active partition is global sees only templates in global
						// partitions. Any other operator sees templates in the responsible
						// server's partitions plus the global ones.
						if(ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
						{
							objectPartitionID = (int)row["PartitionID"];
							// shared objects in multi server environment.
							if( CoreAppServerPartitions.GlobalPartitions.Contains( ClientComponentsManager.TheCurrentOperator.ActivePartition ) )
							{
								if( !CoreAppServerPartitions.GlobalPartitions.Contains( objectPartitionID ) )
								{
									continue;
								}
							}
							// non shared objects in multi server environment.
							else
							{
								if( !responsiblePartitions.Contains( objectPartitionID ) && !CoreAppServerPartitions.GlobalPartitions.Contains( objectPartitionID ) )
								{
									continue;
								}
							}
						}

						
						ToolStripMenuItem newTemplateFromTemplateMenuItem = new ToolStripMenuItem();
						newTemplateFromTemplateMenuItem.Text = row["Name"].ToString();

						// Create a new IClient Component for the template
						IClientComponent templateComponent = ClientComponentsManager.GetComponent( templateType );
						if( templateComponent != null )
						{
							IExecutor templateExecutor = templateComponent.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor"] as IExecutor;
							if( templateExecutor != null )
							{
                                templateComponent.DataObjectKeys.Add(DataServiceCollection.BuildObjectKey(row.Row, true));
								templateExecutor.ClientComponent = templateComponent;
								if( newFromTemplateEventHandler != null )
								{
									newTemplateFromTemplateMenuItem.Tag = templateComponent;
									newTemplateFromTemplateMenuItem.Click += newFromTemplateEventHandler;
								}
								else
								{
									// Attach the event handler
									newTemplateFromTemplateMenuItem.Click += new EventHandler( templateExecutor.Execute );
								}
								// Tougle it off for now will reevaluate at runtime.
								newTemplateFromTemplateMenuItem.Enabled = CanDoNew(partitionID, component.GetType().FullName, new ObjectKey( component.ObjectClass, Int32.MinValue ), templateType);

								// The templates heading is added only before the first template
								// that produces an item, so it never appears when no template
								// qualifies.
								if( firstItem )
								{
									// Add separator
									ToolStripTemplateItemsSeparator separator = new ToolStripTemplateItemsSeparator("----" + Client.Core.Properties.Resources.TemplatesSeparator);
									separator.Font = new Font( separator.Font, FontStyle.Italic );
									separator.ForeColor = Color.Blue;
									menuItems.Add( separator );
									firstItem = false;
								}

								menuItems.Add( newTemplateFromTemplateMenuItem );				
							}
						}

					}

					// The collection is disposed only on the normal path. If an exception is
					// thrown inside the loop, it is not disposed.
					results.Dispose();
				}

				// Add the active templates
				if( component != null && component.SupportsActiveTemplates )				
				{
					AddActiveTemplates( templateType, ref menuItems, component, partitionID );
				}
				
			}

			// The array may mix menu items and non-selectable separator items.
			return (ToolStripItem[])menuItems.ToArray( typeof( ToolStripItem ) );
		}

		/// <summary>
		/// Create the requested menu item
		/// </summary>
		/// <param name="clientComponent">The IClientComponent to get the verb from</param>
		/// <param name="verbName">The name of the verb</param>
		/// <returns>A new ToolStripMenuItem if possible</returns>
		public static ToolStripMenuItem CreateMenuItem( IClientComponent clientComponent, string verbName )
		{
			ToolStripMenuItem newMenuItem = null;

			// A menu item is built only for a ClientComponentBase that already holds at least one
			// object key and has the named verb. In every other case the result is null.
			if( clientComponent is ClientComponentBase && ((ClientComponentBase)clientComponent).DataObjectKeys.Count > 0 && clientComponent.Executors.Contains( verbName ) )
			{
				IExecutor executor = clientComponent.Executors[verbName] as IExecutor;
				if( executor != null )
				{
					newMenuItem = ((ClientComponentBase)clientComponent).CreateMenuItem( executor );
				}
			}
			return newMenuItem;
		}

		/// <summary>
		/// Show the details for the given object key
		/// </summary>
		/// <param name="objectKey">The key to show details</param>
		/// <param name="incidentId">The ID of the incident that possibly triggered the action of this method</param>
		public static bool ShowDetails( ObjectKey objectKey, Guid incidentId )
		{
			bool result = false;
			if( objectKey != null && objectKey.ClassType != null )
			{
				IClientComponent tempComponent = ClientComponentsManager.GetComponent( objectKey.ClassType );
				if( tempComponent != null )
				{
					tempComponent.DataObjectKeys.Add( objectKey );
					// An empty Guid means there is no triggering incident, and the component's Tag
					// is then left unchanged.
					if( incidentId != Guid.Empty )
						tempComponent.Tag = new object[]{ incidentId };
					IExecutor executor = tempComponent.GetRunTimeDetailsExecutor();
					if( executor != null )
					{
						// The details executor is wrapped so that it runs with a selected-object
						// context for this key and the view operation, and behind the
						// routing-server connection check. The method returns true even if that
						// check stops the executor from running.
						ContextExecutor context = new ContextExecutor( executor, new SelectedObjectContext( objectKey, ObjectSelectionOperation.ViewOperation ) );
						((IExecutor)context).ClientComponent = tempComponent;
						((IExecutor)context).Execute( new EventArgs() );
						result = true;
					}
				}
			}
			return result;
		}


		#region Private

		/// <summary>
		/// Add the active templates
		/// </summary>
		/// <param name="templateType">The Type of the templates</param>
		/// <param name="menuItems">For the menu items arraylist</param>
		/// <param name="component">The Client Component</param>
		/// <param name="partitionID">The partition ID of the parent</param>
		static private void AddActiveTemplates( Type templateType, ref ArrayList menuItems, IClientComponent component, int partitionID )
		{
			// Separator
			if( menuItems.Count > 1 )
			{
				ToolStripTemplateItemsSeparator separator = new ToolStripTemplateItemsSeparator("----");
				separator.Font = new Font( separator.Font, FontStyle.Italic );
				separator.ForeColor = Color.Blue;
				menuItems.Add( separator );
			}


			ToolStripMenuItem activeTemplateMenuItem = new ToolStripMenuItem();
			activeTemplateMenuItem.Text = Client.Core.Properties.Resources.ActiveTemplateVerbDisplayName;
			activeTemplateMenuItem.Tag = component;
			activeTemplateMenuItem.Click += new EventHandler( newActiveTemplateMenuItem_Click );

			// Tougle it off for now will reevaluate at runtime.
			activeTemplateMenuItem.Enabled = CanDoNew( partitionID, component.GetType().FullName, new ObjectKey( component.ObjectClass, Int32.MinValue ), templateType);

			//If this consumer does not have a license to this object type, disable the New option.
			ServerResult result = ClientServerConnection.Instance.ServiceRequest( typeof(IConsentAuthority).FullName, "IsTypeLicensed", new object[]{ templateType.FullName } );
			if (result.Exception == null && result.Fault == null)
				activeTemplateMenuItem.Enabled = (bool)result.OperationResult;
			else
				activeTemplateMenuItem.Enabled = false;

			menuItems.Add( activeTemplateMenuItem );

			// Get all Active Templates
			string where = "ActiveTemplate = ?";
			object[] args = new object[]{1};

			// query the server for these
			CollectionCriteria criteria = new CollectionCriteria( templateType, where, args );				
				
			// The same partition filtering as in TemplateMenuItems is applied here, to rows that
			// have ActiveTemplate = 1.
			IDataServiceCollection results = ClientServerConnection.Instance.FindCollection( criteria ) as IDataServiceCollection;
			bool firstItem = true;
			if( results != null )
			{
				List<int> responsiblePartitions = null;
				int objectPartitionID = 0;

				if(ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
				{
					var localityType = DataUtilities.LocalityType( templateType );
					responsiblePartitions = new List<int>();
						
					if( !CoreAppServerPartitions.GlobalPartitions.Contains( partitionID ) )
					{
						CoreApplicationServer responsibleCASForPartition = ApplicationServerClient.Instance.FindResponsibleApplicationServer( partitionID ); 
						for( int cntr = 0; cntr < responsibleCASForPartition.PartitionResponsibilities.Count; cntr++ )
						{
							responsiblePartitions.Add( responsibleCASForPartition.PartitionResponsibilities[cntr] );
						}
					}
				}

				// we don't want the options with common functions, so we can't just use the results.Table data view.
				DataView v = results.DataTable.DefaultView;
				v.Sort = "Name Asc";

				for( int cntr = 0; cntr < v.Count; cntr++ )
				{
					DataRowView row = v[cntr];

					if(ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
					{
						objectPartitionID = (int)row["PartitionID"];
						// shared objects in multi server environment.
						if( CoreAppServerPartitions.GlobalPartitions.Contains( ClientComponentsManager.TheCurrentOperator.ActivePartition ) )
						{
							if( !CoreAppServerPartitions.GlobalPartitions.Contains( objectPartitionID ) )
							{
								continue;
							}
						}
						// non shared objects in multi server environment.
						else
						{
							if( !responsiblePartitions.Contains( objectPartitionID ) && !CoreAppServerPartitions.GlobalPartitions.Contains( objectPartitionID ) )
							{
								continue;
							}
						}
					}
						
					ToolStripMenuItem activeTemplateFromActiveTemplateMenuItem = new ToolStripMenuItem();
					activeTemplateFromActiveTemplateMenuItem.Text = row["Name"].ToString();
						
					IClientComponent templateComponent = ClientComponentsManager.GetComponent( templateType );

					if( templateComponent != null )
					{
						IExecutor templateExecutor = templateComponent.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromActiveTemplateExecutor"] as IExecutor;
						if( templateExecutor != null )
						{
							templateComponent.DataObjectKeys.Add(DataServiceCollection.BuildObjectKey(row.Row, true));
							templateExecutor.ClientComponent = templateComponent;

							// Attach the event handler
							activeTemplateFromActiveTemplateMenuItem.Click += new EventHandler( templateExecutor.Execute );

							// Tougle it off for now will reevaluate at runtime.
							activeTemplateFromActiveTemplateMenuItem.Enabled = CanDoNew(partitionID, component.GetType().FullName, new ObjectKey( component.ObjectClass, Int32.MinValue ), templateType);

							if( firstItem )
							{
								// Add separator
								ToolStripTemplateItemsSeparator separator = new ToolStripTemplateItemsSeparator("----"+Client.Core.Properties.Resources.ACTIVE_TEMPLATE);
								separator.Font = new Font( separator.Font, FontStyle.Italic );
								separator.ForeColor = Color.Blue;
								menuItems.Add( separator );
								firstItem = false;
							}

							menuItems.Add( activeTemplateFromActiveTemplateMenuItem );
						}
					}
				}
				results.Dispose();
			}
		}

		/// <summary>
		/// Can the property do a new
		/// </summary>
		/// <param name="parentPartitionID">The partition ID of the parent</param>
		/// <param name="classTypeString">The type of the class of the new object</param>
		/// <param name="key">The key of the typical parent</param>
		/// <param name="classType">The type of the new object</param>
		/// <returns>If false then we cannot do the new</returns>
		/// <remarks>use this when you have no object to work with, such as the main menu new</remarks>
		static private bool CanDoNew( int parentPartitionID, string classTypeString, ObjectKey key, Type classType )
		{
			bool result = false;

			// For types without a PartitionID property, permission is checked against the given
			// object key. Otherwise it is granted only when the parent's partition is the
			// operator's active partition, and is then checked at type level for that partition.
			if( classType.GetProperty( "PartitionID" ) == null )
			{
				// we have to go back to the server per our security requirements.
				if( key != null )
					result = ClientComponentsManager.TheCurrentOperator.CanDo( classTypeString, "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", key );
			}
			else
			{
                if (parentPartitionID == ClientComponentsManager.TheCurrentOperator.ActivePartition)
                {
                    result = ClientComponentsManager.TheCurrentOperator.CanDoType(classType.ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", parentPartitionID);
                }

			}

			return result;
		}

		/// <summary>
		/// A new template clicked
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">Event Args</param>
		static private void newTemplateMenuItem_Click(object sender, EventArgs e)
		{ 
			// The Tag must hold the client component set when the item was built. A sender that is
			// not a ToolStripMenuItem causes a NullReferenceException here.
			IClientComponent component = (sender as ToolStripMenuItem ).Tag as IClientComponent;
			if( component != null )
			{
				// Create a temperary new object
				IDataServiceObject newTemplate = ClientServerConnection.Instance.CreateObject( component.ObjectClass ) as IDataServiceObject;
				if( newTemplate != null )
				{
					// The new object is marked as a template before the edit verb runs, so the
					// editor opens it as a template and not as an ordinary object.
					newTemplate.Property["Template"] = true;
					
					// Set up the new client component
					component.DataObjects.Add( newTemplate );

					// Execute the edit command on the client component
					component.ExecuteVerb( "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", new EventArgs() );

				}

			}
				
		}

		/// <summary>
		/// A new active template clicked
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">Event Args</param>
		static private void newActiveTemplateMenuItem_Click(object sender, EventArgs e)
		{ 
			IClientComponent component = (sender as ToolStripMenuItem ).Tag as IClientComponent;
			if( component != null )
			{
				// Create a temperary new object
				IDataServiceObject newActiveTemplate = ClientServerConnection.Instance.CreateObject( component.ObjectClass ) as IDataServiceObject;
				if( newActiveTemplate != null )
				{
					newActiveTemplate.Property["ActiveTemplate"] = true;
					
					// Set up the new client component
					component.DataObjects.Add( newActiveTemplate );

					// Execute the edit command on the client component
					component.ExecuteVerb( "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", new EventArgs() );
                    
				}

			}				
		}

        #endregion
	}

	#region Utility ToolStripMenuItem for Templates

	public class ToolStripTemplateItemsSeparator : ToolStripMenuItem
	{
		public ToolStripTemplateItemsSeparator(string text) : base(text)
		{
		}

		/// <summary>
		/// Items of this type serve only as headings between groups of entries and can never be
		/// selected.
		/// </summary>
		public override bool CanSelect
		{
			get
			{
				// disable selection
				return false;
			}
		}
	}



	#endregion

}
