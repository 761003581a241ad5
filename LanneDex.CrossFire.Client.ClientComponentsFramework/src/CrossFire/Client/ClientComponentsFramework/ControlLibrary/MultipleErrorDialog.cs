/*
 * Collects error messages into a tree view while a long operation runs, shows a progress bar, and
 * lets the operator pause the display, print, email or save the list, and close or cancel. Callers
 * add errors in one of three ways: as new top-level nodes, under a caller-chosen integer index
 * kept in each node's Tag so later calls can rewrite that node, or under an existing node. Tooltip
 * text is recorded in a dictionary, and a one-second timer copies it to the ToolTip component and
 * repaints the tree. Pausing wraps the tree in BeginUpdate until ResumeDisplay. A caller typically
 * sets ItemCount, calls Increment per item, and finishes with SetCompleted, which swaps Cancel for
 * OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
	#pragma warning disable SA1649 // File name must match first type name
	public class MultipleErrorDialog : Form
	{
		private bool _enableOKButton;
		/// <summary>
		/// When true, Cancel is moved into OK's column 0 so the two share one cell, leaving column
		/// 3 free for the custom action button.
		/// </summary>
		private bool _overlapCancelAndOKButtons = false;
		private const int _cancelButtonColumn = 3; // Cancel button is in the fourth column (base zero)
		private const int _okButtonColumn = 0; // OK button is in the first column (base zero)
		private bool _enableEmailButton;
		private bool _enablePrintButton;
		private bool _enableCancelButton;
		/// <summary>
		/// Highest index stored in any node Tag so far; FindNode skips its scan for any larger
		/// index, because no node can carry it.
		/// </summary>
		private int _maxIndex = -1;
		/// <summary>
		/// Set only between PauseDisplay and ResumeDisplay, while the tree is inside BeginUpdate;
		/// it stops auto-scrolling in the instance AddError overloads and stops the timer refresh.
		/// </summary>
		private bool _suspended;
		private bool _modified;
		/// <summary>
		/// Pending tooltip text per control; SetToolTip writes here and timerRefresh_Tick applies
		/// it, so only the last text set for a control before a tick is shown.
		/// </summary>
		private Dictionary<Control, string> _tooltips = new Dictionary<Control, string>();
		private string _progressTooltip = string.Empty;
		/// <summary>
		/// A stack with one entry per tree depth: the node collection being printed at that depth
		/// and the next position in it. This lets ph_OnPrintPage stop at a full page and resume on
		/// the next one, for up to 20 levels of nesting.
		/// </summary>
		private TreeNodeCollection[] _printCurrentNode = new TreeNodeCollection[20];
		private int[] _printCurrentNodeIndex = new int[20];
		/// <summary>
		/// Current depth in the print stack; it drops to -1 once every node has been printed.
		/// </summary>
		private int _printLevel;
		private PrintHelper _printHelper = new PrintHelper();
		/// <summary>
		/// Title saved by PauseDisplay, so the title can later be restored without the paused
		/// suffix.
		/// </summary>
		private string _titleText = string.Empty;

		private IContainer components;
		private TreeView treeView1;
		private ProgressBar progressBar1;
		private ContextMenuStrip ErrorContextMenu;
		private ToolStripMenuItem Print;
		private ToolStripMenuItem ExtendedHelp;
		private Button PrintButton;
		private Button EmailButton;
		private Button OK;
		private Button Cancel;
		private ToolTip toolTip1;
		private ContextMenuStrip TreeViewContextMenu;
		private ToolStripMenuItem pauseToolStripMenuItem;
		private ToolStripMenuItem resumeToolStripMenuItem;
		private TableLayoutPanel buttonPanel;
		private Button CustomActionButton;
		private System.Windows.Forms.Timer timerRefresh;

		public MultipleErrorDialog()
		{
			this.InitializeComponent();
			// With Minimum at 1, ProgressValue never goes below 1.
			this.progressBar1.Minimum = 1;
			// Starting at None lets OnClosed tell whether OK or Cancel already chose a result.
			this.DialogResult = DialogResult.None;
			// Used by ProgressValue as a format string, with the window title and the percentage
			// done as arguments.
			this._progressTooltip = Resources.MultipleError_ProgressTooltip;
		}

		[Description("TRUE to display the OK button.")]
		[Category("Misc")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool EnableOKButton
		{
			get
			{
				return this._enableOKButton;
			}

			set
			{
				this._enableOKButton = value;

				this.OK.Enabled = value;

				// In overlap mode OK's visibility follows the flag; otherwise a disabled OK keeps
				// its current visibility.
				if (this.OverLapCancelAndOKButtons)
				{
					this.OK.Visible = this._enableOKButton;
				}

				if (this.OK.Enabled)
				{
					this.OK.Visible = true;
				}

				// Enabling OK also undoes the visual side of a pause: it ends the tree's update
				// batch, restores the window colour and pause menu item, and puts back the saved
				// title.
				if (value == true)
				{
					this.treeView1.EndUpdate();
					this.treeView1.BackColor = Color.FromKnownColor(KnownColor.Window);
					this.resumeToolStripMenuItem.Visible = false;
					this.pauseToolStripMenuItem.Visible = true;
					if (this._titleText.Length != 0)
					{
						this.Text = this._titleText;
					}

					GC.Collect();
				}
			}
		}

		[Description("true to overlap the OK and Cancel buttons")]
		[Category("Misc")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool OverLapCancelAndOKButtons
		{
			get
			{
				return this._overlapCancelAndOKButtons;
			}

			set
			{
				this._overlapCancelAndOKButtons = value;

				// OK leaves the panel and Cancel takes column 0, so only Cancel shows until OK is
				// put back.
				if (this._overlapCancelAndOKButtons)
				{
					this.buttonPanel.Controls.Remove(this.OK);
					this.buttonPanel.Controls.Remove(this.Cancel);
					this.buttonPanel.Controls.Add(this.Cancel, MultipleErrorDialog._okButtonColumn, 0);
				}
				else
				{
					// The custom action button is removed too, and the default layout returns: OK
					// in column 0, Cancel in column 3.
					this.buttonPanel.Controls.Remove(this.OK);
					this.buttonPanel.Controls.Remove(this.Cancel);
					this.buttonPanel.Controls.Remove(this.CustomActionButton);
					this.buttonPanel.Controls.Add(this.OK, MultipleErrorDialog._okButtonColumn, 0);
					this.buttonPanel.Controls.Add(this.Cancel, 3, 0);
				}
			}
		}

		[Description("The string to display in the Cancel button")]
		[Category("Misc")]
		[DefaultValue("")]
		[Bindable(true)]
		[Localizable(true)]
		public string CancelButtonText
		{
			get
			{
				return this.Cancel.Text;
			}

			set
			{
				this.Cancel.Text = value;
			}
		}

		[Description("true to enable display of the email button")]
		[Category("Layout")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool EnableEmailButton
		{
			get
			{
				return this._enableEmailButton;
			}

			set
			{
				this._enableEmailButton = value;
				this.EmailButton.Visible = value;
			}
		}

		[Description("true to enable display of the Print button")]
		[Category("Layout")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool EnablePrintButton
		{
			get
			{
				return this._enablePrintButton;
			}

			set
			{
				this._enablePrintButton = value;
				this.PrintButton.Visible = value;
			}
		}

		[Description("true to enable display of the cancel button")]
		[Category("Layout")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool EnableCancelButton
		{
			get
			{
				return this._enableCancelButton;
			}

			set
			{
				this._enableCancelButton = value;
				this.Cancel.Visible = value;
				// Once Cancel is hidden in overlap mode, OK goes back into column 0 so the shared
				// cell is not left empty.
				if (this.OverLapCancelAndOKButtons && !value)
				{
					this.buttonPanel.Controls.Remove(this.Cancel);
					this.buttonPanel.Controls.Remove(this.OK);
					this.buttonPanel.Controls.Add(this.OK, 0, 0);
				}
			}
		}

		[Description("The string to display in the Custom Action button")]
		[Category("Misc")]
		[DefaultValue("")]
		[Bindable(true)]
		[Localizable(true)]
		public string CustomActionButtonText
		{
			get
			{
				return this.CustomActionButton.Text;
			}

			set
			{
				this.CustomActionButton.Text = value;
			}
		}

		[Description("true to enable display of the Custom Action button")]
		[Category("Layout")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool EnableCustomActionButton
		{
			get
			{
				return this.CustomActionButton.Enabled;
			}

			set
			{
				this.CustomActionButton.Enabled = value;
			}
		}
		
		[Description("true to make the Custom Action button visible")]
		[Category("Layout")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool ShowCustomActionButton
		{
			get
			{
				return this.CustomActionButton.Visible;
			}

			set
			{
				// Showing the button forces overlap mode, which frees column 3 for it; hiding it
				// removes it from the panel but leaves overlap mode on.
				if (value)
				{
					this.OverLapCancelAndOKButtons = true;
					this.buttonPanel.Controls.Add(this.CustomActionButton, 3, 0);
					this.CustomActionButton.Visible = true;
				}
				else
				{
					this.CustomActionButton.Visible = false;
					this.buttonPanel.Controls.Remove(this.CustomActionButton);
				}
			}
		}

		[Description("The current position of the progress bar")]
		[Category("Misc")]
		public int ProgressValue
		{
			get
			{
				return this.progressBar1.Value;
			}

			set
			{
				// Shares the lock on treeView1 with the AddError overloads and the refresh timer.
				lock (this.treeView1)
				{
					// Divisor for the percentage; it stays 1 when Maximum is 0 or below, so the
					// division cannot be by zero.
					int max = 1;
					if (this.progressBar1.Maximum > 0)
					{
						max = this.progressBar1.Maximum;
					}

					// Clamps into the bar's range. With Minimum 1 and Maximum 50, a value of 80
					// becomes 50 and 0 becomes 1; a value of 25 gives 100 * 25 / 50 = 50 percent
					// in the tooltip.
					this.progressBar1.Value = Math.Max(Math.Min(value, this.progressBar1.Maximum), this.progressBar1.Minimum);
					string s = string.Format(CultureInfo.CurrentCulture, this._progressTooltip, this.Text, 100 * this.progressBar1.Value / max);

					this.SetToolTip(this.progressBar1, s);
				}
			}
		}

		public int ItemCount
		{
			get
			{
				return this.progressBar1.Maximum;
			}

			set
			{
				// ProgressValue clamps against this, and VisibleChanged uses it to decide whether
				// the bar is shown.
				this.progressBar1.Maximum = value;
			}
		}

		public void PauseDisplay()
		{
			// The guard keeps BeginUpdate from being called twice and keeps the saved title from
			// being overwritten by one that already has the paused suffix.
			if (this._suspended == false)
			{
				this._suspended = true;
				this.resumeToolStripMenuItem.Visible = true;
				this.pauseToolStripMenuItem.Visible = false;
				this.treeView1.BackColor = Color.LightGoldenrodYellow;
				this.treeView1.BeginUpdate();
				this._titleText = this.Text;
				this.Text = this.Text + Resources.MultiErrorPaused;
			}
		}

		public void ResumeDisplay()
		{
			// Does nothing unless a pause is in effect, so the EndUpdate here always matches an
			// earlier BeginUpdate.
			if (this._suspended == true)
			{
				this._suspended = false;
				this.resumeToolStripMenuItem.Visible = false;
				this.pauseToolStripMenuItem.Visible = true;
				this.treeView1.BackColor = Color.FromKnownColor(KnownColor.Window);
				this.treeView1.EndUpdate();
				this.Text = this._titleText;
			}
		}

		public void SetProgressBarToMarquee()
		{
			this.progressBar1.Style = ProgressBarStyle.Marquee;
		}
		
		public void SetCompleted()
		{
			// Switches back from marquee first, because a marquee bar does not display its value.
			// The value is then set to ItemCount, which shows as 100 percent.
			this.progressBar1.Style = ProgressBarStyle.Blocks;
			this.ProgressValue = this.ItemCount;
			// Cancel is hidden before OK is enabled; in overlap mode this puts OK back into column
			// 0 before it is made visible.
			this.EnableCancelButton = false;
			this.EnableOKButton = true;
		}

		public void Increment()
		{
			// Goes through the ProgressValue setter, so clamping and the tooltip update apply;
			// once Maximum is reached, further calls leave the value there.
			this.ProgressValue++;
		}

		/// <summary>
		/// Adds an error with no sub text to the error list.
		/// </summary>
		public TreeNode AddError(string errorText)
		{
			return AddError(errorText, null);
		}

		/// <summary>
		/// Add a string to the error list
		/// The string is normally a code joined to an error or sumary text separated by a ":" and forms the parent node
		/// </summary>
		/// <param name="errorText">Error text to add</param>
		/// <param name="subErrorText">Sub string of the tree node</param>
		/// <returns>The tree node returned, if null is returned it is an internal error.</returns>
		public TreeNode AddError(string errorText, string subErrorText)
		{
			lock (this.treeView1)
			{
				this.SetToolTip(this.treeView1, errorText);
				// Node text is kept on one line by replacing each CR LF with two spaces; a null
				// error text becomes an empty node.
				TreeNode n = this.treeView1.Nodes.Add((errorText ?? string.Empty).Replace("\r\n", "  "));
				
				if (n != null && !string.IsNullOrEmpty(subErrorText))
				{
					n.Nodes.Add(subErrorText.Replace("\r\n", "  "));
				}

				// The Tag is the node's position among the top-level nodes, so the indexed
				// overloads can later find this node under that number.
				n.Tag = n.Index;
				this._maxIndex = Math.Max(this._maxIndex, n.Index);

				// Scrolls to the new node only when the tree is on screen, not paused, the node is
				// the last one, and it has no child.
				if ((this.treeView1.Visible == true) && (this.treeView1.Created == true) && !this._suspended && (n.Index == (this.treeView1.Nodes.Count - 1)) && string.IsNullOrEmpty(subErrorText))
				{
					n.EnsureVisible();
				}

				return n;
			}
		}

		public void AddError(int index, string errorText, string subErrorText)
		{
			lock (this.treeView1)
			{
				// An existing node with this index has its text replaced; otherwise a new
				// top-level node is tagged with the index. Text is used as given, without the
				// line-break replacement.
				TreeNode n = this.FindNode(index);

				this.SetToolTip(this.treeView1, errorText);

				if (n != null)
				{
					n.Text = errorText;
				}
				else
				{
					n = this.treeView1.Nodes.Add(errorText);
					n.Tag = index;
					this._maxIndex = Math.Max(this._maxIndex, index);
				}

				n.ForeColor = Color.Red;

				// Each call adds the sub text as another child, so repeated calls for the same
				// index pile up children.
				if (n != null && (subErrorText != null) && (subErrorText.Length > 0))
				{
					n.Nodes.Add(subErrorText);
				}

				if ((this.treeView1.Visible == true) && (this.treeView1.Created == true) && !this._suspended && (n.Index == (this.treeView1.Nodes.Count - 1)) && string.IsNullOrEmpty(subErrorText))
				{
					n.EnsureVisible();
				}
			}
		}

		public void AddError(int index, string errorText)
		{
			lock (this.treeView1)
			{
				this.SetToolTip(this.treeView1, errorText);

				TreeNode n = this.FindNode(index);

				if (n != null)
				{
					n.Text = errorText;
				}
				else
				{
					n = this.treeView1.Nodes.Add(errorText);
					n.Tag = index;
					this._maxIndex = Math.Max(this._maxIndex, index);
				}

				if ((this.treeView1.Visible == true) && (this.treeView1.Created == true) && !this._suspended && (n.Index == (this.treeView1.Nodes.Count - 1)))
				{
					n.EnsureVisible();
				}
			}
		}

		public static TreeNode AddError(TreeNode parent, string errorText, string subErrorText)
		{
			// Returns null when there is no parent or the parent is not in a tree.
			if (parent != null && parent.TreeView != null)
			{
				lock (parent.TreeView)
				{
					parent.TreeView.BeginUpdate();
					parent.ForeColor = Color.Red;
					// The parent's tree must sit directly on a MultipleErrorDialog. The tooltip is
					// set on the ToolTip component right away rather than through the pending
					// dictionary, and the parent node, not the new child, turns red.
					if ((parent.TreeView.Parent as MultipleErrorDialog).toolTip1.GetToolTip((parent.TreeView.Parent as MultipleErrorDialog).treeView1) != errorText)
					{
						(parent.TreeView.Parent as MultipleErrorDialog).toolTip1.SetToolTip((parent.TreeView.Parent as MultipleErrorDialog).treeView1, errorText);
					}

					TreeNode parentNode = parent.Nodes.Add(errorText);

					if (parentNode != null && subErrorText != null && subErrorText.Length > 0)
					{
						parentNode.Nodes.Add(subErrorText);
					}

					// Unlike the instance overloads, this scrolls to the new node even while the
					// display is paused.
					if ((parent.TreeView.Visible == true) && (parent.TreeView.Created == true))
					{
						parentNode.EnsureVisible();
					}

					parent.TreeView.EndUpdate();
					return parentNode;
				}
			}

			return null;
		}

		public TreeNode AddExceptionError(TreeNode parent, Exception ex)
		{
			if (ex != null)
			{
				// The outer message becomes the node text and the inner message, if any, the sub
				// text.
				string text = ex.Message;
				string subText = null;

				if (ex.InnerException != null)
				{
					subText = ex.InnerException.Message;
				}

				// For a DataServiceException the fault message replaces the text, and an inner
				// exception's message replaces that. With an inner exception present, text and sub
				// text are therefore the same message.
				if (ex is DataServiceException)
				{
					DataServiceException dse = (DataServiceException)ex;

					if (dse.Fault != null)
					{
						text = dse.Fault.Message;
					}

					if (dse.InnerException != null)
					{
						text = dse.InnerException.Message;
					}
				}

				// With a parent, the error goes under that node; otherwise it becomes a new
				// top-level node tagged with its position.
				if (parent != null)
				{
					return MultipleErrorDialog.AddError(parent, text, subText);
				}
				else
				{
					return AddError(text, subText);
				}
			}

			return null;
		}

		public void AddExceptionError(int index, Exception ex)
		{
			// If no node has this index, n is null and the error becomes a new top-level node
			// tagged with its position, not with this index.
			TreeNode n = this.FindNode(index);
			AddExceptionError(n, ex);
		}

		/// <summary>
		/// Outputs the list of error strings to a text file
		/// </summary>
		/// <param name="file">full path and filename</param>
		public void SaveErrorsToTextFile(string file)
		{
			// The title line comes first, then every node indented by depth. A path that names an
			// existing file has its contents replaced.
			StreamWriter sw = new StreamWriter(file);

			sw.WriteLine(this.treeView1.Parent.Text);

			foreach (TreeNode n in this.treeView1.Nodes)
			{
				this.OutputTreeNode(sw, n, 0);
			}

			sw.Close();
		}

		public void SaveErrorsToTextFile(Stream stream)
		{
			StreamWriter sw = new StreamWriter(stream);

			sw.WriteLine(this.treeView1.Parent.Text);

			foreach (TreeNode n in this.treeView1.Nodes)
			{
				this.OutputTreeNode(sw, n, 0);
			}

			// Closing the writer flushes the text and also closes the stream passed in.
			sw.Close();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// in case the user closes the form we will use cancel
			if (this.DialogResult == DialogResult.None)
			{
				this.DialogResult = DialogResult.Cancel;
			}

			GC.Collect();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private TreeNode FindNode(int index)
		{
			// Only top-level nodes are searched, from the last one back, so if two nodes share a
			// Tag the later one is returned.
			if (index <= this._maxIndex)
			{
				for (int i = this.treeView1.Nodes.Count - 1; i >= 0; i--)
				{
					TreeNode n = this.treeView1.Nodes[i];
					if (n.Tag != null && (int)n.Tag == index)
					{
						return n;
					}
				}
			}

			return null;
		}

		private void OutputTreeNode(StreamWriter sw, TreeNode node, int level)
		{
			StringBuilder sb = new StringBuilder(node.Text);

			// Inserts the three-space string level times; at level 2 a line starts with six
			// spaces. Children follow their parent, depth first.
			sb.Insert(0, "   ", level);

			string s = sb.ToString();

			sw.WriteLine(s);

			foreach (TreeNode n in node.Nodes)
			{
				this.OutputTreeNode(sw, n, level + 1);
			}
		}

		private void MultipleErrorDialog_Load(object sender, EventArgs e)
		{
			this.progressBar1.Minimum = 1;
		}

		private void PrintButton_Click(object sender, EventArgs e)
		{
			if (this.treeView1.Nodes.Count > 0)
			{
				// The print handlers are attached only around the Print call and removed
				// afterwards, so repeated clicks do not add extra handlers.
				this._printHelper.OnPrintPage += this.ph_OnPrintPage;
				this._printHelper.OnBeginPrint += this._printHelper_OnBeginPrint;
				this._printHelper.Title = this.Text;
				this._printHelper.PrintPreview = true;
				this._printHelper.Print();
				this._printCurrentNode.Initialize();
				this._printCurrentNodeIndex.Initialize();
				this._printHelper.OnPrintPage -= this.ph_OnPrintPage;
				this._printHelper.OnBeginPrint -= this._printHelper_OnBeginPrint;
			}
		}

		private void _printHelper_OnBeginPrint(object sender, PrintEventArgs e)
		{
			this._printCurrentNode.Initialize();
			// Every depth starts again at position zero with the top-level nodes, so a preview and
			// a later print each begin at the first node.
			for (int i = 0; i < this._printCurrentNodeIndex.GetLength(0); i++)
			{
				this._printCurrentNodeIndex[i] = 0;
			}

			this._printLevel = 0;
			this._printCurrentNode[0] = this.treeView1.Nodes;
		}

		// Print the error report
		private void ph_OnPrintPage(object sender, PrintPageEventArgs e)
		{
			// HasMorePages also serves as the loop flag; it turns false only once the whole tree
			// has been printed.
			e.HasMorePages = true;
			
			while (!this._printHelper.IsPageFull() && e.HasMorePages)
			{
				// Takes the next node at the current depth and moves that depth's position on; the
				// page stops filling when PrintHelper reports it full.
				TreeNode n = this._printCurrentNode[this._printLevel][this._printCurrentNodeIndex[this._printLevel]];
				this._printCurrentNodeIndex[this._printLevel]++;

				StringBuilder sb = new StringBuilder(n.Text);

				sb.Insert(0, "   ", this._printLevel);

				string s = sb.ToString();

				this._printHelper.DrawString(s);

				// A node with children pushes a new depth, so its children print right after it.
				if (n.Nodes.Count > 0)
				{
					this._printLevel++;
					this._printCurrentNode[this._printLevel] = n.Nodes;
					this._printCurrentNodeIndex[this._printLevel] = 0;
				}
				else
				{
					// After a leaf, pops every depth whose collection is used up. Example with top
					// nodes A (child a1) and B: printing a1 pops to depth 0, which still has B;
					// printing B then pops to -1 and ends the print.
					while (this._printLevel >= 0 && this._printCurrentNode[this._printLevel].Count <= this._printCurrentNodeIndex[this._printLevel])
					{
						this._printLevel--;
					}
				}

				if (this._printLevel < 0)
				{
					e.HasMorePages = false;
					this._printLevel = 0;
				}
			}
		}

		private void OK_Click(object sender, EventArgs e)
		{
			// The result is set before ClosedByOperator is raised, so handlers already see OK.
			this.DialogResult = DialogResult.OK;

			if (this.ClosedByOperator != null)
			{
				this.ClosedByOperator(this, EventArgs.Empty);
			}

			this.Close();
		}

		private void Cancel_Click_1(object sender, EventArgs e)
		{
			// Cancel leaves the form open; it sets the result, marks the title with the stopped
			// format, and disables itself so the event is raised once.
			this.DialogResult = DialogResult.Cancel;
			this.Text = string.Format(CultureInfo.CurrentCulture, Resources.OperationStopped, this.Text);
			this.Cancel.Enabled = false;

			if (this.CanceledByOperator != null)
			{
				this.CanceledByOperator(this, EventArgs.Empty);
			}
		}

		private void EmailButton_Click(object sender, EventArgs e)
		{
			// Renders the same text as the file save; GetBuffer returns the whole buffer, whose
			// unused tail is zero bytes that decode as NUL characters and are cut off below.
			MemoryStream fs = new MemoryStream();
			this.SaveErrorsToTextFile(fs);

			MemoryStream ms = new MemoryStream(fs.GetBuffer());
			StreamReader sr = new StreamReader(ms);
			string body = string.Empty;
			while (!sr.EndOfStream)
			{
				body = body + sr.ReadLine() + "\n";
			}

			if (body.Contains("\0"))
			{
				body = body.Remove(body.IndexOf('\0'));
			}

			try
			{
				// get the configuration
				string smtpServer = string.Empty;
				string to = string.Empty;
				string from = string.Empty;
				// The settings come from the first Email object the server returns; if the server,
				// sender or recipient is missing, a message box appears and nothing is sent.
				using (IDataServiceCollection emailConfiguration = ClientServerConnection.Instance.FindCollection(typeof(Email), null, null) as IDataServiceCollection)
				{
					if (emailConfiguration != null && emailConfiguration.Count > 0)
					{
						Email ecp = emailConfiguration[0] as Email;

						if (ecp != null)
						{
							smtpServer = ecp.SMTPServer;
							from = ecp.Sender;
							to = ecp.Recipient;
						}
					}
				}

				if (
					string.IsNullOrEmpty(smtpServer) 
					|| string.IsNullOrEmpty(to) 
					|| string.IsNullOrEmpty(from))
				{
					MessageBox.Show(Resources.EmailConfigurationAddressInvalid, Resources.GeneralError);
				}
				else
				{
					string subject = string.Format(Resources.MultipleErrorEmailSubject, this.Text, null);
					string message = body;
					EmailUtility.Instance.SendEmail(from, to, subject, message, null);
				}
			}
			catch (FormatException)
			{
			}
			catch (SmtpException es)
			{
				MessageBox.Show(string.Format(Application.CurrentCulture, Resources.EmailError, es.Message), Resources.GeneralError);
			}
			catch (Exception es)
			{
				MessageBox.Show(string.Format(Application.CurrentCulture, Resources.EmailError, es.Message), Resources.GeneralError);
			}
		}

		private void SetToolTip(Control c, string s)
		{
			// Only records the text; the timer applies it to toolTip1.
			this._tooltips[c] = s;
		}

		private void MultipleErrorDialog_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				// The bar hides when its range is below 3. With Minimum 1, a Maximum of 3 gives 2
				// and hides it, while 4 shows it. This is checked only when the form becomes
				// visible, so ItemCount must be set before showing.
				if ((this.progressBar1.Maximum - this.progressBar1.Minimum) < 3)
				{
					this.progressBar1.Visible = false;
				}
				else
				{
					this.progressBar1.Visible = true;
				}
			}
		}

		private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.PauseDisplay();
		}

		private void resumeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ResumeDisplay();
		}

		private void MultipleErrorDialog_MouseLeave(object sender, EventArgs e)
		{
		}

		private void MultipleErrorDialog_MouseEnter(object sender, EventArgs e)
		{
		}

		public event EventHandler ClosedByOperator;

		public event EventHandler CanceledByOperator;

		public event EventHandler CustomAction;

		private void CustomActionButton_Click(object sender, EventArgs e)
		{
			if (this.CustomAction != null)
			{
				this.CustomAction(this, EventArgs.Empty);
			}
		}

		private void timerRefresh_Tick(object sender, EventArgs e)
		{
			// Update UI Components
			if (this._suspended == false && this._modified == true)
			{
				lock (this.treeView1)
				{
					this._modified = false;

					foreach (KeyValuePair<Control, string> kvp in this._tooltips)
					{
						// Applies the pending tooltips, then ends any update batch, repaints and
						// lets queued messages run while the lock is held.
						this.toolTip1.SetToolTip(kvp.Key, kvp.Value);
					}

					this.treeView1.EndUpdate();
					this.treeView1.Refresh();
					System.Windows.Forms.Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// Layout and text come from the form's resources. The button panel starts with OK, Print,
		/// Email and Cancel in columns 0 to 3, the custom action button sits on the form until
		/// ShowCustomActionButton moves it, and the refresh timer ticks once per second from
		/// creation.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MultipleErrorDialog));
			this.ErrorContextMenu = new ContextMenuStrip(this.components);
			this.Print = new ToolStripMenuItem();
			this.ExtendedHelp = new ToolStripMenuItem();
			this.treeView1 = new TreeView();
			this.TreeViewContextMenu = new ContextMenuStrip(this.components);
			this.pauseToolStripMenuItem = new ToolStripMenuItem();
			this.resumeToolStripMenuItem = new ToolStripMenuItem();
			this.progressBar1 = new ProgressBar();
			this.PrintButton = new Button();
			this.EmailButton = new Button();
			this.OK = new Button();
			this.Cancel = new Button();
			this.toolTip1 = new ToolTip(this.components);
			this.buttonPanel = new TableLayoutPanel();
			this.CustomActionButton = new Button();
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.ErrorContextMenu.SuspendLayout();
			this.TreeViewContextMenu.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();

			// ErrorContextMenu
			this.ErrorContextMenu.Items.AddRange(new ToolStripItem[] { this.Print, this.ExtendedHelp });
			this.ErrorContextMenu.Name = "ErrorContextMenu";
			resources.ApplyResources(this.ErrorContextMenu, "ErrorContextMenu");

			// Print
			this.Print.Name = "Print";
			resources.ApplyResources(this.Print, "Print");

			// ExtendedHelp
			this.ExtendedHelp.Name = "ExtendedHelp";
			resources.ApplyResources(this.ExtendedHelp, "ExtendedHelp");

			// treeView1
			resources.ApplyResources(this.treeView1, "treeView1");
			this.treeView1.ContextMenuStrip = this.TreeViewContextMenu;
			this.treeView1.Name = "treeView1";

			// TreeViewContextMenu
			this.TreeViewContextMenu.Items.AddRange(new ToolStripItem[] { this.pauseToolStripMenuItem, this.resumeToolStripMenuItem });
			this.TreeViewContextMenu.Name = "TreeViewContextMenu";
			resources.ApplyResources(this.TreeViewContextMenu, "TreeViewContextMenu");

			// pauseToolStripMenuItem
			this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
			resources.ApplyResources(this.pauseToolStripMenuItem, "pauseToolStripMenuItem");
			this.pauseToolStripMenuItem.Click += new EventHandler(this.pauseToolStripMenuItem_Click);

			// resumeToolStripMenuItem
			this.resumeToolStripMenuItem.Name = "resumeToolStripMenuItem";
			resources.ApplyResources(this.resumeToolStripMenuItem, "resumeToolStripMenuItem");
			this.resumeToolStripMenuItem.Click += new EventHandler(this.resumeToolStripMenuItem_Click);

			// progressBar1
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";

			// PrintButton
			resources.ApplyResources(this.PrintButton, "PrintButton");
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Click += new EventHandler(this.PrintButton_Click);

			// EmailButton
			resources.ApplyResources(this.EmailButton, "EmailButton");
			this.EmailButton.Name = "EmailButton";
			this.EmailButton.Click += new EventHandler(this.EmailButton_Click);

			// OK
			resources.ApplyResources(this.OK, "OK");
			this.OK.Name = "OK";
			this.OK.Click += new EventHandler(this.OK_Click);

			// Cancel
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Name = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new EventHandler(this.Cancel_Click_1);

			// buttonPanel
			resources.ApplyResources(this.buttonPanel, "buttonPanel");
			this.buttonPanel.Controls.Add(this.OK, 0, 0);
			this.buttonPanel.Controls.Add(this.PrintButton, 1, 0);
			this.buttonPanel.Controls.Add(this.EmailButton, 2, 0);
			this.buttonPanel.Controls.Add(this.Cancel, 3, 0);
			this.buttonPanel.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
			this.buttonPanel.Name = "buttonPanel";

			// CustomActionButton
			resources.ApplyResources(this.CustomActionButton, "CustomActionButton");
			this.CustomActionButton.Name = "CustomActionButton";
			this.CustomActionButton.UseVisualStyleBackColor = true;
			this.CustomActionButton.Click += new EventHandler(this.CustomActionButton_Click);

			// timerRefresh
			this.timerRefresh.Enabled = true;
			this.timerRefresh.Interval = 1000;
			this.timerRefresh.Tick += new EventHandler(this.timerRefresh_Tick);

			// MultipleErrorDialog
			this.AutoScaleMode = AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.CustomActionButton);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.treeView1);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.Name = "MultipleErrorDialog";
			this.ShowIcon = false;
			this.Load += new EventHandler(this.MultipleErrorDialog_Load);
			this.MouseEnter += new EventHandler(this.MultipleErrorDialog_MouseEnter);
			this.VisibleChanged += new EventHandler(this.MultipleErrorDialog_VisibleChanged);
			this.MouseLeave += new EventHandler(this.MultipleErrorDialog_MouseLeave);
			this.ErrorContextMenu.ResumeLayout(false);
			this.TreeViewContextMenu.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
	#pragma warning restore SA1649 // File name must match first type name
}
