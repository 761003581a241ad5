/*
 * Lets the user pick one object type in a selection dialog, then moves the privilege tree's
 * selection to the next node whose tagged component handles that type. If nothing matches it
 * searches once more from the first node, and tells the user if there is still no match.
 * SearchTree picks the start node from the current selection and the _bSearchFirstTime flag, then
 * hands it to SearchForNode. SearchForNode walks child nodes first, then siblings, then the
 * parent's sibling, then the next top-level node. A second overload does the same walk but matches
 * node text against strings, and Dispose releases the data object, privilege manager and designer
 * components.
 */
using System;
using System.Data;
using System.Windows.Forms;

using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using TreeView = System.Windows.Forms.TreeView;

namespace LanneDex.CrossFire.Client.ClientComponents.Privileges {
	public partial class PrivilegesEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents {
		private void SearchTree(TreeView tview) {
		//Figure out what type we are looking for.
		//Set up the type select control to search.
		//Set properties for searching!
		LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
		selectionControl.FormHelpProvider = this.PrivilegesHelpProvider;
		selectionControl.DialogType = SelectionControlType.ObjectTypeSelection;
		selectionControl.MultiSelect = false;
		selectionControl.DoSelectionControl();
		if (selectionControl.DialogResult == DialogResult.OK && selectionControl.SelectedCount > 0) {
		Cursor origCursor = Cursor.Current;
		Cursor.Current = Cursors.WaitCursor;

		//Figureout what privilege that corrospends to the type that we are looking for.

		System.Windows.Forms.TreeNode StartingNode = null;
		// The chosen list item's Tag is cast straight to ObjectKey, and its class type is what
		// each node's component class is compared against.
		System.Type t = ((ObjectKey)((ListViewItem)selectionControl.Value).Tag).ClassType;
			// SystemVariables is swapped for the type that TypeManager returns under another name,
			// so the match is made against the class the tree's components report for it.
			if (t != null && t.FullName.Equals("LanneDex.CrossFire.Common.Objects.SystemVariables"))
			{
				t = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables"];
			}
		//If its the first time were searching....
		if (_bSearchFirstTime || tview.SelectedNode == null)
		  {
		  //Start with the first node.
		  StartingNode = tview.Nodes[0];
		  // Clearing the flag makes later searches continue after the current selection instead of
		  // restarting at the top.
		  _bSearchFirstTime = false; //Not first time anymore, set the flag.
		  }
		else if (tview.SelectedNode.NextNode != null)
		  {
		  //else if theres another node, start there.
		  StartingNode = tview.SelectedNode.NextNode;
		  }
		else if (tview.SelectedNode.Parent != null && tview.SelectedNode.Parent.NextNode != null)
		  {
		  //No anothor child node, see if there is a next node.
		  StartingNode = tview.SelectedNode.Parent.NextNode;
		  }
		else
		  {
		  //No other tries left, move on to the next top-level node.
		  StartingNode = this.GetTopLevelParent(tview.SelectedNode).NextNode;
		  }

		//Search for the node.
		System.Windows.Forms.TreeNode FoundNode = this.SearchForNode(t, StartingNode);
  
		//If a node was found, select it.
		if (FoundNode != null)
		  {
		  //Select THIS node.
		  tview.SelectedNode = FoundNode;
		  tview.SelectedNode.Expand();
		  tview.Select();
          }
		else
		{
			// The first search only covers nodes after the start point, so this pass from the
			// first root node wraps around. It can return the node that is already selected when
			// that node is the only match.
			FoundNode = this.SearchForNode(t, tview.Nodes[0]);
			if (FoundNode != null)
			{
				//Select THIS node.
				tview.SelectedNode = FoundNode;
				tview.SelectedNode.Expand();
				tview.Select();
			}
			else
			{
				//Change the cursor back.
				Cursor.Current = origCursor;
				// Only the type's short name is shown: for a full name "A.B.Door" the text after
				// the last dot gives "Door".
				string Message2 = t.FullName.Substring(t.FullName.LastIndexOf(".")+1) + " " + LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NotFound;
				//Otherwise, let the user know that the node was not found.
				MessageBox.Show(Message2, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NotFound, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, _rightToLeftReading);
				}
		}
		// This restores the cursor after a match; in the not-found branch it was already restored
		// before the message box opened.
		Cursor.Current = origCursor;
		}
		if (selectionControl != null) {
			selectionControl.Dispose();
		}
	}
	/// <summary>
	/// Follows Parent links up to a root node; a node that is already a root is returned as it is.
	/// </summary>
	private TreeNode GetTopLevelParent(TreeNode treeNode) {
	TreeNode _topLevelParent = treeNode;
	while (_topLevelParent.Parent != null)
		{
		_topLevelParent = _topLevelParent.Parent;
		}
	return _topLevelParent;
	}
	/// <summary>
	/// For each node it checks the node, then recurses from its first child, then advances to the
	/// next sibling, else the parent's next sibling, else the next top-level node. A null node ends
	/// the walk and returns null.
	/// </summary>
	private TreeNode SearchForNode(Type t, TreeNode StartingNode) {
		TreeNode FoundNode = null;
		while (StartingNode != null)
			{
			ClientComponentBase _ccBase = StartingNode.Tag as ClientComponentBase;
			// The match uses Type equality, so a node whose component class derives from t does
			// not match.
			if (_ccBase != null && _ccBase.ObjectClass.Equals(t))
				{
				FoundNode = StartingNode;
				break;
				}
			if (StartingNode.Nodes.Count != 0)
				{
				// The nested call does not stop at the end of this subtree; it keeps walking with
				// the same advance rules.
				FoundNode = this.SearchForNode(t, StartingNode.Nodes[0]);
				if (FoundNode != null)
					break;
				}
			if (StartingNode != null)
				{
					if (StartingNode.NextNode != null)
					{
						StartingNode = StartingNode.NextNode;
					}
					else if (StartingNode.Parent != null && StartingNode.Parent.NextNode != null)
					{
						StartingNode = StartingNode.Parent.NextNode;
					}
					else
					{
						StartingNode = this.GetTopLevelParent(StartingNode).NextNode;
					}
				}
			}

		return FoundNode;
    }
		
		/// <summary>
		/// This walks the tree in the same order as the Type overload, but a node matches when its
		/// Text contains any one of the strings (a case-sensitive check). An empty array matches
		/// nothing, so the whole remaining tree is walked and null is returned.
		/// </summary>
		private TreeNode SearchForNode(string [] stringItems, TreeNode StartingNode) {
			TreeNode FoundNode = null;
			while (StartingNode != null)
			{
				bool TagContainsString = false;
				foreach (String item in stringItems)
				{
					if (StartingNode.Text.Contains(item))
					{
						TagContainsString = true;
						break;
					}
					else
					{
						TagContainsString = false;
					}
				}

				if (TagContainsString)
				{
					FoundNode = StartingNode;
					break;
				}
				if (StartingNode.Nodes.Count != 0)
				{
					FoundNode = this.SearchForNode(stringItems, StartingNode.Nodes[0]);
					if (FoundNode != null)
						break;
				}
				if (StartingNode != null)
				{
					if (StartingNode.NextNode != null)
					{
						StartingNode = StartingNode.NextNode;
					}
					else if (StartingNode.Parent != null && StartingNode.Parent.NextNode != null)
					{
						StartingNode = StartingNode.Parent.NextNode;
					}
					else
					{
						StartingNode = this.GetTopLevelParent(StartingNode).NextNode;
					}
				}
			}

			return FoundNode;
		}

		protected override void Dispose(bool disposing) {
			// The data object and privilege manager are released only when disposing is true and
			// components is not null.
			if (disposing && components != null) {
				if (_dataObject != null) {
					_dataObject.Dispose();
				}

				if (_privilegeManager != null) {
					_privilegeManager.Dispose();
				}

				FormTemplate form = this.Parent as FormTemplate;
				if (form != null && form.ShouldControlsBeDisabled)
				{
					form.Shown -= (sender, e1) => { };
				}

				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
