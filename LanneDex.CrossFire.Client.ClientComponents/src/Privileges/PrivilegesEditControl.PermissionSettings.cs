/*
 * Keeps the permission grid's checkboxes and each permission specifier's Grant bits in step, and
 * applies preset permission levels picked from drop-down menus. Grid row i stands for verb i of
 * the specifier held in the grid's Tag and for bit i of Grant, and the preset code treats rows 0
 * and 1 as the NoAccess and ReadOnly slots. A click on a checkbox goes through
 * dgView_CellValueChanged, which enforces the rules linking NoAccess, ReadOnly, Edit, New and
 * PropertySet. Each menu handler turns the clicked item's Tag into a PermissionSetting with
 * GetPermissionSettingFromSelectionMade. It then rewrites specifiers fetched from
 * _privilegeManager for tree nodes or exception objects and calls LoadGridView to redraw the grid.
 * The cell handler is detached while code writes cells, so those writes don't run its rules again.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using System.Collections.Generic;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using TreeView = System.Windows.Forms.TreeView;

namespace LanneDex.CrossFire.Client.ClientComponents.Privileges
{
	/// <summary>
	/// Represents the control which provides possibility to edit privileges given for user and groups.
	/// </summary>
	public partial class PrivilegesEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
		#region OtherFunctions

		/// <summary>
		/// This event only aplies to the checkboxes columns
		/// </summary> 
		private void dgView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Remove event to prevent from CellValueChanged being raised twice when performing an annoying toggle
			DataGridView dgView = sender as DataGridView;
			// The direct cast throws InvalidCastException if Tag holds another type, while a null
			// Tag passes through to the check below. Each row matches one entry of
			// pSpec.VerbNames, and column 1 holds the checkbox. For example, row 3 is the Grant
			// mask 1 << 3 = 8.
			PermissionSpecifier pSpec = (PermissionSpecifier)dgView.Tag;

			if (pSpec == null) return; //get out of here there is no data to act on

			// The handler is detached only after the null check, so the early return leaves the
			// subscription in place. It is attached again after the switch.
			dgView.CellValueChanged -= new DataGridViewCellEventHandler(dgView_CellValueChanged);

			//create a hashtable of items the user may use
			Hashtable verbTable = new Hashtable(pSpec.VerbNames.Count);
			// kVerbNames is a copy, so canonical names can be written into it without changing
			// pSpec.VerbNames. verbTable maps each name to its row and bit index.
			IList<string> kVerbNames = new List<string>(pSpec.VerbNames);

			//map the executor verbs to common names, so the hierarchical check behavior works for every object
			for(int i = 0; i < pSpec.VerbNames.Count; i++)
			{
				// A name containing one of these fragments is stored under a single canonical key,
				// so the switch below matches it whatever prefix the verb carries. Each canonical
				// key can be added only once, because Hashtable.Add throws ArgumentException on a
				// repeated key.
				if (pSpec.VerbNames[i].Contains("EditExecutor"))
				{
					verbTable.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", i);
					kVerbNames[i] = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";
				}
				else if (pSpec.VerbNames[i].Contains("NewExecutor"))
				{
					verbTable.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", i);
					kVerbNames[i] = "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor";
				}
				else if (pSpec.VerbNames[i].Contains("NewFromTemplateExecutor"))
				{
					verbTable.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor", i);
					kVerbNames[i] = "LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor";
				}
				else
				{
					// All other verbs keep their raw name, including NoAccess, ReadOnly and
					// PropertySetExecutor. Their switch cases match only when the verb name equals
					// that full string.
					verbTable.Add(pSpec.VerbNames[i], i);
				}
			}

			// The new checkbox state is read from the current cell rather than from e, and the
			// current row picks the verb. The edited cell has to be the current one.
			bool check = (bool)dgView.Rows[dgView.CurrentCell.RowIndex].Cells[dgView.CurrentCell.ColumnIndex].Value;
			int position = dgView.CurrentCell.RowIndex;

			// Lookups below unbox with (int). A name missing from verbTable gives null, and
			// unboxing null throws NullReferenceException, so each case that indexes NoAccess,
			// ReadOnly or EditExecutor without a Contains check needs that verb in the list.
			switch (kVerbNames[position])
			{
				//user can either have No Access permission or combined other permissions, but not No Access and the one of the other permission type
				case "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess":
					// Row 0 is taken to be NoAccess. The loop from 1 unticks every other row, so
					// with 5 rows it clears rows 1 to 4 and leaves the just-ticked row 0 alone.
					if (check)
					{
						//clear anything else, from now on only No Access is selected
						for (int i = 1; i < dgView.Rows.Count; i++)
						{
							dgView.Rows[i].Cells[1].Value = false; //uncheck all
						}
						pSpec.SetNoAccess();
					}
					else
					{
						//If No Access is unchecked, be sure that read-only is ticked
						pSpec.ClearNoAccess();
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly"]].Cells[1].Value = true;
						pSpec.SetReadOnly();
					}
					break;

				//read only excludes new, property set and edit
				case "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly":
					if (check)
					{
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"]].Cells[1].Value = false;
						pSpec.ClearNoAccess(); //remove No Access from permissions list
						//if readonly is ticked, untick everything above read only - new, property set and edit
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"))
						{
							// Each block builds the mask for one verb and XORs only when that bit
							// is already set, which clears it. For example, New at index 3 gives
							// mask 8: Grant 13 becomes 5, and Grant 5 is left unchanged.
							long tickedBitMask = (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"];
							//if previosly ticked, remove from data
							if ((pSpec.Grant & tickedBitMask) == tickedBitMask)
							{
								pSpec.Grant = (pSpec.Grant ^ tickedBitMask);
							}
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"]].Cells[1].Value = false;
						}
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor"))
						{
							long tickedBitMask = (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor"];
							//if previosly ticked, remove from data
							if ((pSpec.Grant & tickedBitMask) == tickedBitMask)
							{
								pSpec.Grant = (pSpec.Grant ^ tickedBitMask);
							}
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor"]].Cells[1].Value = false;
						}
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"))
						{
							// only uncheck these if edit is permitted for the current object
							if (pSpec.IsEdit)
							{
								long tickedBitMask = (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"];
								//if previosly ticked, remove from data
								if ((pSpec.Grant & tickedBitMask) == tickedBitMask)
								{
									pSpec.Grant = (pSpec.Grant ^ tickedBitMask);
								}
								dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"]].Cells[1].Value = false;
							}
						}
						// from now on only READ ONLY is selected
						pSpec.SetReadOnly();
					}
					else
					{
						pSpec.ClearReadOnly();//remove READ ONLY from permissions list
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"))
						{
							//if Read Only is unticked, tick Edit property instead
							pSpec.Grant |= (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"];
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"]].Cells[1].Value = true;
						}
						else // if there are no editable properties, then use the first permission after read only
						{
							// Count > 2 means there is a verb past rows 0 and 1. With only
							// NoAccess and ReadOnly, the spec falls back to NoAccess so the grid
							// is not left with nothing ticked.
							if (verbTable.Count > 2)
							{
								// Bit 2 is mask 4, the first verb after the NoAccess and ReadOnly
								// rows.
								pSpec.Grant |= (long)1 << 2;
								dgView.Rows[2].Cells[1].Value = true;
							}
							else
							{
								pSpec.SetNoAccess();
								dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"]].Cells[1].Value = true;
							}
						}
					}
					break;
				// If edit property is given, read only and no access are removed
				case "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor":
					if (check)
					{
						pSpec.ClearReadOnly(); //remove READ ONLY from permissions list
						pSpec.ClearNoAccess(); //remove No Access from permissions list
						pSpec.Grant |= (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"]; //grant edit permission
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly"]].Cells[1].Value = false;
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"]].Cells[1].Value = false;
					}
					else
					{
						// Unticking Edit drops back to ReadOnly and also clears New and
						// PropertySet, the verbs that the checked branches tie to Edit.
						pSpec.SetReadOnly(); //set READ ONLY permission
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly"]].Cells[1].Value = true;

						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"))
						{
							long tickedBitMask = (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"];
							//if previosly ticked, remove from data
							if ((pSpec.Grant & tickedBitMask) == tickedBitMask)
							{
								pSpec.Grant = (pSpec.Grant ^ tickedBitMask);
							}
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"]].Cells[1].Value = false;
						}
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor"))
						{
							long tickedBitMask = (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor"];
							//if previosly ticked, remove from data
							if ((pSpec.Grant & tickedBitMask) == tickedBitMask)
							{
								pSpec.Grant = (pSpec.Grant ^ tickedBitMask);
							}
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor"]].Cells[1].Value = false;
						}
						// XOR flips the Edit bit. For example, with Edit at index 2 and Grant 6, 6
						// ^ 4 gives 2.
						pSpec.Grant ^= (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"]; //remove edit permission
					}
					break;
				case "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor": // if New or new from template is given, also tick Edit Property, and remove if all other are false
				case "LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor":
					if (check)
					{
						// Ticking either New verb grants Edit, New and NewFromTemplate together.
						// For example, with Edit at 2, New at 3 and NewFromTemplate at 4, Grant
						// gains 4 | 8 | 16 = 28.
						pSpec.ClearNoAccess(); //remove No Access from permissions list
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"]].Cells[1].Value = false;
						pSpec.ClearReadOnly(); //remove READ ONLY from permissions list
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly"]].Cells[1].Value = false;
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"))
						{
							//if one of the above is ticked also tick Edit property
							pSpec.Grant |= (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"]; //grant edit permission
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"]].Cells[1].Value = true;
						}
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"))
						{
							pSpec.Grant |= (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"]; //grant new permission
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"]].Cells[1].Value = true;
						}
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor"))
						{
							pSpec.Grant |= (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor"]; //grant new from template permission
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor"]].Cells[1].Value = true;
						}
					}
					else
					{
						// Unticking either New verb clears both New bits and rows, while the Edit
						// grant stays.
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"))
						{
							long tickedBitMask = (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"];
							//if previosly ticked, remove from data
							if ((pSpec.Grant & tickedBitMask) == tickedBitMask)
							{
								pSpec.Grant = (pSpec.Grant ^ tickedBitMask);
							}
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"]].Cells[1].Value = false;
						}
						if (verbTable.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor"))
						{
							long tickedBitMask = (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor"];
							//if previosly ticked, remove from data
							if ((pSpec.Grant & tickedBitMask) == tickedBitMask)
							{
								pSpec.Grant = (pSpec.Grant ^ tickedBitMask);
							}
							dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor"]].Cells[1].Value = false;
						}
					}
					break;
				case "LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor": // if Properties are Set, then Edit Properties is added too
					if (check)
					{
						pSpec.ClearReadOnly();
						pSpec.ClearNoAccess();
						// The Edit lookup here has no Contains check, so ticking PropertySet needs
						// an EditExecutor verb in the list. The verb's own bit comes from
						// position, its row index.
						pSpec.Grant |= (long)1 << (int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"]; //grant edit permission
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly"]].Cells[1].Value = false;
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"]].Cells[1].Value = false;
						dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"]].Cells[1].Value = true;
						pSpec.Grant |= (long)1 << position;
					}
					else
					{                                    // else clear the checkmark upon unselection
						// Unticking flips this row's own bit with XOR.
						pSpec.Grant ^= (long)1 << position;
					}
					break;
				// Any other verb is a plain toggle: NoAccess is dropped and only this row's bit
				// changes, while ReadOnly is left as it is. For example, ticking position 4 on
				// Grant 2 gives 2 | 16 = 18, and unticking it gives 18 ^ 16 = 2.
				default:
					pSpec.ClearNoAccess();
					dgView.Rows[(int)verbTable["LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"]].Cells[1].Value = false;
					long tickedMask = pSpec.Grant;
					if (check)
					{
						tickedMask |= (long)1 << position;
					}
					else
					{
						tickedMask ^= (long)1 << position;
					}
					pSpec.Grant = tickedMask;
					break;
			}
			dgView.CellValueChanged += new DataGridViewCellEventHandler(dgView_CellValueChanged);
			dgView.EndEdit();
			verbTable.Clear();
			verbTable = null;
			kVerbNames.Clear();
			kVerbNames = null;
			// At this point the grid and Grant agree, and the updated specifier is passed to
			// UpdatePermissionsIfListIsMultiSelect as the last step.
			UpdatePermissionsIfListIsMultiSelect(pSpec);
		}

		private void listViewExceptionObjects_Resize(object sender, EventArgs e)
		{
			//Resizing columns
			columnName.Width = listViewExceptionObjects.Width / 3 + 1; // 1/3 of listview width for columnName
			// A width of -2 sizes the column to its header text, or stretches a last column to
			// fill the remaining width. For example, a 300-pixel list gives the name column 300 /
			// 3 + 1 = 101.
			columnDescription.Width = -2;
		}

		private void SetPermissionAllNodes(ref TreeView treeView, ref DataGridView dgv, PermissionSetting mode)
		{
			// Top-level nodes are only passed in as parents, so the preset reaches their
			// descendants and not the root nodes' own Tags. The grid is then reloaded for the
			// selected node so it shows the new bits.
			foreach (TreeNode node in treeView.Nodes)
			{
				UpdateChildNodes(node, mode);
			}
			LoadGridView(ref dgv, treeView.SelectedNode, new ObjectKey(this.GetType(), int.MinValue));

		}

		/// <summary>
		/// Walks the tree depth-first. A node whose Tag is a ClientComponentBase gets its class
		/// specifier, looked up by the type's full name, rewritten and is not descended into. Other
		/// nodes are recursed into.
		/// </summary>
		private void UpdateChildNodes(TreeNode parentNode, PermissionSetting mode)
		{
			foreach (TreeNode node in parentNode.Nodes)
			{
				ClientComponentBase clientComponent = node.Tag as ClientComponentBase;
				if (clientComponent != null)
				{
					IPermissionSpecifier pSpec = _privilegeManager.GetClassPermissionSpecHashItem(clientComponent.GetType().ToString());
					long longVal = 0;
					switch (mode)
					{
						case PermissionSetting.NoAccess:
							pSpec.Grant = 0;
							pSpec.SetNoAccess();
							break;
						case PermissionSetting.ReadOnlyAccess:
							pSpec.Grant = 0;
							pSpec.SetReadOnly();
							break;
						case PermissionSetting.AtLeastReadOnlyAccess:
							pSpec.SetAtLeastReadOnly();
							break;
						case PermissionSetting.FullAccess:
							pSpec.Grant = 0;
							// FullAccess sets bits 2 through Count - 1 and skips the NoAccess and
							// ReadOnly rows; for example, 5 verbs give 4 + 8 + 16 = 28. With two
							// verbs or fewer nothing lies past those rows, so ReadOnly is set
							// instead.
							if (pSpec.VerbNames.Count > 2)
							{
								for (int i = 2; i < pSpec.VerbNames.Count; i++)
								{
									longVal |= (long)1 << i;
								}
								pSpec.Grant = longVal;
							}
							else
							{
								pSpec.SetReadOnly();
							}
							break;
					}
				}
				else
				{
					// Folder nodes carry the preset down to their children, but a _RELATED_FOLDER
					// node that has children is skipped, so the components under it keep their
					// settings.
					if (!(node.Nodes.Count > 0 && node.Name == _RELATED_FOLDER))
						UpdateChildNodes(node, mode);
				}
			}
		}

		private void toolStripDropDownButtonDefAllClass_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// The drop-down is closed before the modal box appears. Button2 makes No the default,
			// so pressing Enter leaves all permissions unchanged.
			toolStripDropDownButtonDefAllClass.HideDropDown();
			DialogResult result = System.Windows.Forms.MessageBox.Show(ClientComponents.Properties.Resources.WarningPermissionChange, ClientComponents.Properties.Resources.Warning, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
			{
				// Only three modes are handled; an unparsable tag gives Unknown and nothing
				// changes.
				PermissionSetting userSelection = GetPermissionSettingFromSelectionMade(e.ClickedItem.Tag as string);
				if (userSelection == PermissionSetting.NoAccess)
				{
					SetPermissionAllNodes(ref treeViewDefaults, ref dataGridViewDefaults, PermissionSetting.NoAccess);
				}
				else if (userSelection == PermissionSetting.ReadOnlyAccess)
				{
					SetPermissionAllNodes(ref treeViewDefaults, ref dataGridViewDefaults, PermissionSetting.ReadOnlyAccess);
				}
				else if (userSelection == PermissionSetting.FullAccess)
				{
					SetPermissionAllNodes(ref treeViewDefaults, ref dataGridViewDefaults, PermissionSetting.FullAccess);
				}
			}
		}

		/// <summary>
		/// Applies a preset only to the specifier shown in the visible grid, writing both the
		/// checkbox cells and Grant itself. The cell handler is detached during this, so none of
		/// its rules run on these writes.
		/// </summary>
		private void SetSelectedClass(PermissionSetting mode)
		{
			DataGridView view = VisibleGridView();
			view.CellValueChanged -= new DataGridViewCellEventHandler(dgView_CellValueChanged);

			PermissionSpecifier pSpec = (PermissionSpecifier)view.Tag;

			if (pSpec == null) return; //get out of here there is no data to act on
			pSpec.Grant = 0; //start from scratch
			long longVal = 0;
			switch (mode)
			{
				case PermissionSetting.NoAccess:
					pSpec.SetNoAccess();
					// Rows 0 and 1 are taken as NoAccess and ReadOnly. NoAccess unticks every row
					// and ticks row 0, and ReadOnly unticks every row and ticks row 1.
					for (int i = 0; i < view.Rows.Count; i++)
					{
						view.Rows[i].Cells[1].Value = false;
					}
					view.Rows[0].Cells[1].Value = true;
					break;
				case PermissionSetting.ReadOnlyAccess:
					for (int i = 0; i < view.Rows.Count; i++)
					{
						view.Rows[i].Cells[1].Value = false;
					}
					view.Rows[1].Cells[1].Value = true;
					pSpec.SetReadOnly();
					break;
				case PermissionSetting.FullAccess:
					// FullAccess ticks rows 2 onward and sets their bits, and unticks the first
					// two rows. For example, a grid of 4 rows gives Grant 4 + 8 = 12.
					for (int i = 2; i < view.Rows.Count; i++)
					{
						longVal |= (long)1 << i;
						view.Rows[i].Cells[1].Value = true;
					}
					view.Rows[0].Cells[1].Value = false;
					view.Rows[1].Cells[1].Value = false;
					pSpec.Grant = longVal;
					break;
			}
			// RefreshEdit reloads the current cell's editor from the cell value, so a checkbox
			// still in edit mode shows the preset rather than the pending click.
			view.RefreshEdit();
			view.CellValueChanged += new DataGridViewCellEventHandler(dgView_CellValueChanged);
		}

		private void toolStripDropDownButtonDefPerm_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			PermissionSetting userSelection = GetPermissionSettingFromSelectionMade(e.ClickedItem.Tag as string);
			// AtLeastReadOnly and Unknown match none of these branches and leave the grid as it
			// is.
			if (userSelection == PermissionSetting.NoAccess)
			{
				SetSelectedClass(PermissionSetting.NoAccess);
			}
			else if (userSelection == PermissionSetting.ReadOnlyAccess)
			{
				SetSelectedClass(PermissionSetting.ReadOnlyAccess);
			}
			else if (userSelection == PermissionSetting.FullAccess)
			{
				SetSelectedClass(PermissionSetting.FullAccess);
			}
		}

		/// <summary>
		/// The menu item Tag holds the enum value as a decimal string; null, non-numeric or unknown
		/// values give Unknown.
		/// </summary>
		private PermissionSetting GetPermissionSettingFromSelectionMade(string userSelection)
		{
			// Only NoAccess, ReadOnlyAccess and FullAccess can come from a parsed number.
			// AtLeastReadOnlyAccess's value is not tested, so it also yields Unknown.
			PermissionSetting setMode = PermissionSetting.Unknown;

			int intValueOfUserSelection = 0;

			if (int.TryParse(userSelection,
								out intValueOfUserSelection))
			{

				if (intValueOfUserSelection == (int)PermissionSetting.NoAccess)
				{
					setMode = PermissionSetting.NoAccess;
				}
				else if (intValueOfUserSelection == (int)PermissionSetting.ReadOnlyAccess)
				{
					setMode = PermissionSetting.ReadOnlyAccess;
				}
				else if (intValueOfUserSelection == (int)PermissionSetting.FullAccess)
				{
					setMode = PermissionSetting.FullAccess;
				}
			}

			return setMode;
		}
		/// <summary>
		/// Applies the preset to every exception-object specifier of the selected tree node's
		/// class, not just to the selected list item. The list item only supplies the key the grid
		/// is reloaded with.
		/// </summary>
		private void toolStripDropDownButtonAllExObj_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			PermissionSetting mode = GetPermissionSettingFromSelectionMade(e.ClickedItem.Tag as string);
			if (listViewExceptionObjects.Items.Count <= 0) return;

			// With nothing selected, the first item is selected so that SelectedItems[0] has a key
			// to read below.
			if (listViewExceptionObjects.SelectedItems.Count <= 0)
				listViewExceptionObjects.Items[0].Selected = true;

			if (dataGridViewExceptions.Rows.Count < 2) return;

			ObjectKey selectedObjectKey = listViewExceptionObjects.SelectedItems[0].Tag as ObjectKey;

			if (selectedObjectKey == null) return;

			TreeNode selectedNode = treeViewExceptions.SelectedNode;
			if (selectedNode == null) return;

			if (selectedNode.Tag == null) return;

			ClientComponentBase selectedComponent = selectedNode.Tag as ClientComponentBase;

			if (selectedComponent == null) return;
			IDictionary<string, IPermissionSpecifier> pSpecList = _privilegeManager.GetExceptionPermissionSpecDictionary(selectedComponent.GetType().ToString());

			if (pSpecList == null) return;

			foreach (IPermissionSpecifier pSpec in pSpecList.Values)
			{
				long longVal = 0;
				// Grant is zeroed before the switch, so an Unknown mode leaves every specifier in
				// the dictionary with Grant 0 and none of the three settings applied.
				pSpec.Grant = 0;

				switch (mode)
				{
					case PermissionSetting.ReadOnlyAccess:
						pSpec.SetReadOnly();
						break;
					case PermissionSetting.NoAccess:
						pSpec.SetNoAccess();
						break;
					case PermissionSetting.FullAccess:
						for (int i = 2; i < pSpec.VerbNames.Count; i++)
						{
							// Verbs whose names contain NewExecutor or NewPartitionExecutor are
							// left out of FullAccess, because OR with (long)0 << i is OR with 0
							// and leaves the bit clear. For example, [NoAccess, ReadOnly,
							// EditExecutor, NewExecutor, X] gives 4 + 16 = 20.
							if (pSpec.VerbNames[i].Contains("NewExecutor") || pSpec.VerbNames[i].Contains("NewPartitionExecutor")) //Exceptional cases
							{
								longVal |= (long)0 << i;
							}
							else
							{
								longVal |= (long)1 << i;
							}

						}
						pSpec.Grant = longVal;
						break;
				}
			}

			LoadGridView(ref dataGridViewExceptions, treeViewExceptions.SelectedNode, selectedObjectKey);
		}

		/// <summary>
		/// For each selected list item, changes only the specifiers whose ExceptionObjectID equals
		/// the first value of the item's key. The grid is reloaded after each item, so it ends up
		/// showing the last selected item.
		/// </summary>
		private void toolStripDropDownButtonSelectedExObj_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			PermissionSetting mode = GetPermissionSettingFromSelectionMade(e.ClickedItem.Tag as string);

			if (listViewExceptionObjects.Items.Count <= 0) return;
			if (listViewExceptionObjects.SelectedItems.Count <= 0) return;

			if (dataGridViewExceptions.Rows.Count < 2) return;

			foreach (ListViewItem listViewItem in listViewExceptionObjects.SelectedItems)
			{
				ObjectKey selectedObjectKey = listViewItem.Tag as ObjectKey;

				// A null anywhere in this chain returns from the whole handler, so items after it
				// are not processed even when earlier ones already were.
				if (selectedObjectKey == null) return;

				TreeNode selectedNode = treeViewExceptions.SelectedNode;
				if (selectedNode == null) return;

				if (selectedNode.Tag == null) return;

				ClientComponentBase selectedComponent = selectedNode.Tag as ClientComponentBase;

				if (selectedComponent == null) return;
				IDictionary<string, IPermissionSpecifier> pSpecList = _privilegeManager.GetExceptionPermissionSpecDictionary(selectedComponent.GetType().ToString());
				if (pSpecList == null) return;

				foreach (IPermissionSpecifier pSpec in pSpecList.Values)
				{
					// The (int) cast unboxes Values[0], so the key's first value must be a boxed
					// int; any other type throws InvalidCastException.
					if (pSpec.ExceptionObjectID == (int)selectedObjectKey.Values[0])
					{
						long longVal = 0;
						// As in the all-objects handler, Grant is zeroed before the switch, so an
						// Unknown mode leaves matching specifiers at 0. FullAccess again skips
						// verbs containing NewExecutor or NewPartitionExecutor.
						pSpec.Grant = 0;
						switch (mode)
						{
							case PermissionSetting.ReadOnlyAccess:
								pSpec.SetReadOnly();
								break;
							case PermissionSetting.NoAccess:
								pSpec.SetNoAccess();
								break;
							case PermissionSetting.FullAccess:
								for (int i = 2; i < pSpec.VerbNames.Count; i++)
								{
									if (pSpec.VerbNames[i].Contains("NewExecutor") || pSpec.VerbNames[i].Contains("NewPartitionExecutor")) //Exceptional cases
									{
										longVal |= (long)0 << i;
									}
									else
									{
										longVal |= (long)1 << i;
									}
								}
								pSpec.Grant = longVal;
								break;
						}
					}
				}

				LoadGridView(ref dataGridViewExceptions, treeViewExceptions.SelectedNode, selectedObjectKey);
			}
		}

		/// <summary>
		/// Unlike SetPermissionAllNodes, only top-level nodes are looked at and their children are
		/// not visited. Each one whose Tag is a ClientComponentBase has Grant reset to 0 and is set
		/// to NoAccess or ReadOnly.
		/// </summary>
		private void SetAllToolNodes(ref TreeView treeView, ref DataGridView dgv, ToolSetting mode)
		{
			foreach (TreeNode node in treeView.Nodes)
			{
				ClientComponentBase controlBase = node.Tag as ClientComponentBase;

				if (controlBase != null)
				{
					IPermissionSpecifier pSpec = _privilegeManager.GetClassPermissionSpecHashItem(controlBase.GetType().ToString());
					pSpec.Grant = 0; //Reset permissions
					switch (mode)
					{
						case ToolSetting.NoAccess:
							pSpec.SetNoAccess();
							break;
						case ToolSetting.ReadOnlyAccess:
							pSpec.SetReadOnly();
							break;
					}
				}
			}
			LoadGridView(ref dgv, treeView.SelectedNode, new ObjectKey(this.GetType(), int.MinValue));
		}

		private void toolStripDropDownButtonAllTools_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			PermissionSetting userSelection = GetPermissionSettingFromSelectionMade(e.ClickedItem.Tag as string);

			// Only NoAccess and ReadOnly map to a ToolSetting. FullAccess, AtLeastReadOnly and
			// Unknown leave the tools unchanged.
			if (userSelection == PermissionSetting.NoAccess)
			{
				SetAllToolNodes(ref treeViewSystemTools, ref dataGridViewSystemTools, ToolSetting.NoAccess);
			}
			else if (userSelection == PermissionSetting.ReadOnlyAccess)
			{
				SetAllToolNodes(ref treeViewSystemTools, ref dataGridViewSystemTools, ToolSetting.ReadOnlyAccess);
			}
		}
		#endregion OtherFunctions
  }
}
