/*
 * Provides the client component for CardFormat objects. After the base registers its executors, it
 * drops the view, journal and add-to-group verbs and adds the change-partition and
 * show-association verbs, leaving the base delete in place. It refuses New only on the master
 * server of a multi-server install when the operator's active partition is not a global one. The
 * edit UI is a fresh control on each request. ComboBoxEnum pairs any value with the text a combo
 * box shows for it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using NGC = LanneDex.NextGen.Common.SecurityObjects;
using NGCObjDef = LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.CardFormatComponent
{
	[ClientComponent(typeof(NGC.CardFormat), DefaultVerb = EditExecutor.MenuID, IconResourceName = @"CardFormat", CategoryLevel = "FormatsAndKeys", OtherRelatedCategories = "LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat")]
	public sealed class CardFormatClientComponent : ProductClientComponent
	{
		private static TraceSwitch _traceSwitch = new TraceSwitch("CardFormatComponent", "CardFormatComponent Trace Switch");

		public CardFormatClientComponent()
		{
			// Uses the shared utility with this class's switch, so the message appears only at
			// Verbose.
			LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CardFormatClientComponent constructor");
		}
		/// <summary>
		/// Register the executors to the client component. 
		/// 
		/// This method is called by the client component creator to
		/// ensure that the executors will be available to the verb creator.
		/// 
		/// The executor creator enables the verbs with executors to
		/// create the verbs automatically.
		/// 
		/// The NewExecutor, DeleteExecutor, and ImportExecutor are
		/// implemented in the base class ProductClientComponent.
		/// 
		/// </summary>
		public override void RegisterExecutors()
		{
			LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CardFormatClientComponent RegisterExecutors");
			// Base registration runs first; the removals below act on what it adds.
			base.RegisterExecutors();
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor.MenuID);
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor.MenuID);
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor.MenuID);
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.FindInJournalLogExecutor.MenuID);
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor.MenuID);
			this.Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor.MenuID, new LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor());
			this.Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor.MenuID, new LanneDex.CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor());
		}

		///<summary>
		///Determine if user has permission to add new CardFormat.
		///</summary>
		public override bool CanDoNew()
		{
			// All three conditions must hold to refuse: multiple servers are licensed, the proxy
			// application server is the master, and the active partition is not in
			// GlobalPartitions. For example, an operator on the master in a non-global partition
			// is refused. On a non-master, or in a global partition, New is allowed.
			if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && LanneDex.CrossFire.Common.Objects.RouterUtilities.ProxyApplicationServer.IsMasterApplicationServer && !TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(ClientComponentsManager.TheCurrentOperator.ActivePartition))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		[ClientComponentEditUI]public System.Windows.Forms.Control ClientComponentEditUI
		{
			// A new control is returned on every read.
			get { return new CardFormatEditControl(); }
		}
	}

	/// <summary>
	/// Pairs a stored value with its display text. Because it is a struct, it is copied on
	/// assignment, so setting a property on a copy leaves the original unchanged. A default
	/// instance holds null in both fields.
	/// </summary>
	struct ComboBoxEnum
	{
		string _displayObject;
		object _valueObject;

		/// <summary>
		/// The value comes first and the display text second, the reverse of the field order.
		/// </summary>
		public ComboBoxEnum(object val, string display)
		{
			_displayObject = display;
			_valueObject = val;
		}

		public string DisplayObject
		{
			get
			{
				return _displayObject;
			}
			set
			{
				_displayObject = value;
			}
		}

		public object ValueObject
		{
			get
			{
				return _valueObject;
			}
			set
			{
				_valueObject = value;
			}
		}
	}
}
