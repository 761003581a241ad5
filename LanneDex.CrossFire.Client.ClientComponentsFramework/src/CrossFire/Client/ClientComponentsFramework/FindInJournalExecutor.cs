using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
	/// <summary>
	/// Base for menu commands that open a query listing one selected object's journal entries from
	/// the last day. Subclasses fix the journal type; the constructor rejects null.
	/// </summary>
	public abstract class FindInJournalExecutor : IPromptExecutor
	{
		static TraceSwitch _trace = new TraceSwitch("Find in Journal executor", "Find in Journal Trace switch");

		IClientComponent _component = null;
		Type _journalType = null;
		bool _separator = false;

		protected FindInJournalExecutor(Type journalType, bool separator)
		{
			if (journalType == null)
			{
				throw new ArgumentException("journalType");
			}
			_separator = separator;
			_journalType = journalType;
		}
		
		protected virtual bool CanExecute()
		{
			return ClientComponentsManager.TheCurrentOperator.CanExecute(this);
		}
		
		#region IExecutor Members

		public string DisplayName
		{
			get	{ return String.Format(Resources.FindInJournalVerbDisplayName, CoreUtilities.GetTranslatedNameFromType(_journalType)); }
		}

		public IClientComponent ClientComponent
		{
			get { return _component; }
			set	{ _component = value; }
		}

		public Icon DisplayIcon
		{
			get { return null; }
		}
		
		public void Execute(object sender, EventArgs args)
		{
			Execute(args);
		}
		
		/// <summary>
		/// Acts only on the first selected key; ShowOnContextMenu limits the command to a single
		/// selection. If the object no longer exists on the server, nothing opens and null is
		/// returned.
		/// </summary>
		public virtual object Execute(EventArgs args)
		{
			if(_trace.TraceVerbose)
			{
				Trace.WriteLine("Executing Find in Journal");
			}

			if(CanExecute())
			{
				try
				{
					// An empty selection would throw here, because the finally block only resets
					// the cursor and does not catch.
					ObjectKey objectKey = _component.DataObjectKeys[0] as ObjectKey;
					// Before we proceed, check if it exists.
					DataServiceObject currentObject = ClientServerConnection.Instance.FindObject(objectKey, false) as DataServiceObject;
					if (currentObject != null)
					{
						// The current object may be a multi-version object and its ObjectKey may have been modified.
						// Be sure that 'objectKey' is always the latest version.
						objectKey = currentObject.ObjectKey;

						// Change the mouse cursor to the hour glass shape until the BaseEntityPopupApplication shows up.
						System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

						List<CriteriaExpression> queryConditions = new List<CriteriaExpression>();
						// Filter out all the stuff that is not in the last 24 hours;
						queryConditions.Add(new CriteriaExpression(CriteriaOperator.None, _journalType, "ServerUTC", QueryOperator.DateInRange, DateRange.Yesterday));
						// Needed for sorting purpose
						queryConditions[queryConditions.Count - 1].Required = true;

						// Matches entries on the object's identity, using the refreshed key from
						// the server object so a newer version is found.
						queryConditions.Add(new CriteriaExpression(CriteriaOperator.And, _journalType, "ObjectIdentity", QueryOperator.Equals, new QueryObjectKey(objectKey)));

						QueryExpression queryExpression = new QueryExpression(_journalType, queryConditions.ToArray());
						string name = string.Format(Resources.FindInJournalQueryName, CoreUtilities.GetTranslatedNameFromType(objectKey.ClassType), CoreUtilities.GetTranslatedNameFromType(_journalType), currentObject.Property["Name"]);
						// PromptForQuery is false so the popup runs the query at once instead of
						// asking the user for criteria.
						IQuery queryToPopup = Query.CreateQuery(name, queryExpression);
						queryToPopup.PromptForQuery = false;
						IClientComponent clientComponent = ClientComponentsManager.GetComponent(queryToPopup.GetType());
						// If no component is registered for the query type, the command does
						// nothing.
						if (clientComponent != null)
						{
							clientComponent.DataObjects.Add(queryToPopup);
							clientComponent.ExecuteVerb(typeof(PopupViewExecutor).FullName, null);
						}
					}
				}
				finally
				{
					// Runs even when the lookup throws, so the wait cursor never stays on screen.
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
			}
			return null;
		}

		public virtual bool ShowOnContextMenu
		{
			get
			{
				// Ignore if nothing is selected, or if selection
				// has more than one component object selected.
				return (_component.DataObjectKeys != null) && (_component.DataObjectKeys.Count == 1);
			}
		}

		public bool Separator
		{
			// It's up to the caller to decide if it needs a separator.
			get { return _separator; }
		}

		public bool ShowElipsis
		{
			get { return true; }
		}

		#endregion

        /// <summary>
        /// Returns the first user-selectable subclass that TypeManager reports for journalType, so
        /// the query targets a concrete type. If none qualifies, journalType itself is returned.
        /// With several candidates, the result depends on the order FindTypesByBase returns them.
        /// </summary>
        protected static Type AdjustJournalType(Type journalType)
        {
            Type queryJournalType = journalType;
            // try to find an existing subobject type:
            Type[] types = TypeManager.Instance.FindTypesByBase(journalType);
            foreach (Type type in types)
            {
                if (type.IsSubclassOf(journalType))
                {
                    if (DataUtilities.IsUserSelectable(type))
                    {
                       queryJournalType = type;
                       break;
                    }
                }
            }
            return queryJournalType;
        }

	}

	/// <summary>
	/// Executor class for finding a specific object in the log
	/// </summary>
	public class FindInJournalLogExecutor : FindInJournalExecutor
	{
		public static readonly string MenuID = typeof(FindInJournalLogExecutor).FullName;

		public FindInJournalLogExecutor(bool separator) : base(typeof(JournalLogBase), separator) {}
	}

	/// <summary>
	/// Executor class for finding a specific object in the audit-log
	/// </summary>
	public class FindInAuditLogExecutor : FindInJournalExecutor
	{
		public static readonly string MenuID = typeof(FindInAuditLogExecutor).FullName;

        /// <summary>
        /// The audit log type is resolved once, when the executor is constructed.
        /// </summary>
        public FindInAuditLogExecutor(bool separator) : base(AdjustJournalType(typeof(AuditLog)), separator) { }
	}

}
