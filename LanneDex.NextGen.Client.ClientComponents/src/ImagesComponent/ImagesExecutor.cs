using System;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using System.Windows;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Client.ClientComponents;

namespace LanneDex.NextGen.Client.ClientComponents.ImagesComponent
{
	//Must inherit from LanneDex.CrossFire.Client.Core.IExecutor
	public class ImagesExecutor : IExecutor
	{
		/// <summary>
		/// Assigned by the factory; members that read it fail if it is still null.
		/// </summary>
		private IClientComponent _component;

		///<summary>Ensures separator is placed above</summary>
		public bool Separator
		{
			get { return false; }
		}


		///<summary>Display cText in Charms Properties screen and lists</summary>
		public string DisplayName
		{
				get { return "Images Executor"; }
		}

		///<summary>Display icon in Charms Properties screen</summary>
		public Icon DisplayIcon
		{
			get
			{
				return null;
			}
		}

		///<summary>Accessor for the current ClientComponent.</summary>
		///<value>The current ClientComponent</value>
		///<remarks>Set by ClientComponentFactory.</remarks>
		public IClientComponent ClientComponent
		{
			get { return _component; }
			set { _component = value; }
		}

		///<summary>Executor functions</summary>
		public void Execute(object sender, EventArgs args)
		{
			Execute(args);
		}
		
		///<summary>Executor functions</summary>
		public object Execute(EventArgs args)
		{
			// Execute only shows a fixed message box and returns null.
			System.Windows.Forms.MessageBox.Show("Images Executor!!!");
			return null;
		}

		///<summary>Context Menu Controls</summary>
		public bool ShowOnContextMenu
		{
			// Shown only for exactly one selected key; throws if the component was never assigned.
			get { return _component.DataObjectKeys != null && _component.DataObjectKeys.Count == 1; }
		}
	}

}
