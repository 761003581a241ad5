/*
 * Edits a random screening object through a WinForms panel that holds a percent box, an enable
 * checkbox and an event selector. BindControl gives the object to a binding source and stores a
 * where clause. Each press of the event selector prepares the selector to list XFEvent objects
 * filtered by that clause and binds its Value to the object's EventKey. The percent box is capped
 * at 100 whenever it changes. The builder interface properties expose the panel's binding source,
 * error provider, help provider and tooltip.
 */
namespace LanneDex.NextGen.Client.ClientComponents  
{
  using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Resources;
  using System.Windows.Forms;
  using LanneDex.CrossFire.Common.Core;
  using LanneDex.CrossFire.Common.DataServiceLayer;
  using LanneDex.CrossFire.Common.Misc;
  using LanneDex.CrossFire.Common.Objects;
  using LanneDex.CrossFire.Common.ObjectDefinitions;
  using LanneDex.CrossFire.Common.Shared;
  using LanneDex.CrossFire.Client.ClientComponents;
  using LanneDex.CrossFire.Client.Core;
  using LanneDex.CrossFire.Client.VideoClientComponents;
  using LanneDex.CrossFire.Common.VideoObjectDefinitions;
  using LanneDex.CrossFire.Common.VideoObjects;
  using LanneDex.NextGen.Common.SecurityObjects;
  using LanneDex.NextGen.Common.SecurityObjectDefinitions;

  public partial class RandomScreeningControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder
  {
    #region Constructors

    public RandomScreeningControl()
    {
      //Required for Windows.Forms Class composition designer support
      InitializeComponent();
      // Hooked after InitializeComponent, which creates selectionScreeningEvent.
      this.selectionScreeningEvent.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(this.selectionScreeningOutput_SelectionPressedHandler);

    }

    #endregion 

    #region IControlBuilder implementation

    public void BindControl(IDataServiceObject dObj, string osWhereClause)
    {
      // bind the data objects
      try
      {
        // Gives the binding source the RandomScreening property schema before the DataObject
        // setter replaces it with the real object.
        this.rsBindingSource.DataSource = typeof(RandomScreening);
        this.DataObject = dObj;
        // The clause is only stored here; the selector receives it on each press in
        // selectionScreeningOutput_SelectionPressedHandler.
        this.eventSelectionWhereClause = osWhereClause;
        // The selector gets the object exactly as passed in, not the IRandomScreening cast that
        // the DataObject getter returns.
        this.selectionScreeningEvent.DataObject = dObj;
      }
      catch(Exception detectorEx)
      {
        // Binding errors are only written to the console, and the panel stays open.
        Console.WriteLine("Binding Error: " + detectorEx.ToString());
      }
    }

    public virtual IDataServiceObject DataObject
    {
      set
      {
        // The getter returns null when the object is not an IRandomScreening, even though the
        // binding source still holds it.
        this.randomScreening = value as IRandomScreening;
        // Replacing the DataSource makes every control bound through rsBindingSource show the new
        // object.
        this.rsBindingSource.DataSource = value;
      }
      get
      {
        return this.randomScreening;
      }
    }

    public string HelpNameSpace
    {
      get
      {
        // The help file path is resolved on every read, while HelpKeyWord returns one fixed topic.
        return Utility.GetHelpNameSpace("help\\MainHelp.chm");
      }
    }

    public string HelpKeyWord
    {
      get
      {
        return "Hardware.chm::/RandomScreening.htm";
      }
    }

    public ErrorProvider ComponentErrorProvider
    {
      get
      {
        return this.rsErrorProvider;
      }
    }

    public BindingSource ComponentBindingSource
    {
      get
      {
        return this.rsBindingSource;
      }
    }

    public HelpProvider ComponentHelpProvider
    {
      get
      {
        return this.rsHelpProvider;
      }
    }

    [CLSCompliant(false)]
    public SelectionControl SelectionScreeningEvent
    {
      get
      {
        return this.selectionScreeningEvent;
      }

      // A control assigned here does not get the press handler, because the constructor attached
      // it only to the control that InitializeComponent created.
      set
      {
        this.selectionScreeningEvent = value;
      }
    }    

    [CLSCompliant(false)]
    public int Percent
    {
      get
      {
        // The cast from decimal truncates toward zero, so a value of 12.7 is read as 12.
        return (int) this.percent.Value;
      }
      set
      {
        // Any int is accepted here; values above 100 are then cut to 100 by percent_ValueChanged.
        this.percent.Value = value;
      }
    }

    [CLSCompliant(false)]
    public LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox EnableRandomScreening
    {
      get
      {
        return this.enableRandomScreening;
      }
      set
      {
        this.enableRandomScreening = value;
      }
    }

    public ToolTip ComponentToolTip
    {
      get
      {
        return this.rsToolTip;
      }
    }

    #endregion

    #region  DataMembers

    private IRandomScreening randomScreening = null;

    #endregion

    public virtual ClientComponentFormBehavior Behavior
    {
      get
      {
        // A new behavior object is built on every read, so changes made to a returned instance are
        // not kept.
        ClientComponentFormBehavior behavior = new ClientComponentFormBehavior() { PartitionEnabled = true, ShowMaintenanceMode = true };
        return behavior;
      }
    }

    protected void LoadData()
    {
    }
       

    private bool selectionScreeningOutput_SelectionPressedHandler()
    {
      try
      {
        // The object type, where clause and data object are set again on every press, so they
        // follow the latest BindControl call.
        this.selectionScreeningEvent.ObjectType = typeof(XFEvent);
        this.selectionScreeningEvent.WhereClause = this.eventSelectionWhereClause;
        // Clears the error left by an earlier failed press before trying again.
        this.selectionScreeningEvent.FormErrorProvider.SetError(this.selectionScreeningEvent, string.Empty);
        this.selectionScreeningEvent.DataObject = this.DataObject;

        // Adding a second "Value" binding to the same control would throw, so the binding to
        // EventKey is created only on the first press.
        if (this.selectionScreeningEvent.DataBindings.Count < 1)
        {
          this.selectionScreeningEvent.DataBindings.Add(new Binding("Value", this.rsBindingSource, "EventKey", true));
        }
        // True reports to the selection control that its setup succeeded.
        return true;
      }
      catch (Exception ex)
      {
        // A failure is shown on the selection control and reported as false instead of being
        // thrown.
        this.selectionScreeningEvent.FormErrorProvider.SetError(this.selectionScreeningEvent, ex.Message);
        return false;
      }
    }

    private void percent_ValueChanged(object sender, EventArgs e)
    {
      // Only the upper bound is enforced here. The designer range runs from int.MinValue to
      // int.MaxValue, so values below zero pass unchanged. Writing 100 raises ValueChanged once
      // more, and that call does nothing because 100 is not above 100.
      if(this.percent.Value > 100)
      {
        this.percent.Value = 100;
      }
    }
    

    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        // The container releases the binding source, tooltip and error provider because they were
        // created with it. The help provider was created without it and is not released here.
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The child controls are created first. BeginInit and SuspendLayout then hold initialization
    /// and layout while properties and resources are applied, and EndInit and ResumeLayout end that
    /// hold in the same order.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RandomScreeningControl));
      this.groupBoxRandomScreening = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
      this.percentLbl = new System.Windows.Forms.Label();
      this.percent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
      this.selectionScreeningEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.labelActivateEvent = new System.Windows.Forms.Label();
      this.enableRandomScreening = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
      this.rsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.rsToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.rsHelpProvider = new System.Windows.Forms.HelpProvider();
      this.rsErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.groupBoxRandomScreening.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.percent)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rsBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rsErrorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBoxRandomScreening
      // 
      this.groupBoxRandomScreening.Controls.Add(this.percentLbl);
      this.groupBoxRandomScreening.Controls.Add(this.percent);
      this.groupBoxRandomScreening.Controls.Add(this.selectionScreeningEvent);
      this.groupBoxRandomScreening.Controls.Add(this.labelActivateEvent);
      this.groupBoxRandomScreening.Controls.Add(this.enableRandomScreening);
      this.groupBoxRandomScreening.ExtValue = 0;
      resources.ApplyResources(this.groupBoxRandomScreening, "groupBoxRandomScreening");
      this.groupBoxRandomScreening.Name = "groupBoxRandomScreening";
      this.groupBoxRandomScreening.TabStop = false;
      // 
      // percentLbl
      // 
      resources.ApplyResources(this.percentLbl, "percentLbl");
      this.percentLbl.Name = "percentLbl";
      // 
      // percent
      // 
      this.percent.ControlChanged = true;
      resources.ApplyResources(this.percent, "percent");
      this.percent.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.percent.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
      this.percent.Name = "percent";
      this.rsHelpProvider.SetShowHelp(this.percent, ((bool)(resources.GetObject("percent.ShowHelp"))));
      this.rsToolTip.SetToolTip(this.percent, resources.GetString("percent.ToolTip"));
      this.percent.ValueChanged += new System.EventHandler(this.percent_ValueChanged);
      // 
      // selectionScreeningEvent
      // 
      this.selectionScreeningEvent.ClientComp = null;
      this.selectionScreeningEvent.DisableNewOption = false;
      this.selectionScreeningEvent.EnableGroupToolbar = true;
      this.selectionScreeningEvent.GlobalOnlyOverride = false;
      this.selectionScreeningEvent.GroupsEnabled = false;
      this.selectionScreeningEvent.GroupWhereClause = null;
      this.selectionScreeningEvent.Info = null;
      resources.ApplyResources(this.selectionScreeningEvent, "selectionScreeningEvent");
      this.selectionScreeningEvent.Name = "selectionScreeningEvent";
      this.selectionScreeningEvent.ObjectCountThreshold = 2500;
      this.selectionScreeningEvent.ObjectsEnabled = true;
      this.selectionScreeningEvent.ReadOnly = false;
      this.selectionScreeningEvent.SelectionColumns = null;
      this.selectionScreeningEvent.StaticDisplayList = null;
      this.rsToolTip.SetToolTip(this.selectionScreeningEvent, resources.GetString("selectionScreeningEvent.ToolTip"));
      this.selectionScreeningEvent.ValidPropertyList = new string[0];
      // 
      // labelActivateEvent
      // 
      resources.ApplyResources(this.labelActivateEvent, "labelActivateEvent");
      this.labelActivateEvent.Name = "labelActivateEvent";
      // 
      // enableRandomScreening
      // 
      resources.ApplyResources(this.enableRandomScreening, "enableRandomScreening");
      this.enableRandomScreening.Name = "enableRandomScreening";
      this.enableRandomScreening.ReadOnlyProperty = false;
      this.rsToolTip.SetToolTip(this.enableRandomScreening, resources.GetString("enableRandomScreening.ToolTip"));
      // 
      // rsErrorProvider
      // 
      this.rsErrorProvider.ContainerControl = this;
      // 
      // RandomScreeningControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBoxRandomScreening);
      this.Name = "RandomScreeningControl";
      this.groupBoxRandomScreening.ResumeLayout(false);
      this.groupBoxRandomScreening.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.percent)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rsBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rsErrorProvider)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
