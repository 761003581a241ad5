using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
	/// <summary>
	/// Summary description for SearchPane.
	/// </summary>
  public class SearchPane : System.Windows.Forms.UserControl
  {
    private static TraceSwitch _searchPaneTrace = new TraceSwitch("Search Pane", "Search Pane Trace switch");

    #region Windows Form Designer Fields
    /// <summary>
    /// These keys must match the group Keys set in InitializeComponent.
    /// </summary>
    public const string QuickGroupName = "Quick";
    public const string AdvancedGroupName = "Advanced";
	  private bool _delayedControlUpdate;

    /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;

    #endregion

    #region Constructor
    /// <summary>
		/// The constructor for the SearchPane object
		/// </summary>
		public SearchPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

      // If the right to left setting is true then right align the header
      if (ultraExplorerBar.RightToLeft == RightToLeft.Yes)
      {
        ultraExplorerBar.Groups[SearchPane.QuickGroupName].Settings.AppearancesSmall.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
        ultraExplorerBar.Groups[SearchPane.AdvancedGroupName].Settings.AppearancesSmall.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
      }

      // Delayed refreshes run on a group switch only on the master application server in a
      // multi-server setup. Elsewhere they wait for an explicit UpdateControls call.
      if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
         ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
      {
        ultraExplorerBar.SelectedGroupChanging += new SelectedGroupChangingEventHandler(this.ultraExplorerBar_SelectedGroupChanging);
      }
    }

    private void ultraExplorerBar_SelectedGroupChanging(object sender, CancelableGroupEventArgs e)
    {
      // Runs any pending refresh before the other group is shown.
      UpdateControls();
    }
    
    #endregion

    #region Public methods

    /// <summary>
    /// Access to the EW Explorer Bar control so that the Framework main form can set up the 
    /// renderrer etc
    /// </summary>
    public UltraExplorerBar ExplorerBar
    {
      get
      {
        return ultraExplorerBar;
      }
    }

    /// <summary>
    /// This only marks the panes. The rebuild happens on the next UpdateControls().
    /// </summary>
    public void DelayedUpdateControls()
    {
      _delayedControlUpdate = true;
    }

    /// <summary>
    /// This method opens the search view using the given filter to 
    /// open a certain number of objects.
    /// </summary>
    /// <param name="tabInfo"></param>
    public void Find(TabInfo tabInfo)
    {
      // Empty current filter context
      ContextManager.ActivateContext<IFilterContext>(null);
      // Each group's container holds its search control as its first child.
      if (ultraExplorerBar.SelectedGroup.Key == AdvancedGroupName)
      {
        QuerySearch querySearch = ultraExplorerBar.SelectedGroup.Container.Controls[0] as QuerySearch;
        querySearch.Find(tabInfo);
      }
      else
      {
        QuickFind quickFind = ultraExplorerBar.SelectedGroup.Container.Controls[0] as QuickFind;
        quickFind.Find(tabInfo);
      }
    }

    /// <summary>
    /// This method updates the Quick view / Advanced search contents
    /// </summary>
    /// <param name="newActiveType">A Type object representing the active type to display search controls for.</param>
    public void UpdateControls(Type newActiveType)
    {
      try
      {
        QuickFind quickFind = ultraExplorerBar.Groups[QuickGroupName].Container.Controls[0] as QuickFind;
        // QuickFind skips the rebuild when the type is unchanged. A null type throws here, before
        // the advanced search is touched.
        quickFind.RefreshControls(newActiveType);
        QuerySearch querySearch = ultraExplorerBar.Groups[AdvancedGroupName].Container.Controls[0] as QuerySearch;
        querySearch.RefreshControls(newActiveType);
      }
      catch (ArgumentNullException)
      {
        // After a null type, both panes keep their previous controls.
        if (_searchPaneTrace.TraceError)
        {
          Trace.WriteLine("Could not add the search controls for the current active type of the navigation bar");
        }
      }
    }

    /// <summary>
    /// This method updates the Quick view / Advanced search contents
    /// </summary>
    public void UpdateControls()
    {
      try
      {
        if (_delayedControlUpdate)
        {
          QuickFind quickFind = ultraExplorerBar.Groups[QuickGroupName].Container.Controls[0] as QuickFind;
          quickFind.RefreshControls();
          QuerySearch querySearch = ultraExplorerBar.Groups[AdvancedGroupName].Container.Controls[0] as QuerySearch;
          querySearch.RefreshControls();
          // Cleared only after both panes refresh, so a caught exception leaves the update pending
          // for the next call.
          _delayedControlUpdate = false;
        }
      }
      catch (ArgumentNullException)
      {
        if (_searchPaneTrace.TraceError)
        {
          Trace.WriteLine("Could not add the search controls for the current active type of the navigation bar");
        }
      }
    }

    /// <summary>
    /// This method forces the Quick view / Advanced search contents to
    /// update on next call of UpdateControls() method. 
    /// </summary>
    /// <remarks>Suitable when Arrangements and Fields information are changed
    /// in such a case when Type does not change</remarks>
    public void ForceUpdateControls()
    {
      // Uses the parameterless RefreshControls, which rebuilds for the current type even when the
      // type has not changed.
      _delayedControlUpdate = true;
      UpdateControls();
    }

    #endregion

    #region Overriden methods
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion

    #region Windows Form Designer Methods

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchPane));
      Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
      this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
      this.ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
      ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
      this.ultraExplorerBar.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraExplorerBarContainerControl1
      // 
      resources.ApplyResources(this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
      this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
      // 
      // ultraExplorerBarContainerControl2
      // 
      resources.ApplyResources(this.ultraExplorerBarContainerControl2, "ultraExplorerBarContainerControl2");
      this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
      // 
      // ultraExplorerBar
      // 
      this.ultraExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl1);
      this.ultraExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl2);
      resources.ApplyResources(this.ultraExplorerBar, "ultraExplorerBar");
      ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
      ultraExplorerBarGroup1.Key = "Quick";
      resources.ApplyResources(appearance1, "appearance1");
      ultraExplorerBarGroup1.Settings.AppearancesSmall.HeaderAppearance = appearance1;
      ultraExplorerBarGroup1.Settings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.XPBar;
      ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
      resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
      ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl2;
      ultraExplorerBarGroup2.Key = "Advanced";
      resources.ApplyResources(appearance2, "appearance2");
      ultraExplorerBarGroup2.Settings.AppearancesSmall.HeaderAppearance = appearance2;
      ultraExplorerBarGroup2.Settings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.XPBar;
      ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
      resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
      this.ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
      this.ultraExplorerBar.Name = "ultraExplorerBar";
      this.ultraExplorerBar.ShowDefaultContextMenu = false;
      this.ultraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Listbar;
      // 
      // SearchPane
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.ultraExplorerBar);
      this.Name = "SearchPane";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
      this.ultraExplorerBar.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
