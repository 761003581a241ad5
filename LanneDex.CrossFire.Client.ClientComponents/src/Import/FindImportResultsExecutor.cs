/*
 * Context-menu command that finds the ImportResult records of the imports selected in the owning
 * client component and shows them through whichever component handles that query type. Execute
 * turns each selected key into an ImportID equality criterion and wraps the criteria in a
 * QueryExpression. It then wraps that in an IQuery that doesn't prompt and hands it to the
 * PopupViewExecutor verb. ShowOnContextMenu decides from the same selection whether the entry
 * appears.
 */
using System; 
using System.Drawing;

using LanneDex.CrossFire.Client.Core; 
using LanneDex.CrossFire.Common.Shared; 
using LanneDex.CrossFire.Common.Objects; 
using LanneDex.CrossFire.Common.ClientInterfaceLayer; 
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{ 
	public class FindImportResultsExecutor : IPromptExecutor 
	{ 

		public static readonly string MenuID = typeof(FindImportResultsExecutor).FullName;


		#region | IClientExecutor Members | 

		/// <summary>
		/// Must be set through ClientComponent before Execute or ShowOnContextMenu is used, since
		/// both read its keys without a null check.
		/// </summary>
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
			get { return Properties.Resources.FindImportResults; } 
		} 

		public object Execute(EventArgs args) 
		{ 
			// The array is sized to the key count, so the loop fills every slot; with keys A and B
			// it ends as [ImportID = A, Or ImportID = B].
			CriteriaExpression[] criterias = new CriteriaExpression[_component.DataObjectKeys.Count];
			int index = 0;
			// The foreach casts each entry to ObjectKey, so any other entry type throws
			// InvalidCastException.
			foreach (ObjectKey importKey in _component.DataObjectKeys)
			{
				// One equality criterion per selected key, all chained with Or on the same
				// ImportID field; the first key value is taken as the import's ID.
				criterias[index] = new CriteriaExpression(index > 0 ? CriteriaOperator.Or : CriteriaOperator.None, typeof(ImportResult), "ImportID", QueryOperator.Equals, importKey.Values[0]);
				index++;
			}
			LanneDex.CrossFire.Common.Shared.QueryExpression queryExpression = new LanneDex.CrossFire.Common.Shared.QueryExpression(typeof(ImportResult), criterias);
			queryExpression.PrimaryObjectType = typeof(LanneDex.CrossFire.Common.Objects.ImportResult).FullName;
			queryExpression.DataFetcherType = "LanneDex.CrossFire.Common.Objects.DataQuery";

			LanneDex.CrossFire.Common.ObjectDefinitions.IQuery query = LanneDex.CrossFire.Common.Objects.Query.CreateQuery(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.FindImportResults, queryExpression);


			// Cleared before any component receives the query.
			query.PromptForQuery = false;

			// If no component is registered for the query's runtime type, the command does
			// nothing; otherwise the query is added to its DataObjects first and the popup verb is
			// run afterwards.
			IClientComponent component = ClientComponentsManager.GetComponent(query.GetType());
			if (component != null)
			{
				component.DataObjects.Add(query);
				component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", null);
			}
			// Always returns null, whether or not a component was found.
			return null;
		}

		/// <summary>
		/// Event-handler form; sender is ignored and args is passed through.
		/// </summary>
		public void Execute(object sender, EventArgs args) 
		{ 
			Execute(args); 
		} 

		public bool Separator 
		{ 
			get{ return false; } 
		} 

		public bool ShowOnContextMenu 
		{ 
			get 
			{
                // Only the first selected key is checked, so a selection starting with a Group
                // hides the command; an empty selection hides it too.
                return _component.DataObjectKeys != null && _component.DataObjectKeys.Count > 0 && _component.DataObjectKeys[0] is ObjectKey && (_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(LanneDex.CrossFire.Common.Objects.Group);
			} 
		} 

		#endregion | IClientExecutor Members | 
	} 
} 
