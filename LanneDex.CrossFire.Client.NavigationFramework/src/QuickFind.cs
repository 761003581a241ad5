using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
	/// <summary>
	/// Summary description for QuickFind.
	/// </summary>
	public class QuickFind : System.Windows.Forms.UserControl
	{
	  private static TraceSwitch _quickFindTrace = new TraceSwitch("Quick Find", "Quick Find Trace switch");
    /// <summary>
    /// Caches the custom quick-search type per record type so later lookups skip the component
    /// search. A cached value can be null when the attribute names no custom type.
    /// </summary>
    private static Dictionary<Type, Type> _customQSTypes = new Dictionary<Type, Type>();
	  private NavigationBar _navigationBar;
    private Type _activeType;

    #region Empty control factory methods

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

    #region Public methods

		/// <summary>
		/// The QuickFind constructor
		/// </summary>
		public QuickFind()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

	  /// <summary>
	  /// The QuickSearch parameterised constructor
	  /// </summary>
	  /// <param name="navigationBar">The navigation bar where the quick search is displayed</param>
    public QuickFind(NavigationBar navigationBar)
      : this()
	  {
	    _navigationBar = navigationBar;
	  }

    /// <summary>
    /// Rebuilds the panel only when the type changes or ForceControlRefresh is set. A null type
    /// throws ArgumentNullException, which SearchPane catches.
    /// </summary>
    public void RefreshControls(Type type)
    {
      if (type == null)
      {
        throw new ArgumentNullException("type");
      }

      if (!ForceControlRefresh && type == _activeType && _activeType != null) return;

      _activeType = type;
      
      RefreshControls();

      // The flag is cleared only after a rebuild completes, so if RefreshControls throws, the next
      // call rebuilds again.
      ForceControlRefresh = false;
    }

    /// <summary>
    /// Rebuilds the search inputs for the current type. Before any type has been set, this does
    /// nothing.
    /// </summary>
    public void RefreshControls()
    {
      if (_activeType == null) return;
      try
      {
        tableLayoutPanel.Controls.Clear();
        tableLayoutPanel.SuspendLayout();

        // A custom search panel replaces the metadata-driven rows. If it cannot be created as a
        // Control, the default rows are built instead.
        Type customQSType = QuickFind.GetCustomQSTypeFor(_activeType);
        if (null != customQSType)
        {
          //create instance of custom quick search
          Type quickFindType = TypeManager.Instance[customQSType.FullName];
          if (quickFindType != null)
          {
            // With no arguments, CreateInstance calls the public parameterless constructor.
            ICustomQuickSearch customQSObject = quickFindType.InvokeMember(null,
              BindingFlags.DeclaredOnly |
              BindingFlags.Public | BindingFlags.Instance | BindingFlags.CreateInstance, null,
              null, null, CultureInfo.InvariantCulture) as ICustomQuickSearch;

            // IsInstanceOfType is false for null, so a failed cast also falls through to the
            // default rows.
            if (typeof(Control).IsInstanceOfType(customQSObject))
            {
              customQSObject.BindKeyUp(new KeyEventHandler(this.control_KeyUp));
              tableLayoutPanel.ColumnCount = 1;
              Control customQSControl = (Control)customQSObject;
              customQSControl.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
              // The custom panel must stay the only child, at index 0, because Find looks there
              // for it.
              tableLayoutPanel.Controls.Add(customQSControl, -1, -1);
              
              // The finally block still resumes layout on this early return.
              return;
            }
          }
        
          //should never get here unless there was an error instantiating the 
          //CustomQS object. One could throw an exception but it will break the UI
          //not throwing could lead to an undetected error
          if (_quickFindTrace.TraceError)
          {          
            Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "The custom control {0} failed to load", customQSType.ToString()));            
          }
        }

        //No custom QS so build UI for the default QS  
        tableLayoutPanel.ColumnCount = 2;
        // Non-public properties are included. Only those carrying UserInterfaceProperty get a row.
        PropertyInfo[] objectProperties = _activeType.GetProperties(
          BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

        int row = 0;

        // Sort all the columns alphabetically
        SortedList sortedObjectProperties = new SortedList(new AlphabeticalComparer());
        foreach (PropertyInfo propertyInfo in objectProperties)
        {
          //find the attribute
          Attribute[] attributes = propertyInfo.GetCustomAttributes(typeof(UserInterfaceProperty), true) as Attribute[];
          // If no UserInterfaceAttribute there is no meta-data so skip this property
          if (attributes == null || attributes.Length == 0) continue;

          // Property names are the keys, so rows appear in name order under the current culture's
          // comparison, e.g. "Address", "name", "Zone".
          sortedObjectProperties.Add(propertyInfo.Name, propertyInfo);
        }

        foreach (PropertyInfo propertyInfo in sortedObjectProperties.Values)
        {          
          //find the attribute
          Attribute[] attributes = propertyInfo.GetCustomAttributes(typeof(UserInterfaceProperty), true) as Attribute[];
          // Never null here, because only properties that carry the attribute were added to the
          // list.
          UserInterfaceProperty userInterfaceInfo = attributes[0] as UserInterfaceProperty;
          
          //skip those properties which we cannot build control for          
          if (!userInterfaceInfo.QuickSearch) continue;
          if (userInterfaceInfo.ControlType.Length == 0) continue;

          //create instance of control
          try
          {
            // Control types are resolved by name. An unresolved name skips only this row.
            Type controlType = TypeManager.Instance[userInterfaceInfo.ControlType];
            if (controlType == null)
            {
              // Commenting as some legitimate types could not be loaded and we expect that client will handle all exceptions
              //error trace is only used for debugging purpose
              if (_quickFindTrace.TraceError)
              {
                Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "The {0} type is not loaded", userInterfaceInfo.ControlType.ToString()));
              }
              continue;
            }
            // Exceptions thrown inside the constructor arrive wrapped in TargetInvocationException
            // and are caught below.
            Control control = controlType.InvokeMember(null,
                                                         BindingFlags.DeclaredOnly |
                                                         BindingFlags.Public | BindingFlags.Instance | BindingFlags.CreateInstance, null,
                                                         null, null, CultureInfo.InvariantCulture) as Control;
            // The row is tied to its property through Name and, below, Tag.
            control.Name = propertyInfo.Name;
            ICrossfireUserControl crossfireControl = control as ICrossfireUserControl;

            //install binding
            if (crossfireControl != null)
            {
              control.KeyUp += new KeyEventHandler(this.control_KeyUp);
              BindingSource source = new BindingSource();
              // This is an exact type match, so subclasses of ComboBox take the other branch.
              if (control.GetType().Equals(typeof(ControlLibrary.ComboBox)))
              {
                //In case of ControlModel.SELECTIONBOX the data source has to be defined by the control so create the 
                //object and set it as datasource
                IDataServiceObject dsObject = ClientServerConnection.Instance.CreateObject(_activeType) as IDataServiceObject;

                // Without a server object the whole rebuild stops. Rows already added stay, and
                // later properties get no row.
                if (dsObject == null)
                {
                  return;
                }

                source.DataSource = dsObject;
              }
              else
              {
                // Binds against the type itself, without an instance.
                source.DataSource = _activeType;
              }
              Binding binding = new Binding(userInterfaceInfo.ControlBindingProperty, source, propertyInfo.Name, true);
              control.DataBindings.Add(binding);
              if (crossfireControl is ControlLibrary.ComboBox)
              {
                ControlLibrary.ComboBox comboBoxControl = crossfireControl as ControlLibrary.ComboBox;
                if (comboBoxControl != null) comboBoxControl.UseFilter = true;
              }
              // Called only after the binding and the filter setting are in place.
              crossfireControl.Initialized();

              ControlLibrary.ComboBox comboBox = crossfireControl as ControlLibrary.ComboBox;
              ControlLibrary.CheckBox checkBox = crossfireControl as ControlLibrary.CheckBox;
              ControlLibrary.TextBox textBox = crossfireControl as ControlLibrary.TextBox;

              ControlLibrary.TrackBar trackBar = crossfireControl as ControlLibrary.TrackBar;

              if (comboBox != null)
              {
                //changed checkbox to combobox with tri-state

                comboBox.SelectedIndex = comboBox.Items.Add(String.Empty);
                // Selecting the blank item must not count as a user change. Find treats the last
                // item, this blank, as "no filter".
                comboBox.ControlChanged = false;
              }
              else if (checkBox != null)
              {
                checkBox.ThreeState = true;
                // Indeterminate means "not filtered". "Template" starts Unchecked, so by default
                // Find adds the criterion Template = false.
                checkBox.CheckState = propertyInfo.Name == "Template" ? CheckState.Unchecked : CheckState.Indeterminate;
              }
              else if (textBox != null)
              {
                textBox.Text = string.Empty;
              }

              else if (trackBar != null)
              {
                object[] rangeValidations = propertyInfo.GetCustomAttributes(typeof(ControlIntegerRangeValidationAttribute), true);
                foreach (ControlIntegerRangeValidationAttribute rangeValidation in rangeValidations)
                {
                  trackBar.Minimum = (int)rangeValidation.Minimum;
                  trackBar.Maximum = (int)rangeValidation.Maximum;
                  // The bar starts at its minimum. If several range attributes are present, the
                  // last one wins.
                  trackBar.Value = (int)rangeValidation.Minimum;
                }
              }              
            }

            Label label = new Label();
            label.AutoSize = true;
            label.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            label.Text = CoreUtilities.GetTranslatedStringFromResourceId(propertyInfo.DeclaringType, propertyInfo.Name) + ":";
            // Label in column 0 and input in column 1 of the same row. The row counter advances
            // only when a row was added, so skipped properties leave no gaps.
            tableLayoutPanel.Controls.Add(label, 0, row);
            // Moving focus between search inputs does not run validation.
            control.CausesValidation = false;
            // Find uses Tag both to tell inputs apart from labels and to get the property to
            // query.
            control.Tag = propertyInfo;
            control.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            tableLayoutPanel.Controls.Add(control, 1, row);
            ++row;
          }
          catch (ArgumentException oException)
          {
            // Failures are traced only at verbose level, and the property is simply left out.
            if (_quickFindTrace.TraceVerbose)
            {
              Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "Could not create a control for {0}, {1}",
                                            propertyInfo.Name, oException.Message));
            }
          }
          catch (TargetInvocationException dsoException)
          {
            if (_quickFindTrace.TraceVerbose)
            {
              Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "Could not create a control for {0}, {1}",
                                            propertyInfo.Name, dsoException.Message));
            }
          }
        }
      }
      finally
      {
        // Runs on every exit path, including the early returns above.
        tableLayoutPanel.ResumeLayout(true);
      }
    }

	  /// <summary>
    /// This property forces the controls to refresh on next update.
	  /// </summary>
    public bool ForceControlRefresh { get; set; }
	  
    /// <summary>
		/// This method opens the search view using the given filter to 
    /// open a certain number of objects.
		/// </summary>
		/// <param name="tabInfo"></param>
		public void Find(TabInfo tabInfo)
		{
      bool queryFilterObtained = false;
			// Criteria are added to this expression, which is raised as the find.
			QueryExpression queryExpression = new QueryExpression(_navigationBar.ActiveType, null);
      ICustomQuickSearch customQuickFind = null;

      //this block is added for Quick find, checks the existence of 'Quick find Query' for the selected type,if found prompts the user to edit the query parameters.
      ObjectKey queryKey = null;
      // When the type's default view exists, its DataQualifier names a stored query whose
      // parameters the user is asked to fill in.
      DynamicView dynamicView = DynamicView.GetDefaultDynamicView(_activeType.ToString(), _activeType.FullName, true);
      if (dynamicView != null)
      {
          queryKey = new ObjectKey(typeof(Query), dynamicView.DataQualifier);
      }
      IQuery quickFindQuery = ClientServerConnection.Instance.FindObject(queryKey) as IQuery; 
      if (quickFindQuery != null)
      {
        // Returning false aborts the find, and no Find event is raised.
        if (!LanneDex.CrossFire.Client.ClientComponents.Query.QueryParametersForm.DefineQueryParameters(null, null, //DefineQueryParameters() will replace the parameters of quickFindQuery with user defined one
          quickFindQuery, false, out quickFindQuery)) return;
        
        QueryExpression tempExpression = quickFindQuery.QueryExpression;        
        //if user has not pressed CANCEL button append quick find query parameters
        if (tempExpression.Criteria.Length != 0)
          queryExpression.AppendCriteria(tempExpression.Criteria, true);
        
        // Keeps the stored-query criteria from being discarded by the reset below.
        queryFilterObtained = true;
      }


      if (tableLayoutPanel.Controls.Count > 0)
      {
        // In the default layout, index 0 is a Label, so this yields null.
        customQuickFind = tableLayoutPanel.Controls[0] as ICustomQuickSearch;
      }

      if (customQuickFind != null)
      {
        QueryExpression query = customQuickFind.GetQueryExpression();
        // Custom criteria are added after any stored-query criteria.
        queryExpression.AppendCriteria(query.Criteria, true);
      }
      else
      {
        if (!queryFilterObtained)
        queryExpression = new QueryExpression(_navigationBar.ActiveType, null);
      foreach (Control control in tableLayoutPanel.Controls)
      {
        //empty row occupies space so handle this
        //updated the condition below with 'control.Tag != null' 
        //because in case of TrackBar 'Text' member is not implemented
        if (control.GetType() != typeof(Label) &&  control.Tag != null)  
        {
          //Added the following condition for textbox,because for bools always Textbox.Text.Length returns 0.
          if (!(control is TextBox) || !String.IsNullOrEmpty(control.Text))
          {
            CheckBox checkBox = control as CheckBox;

            ComboBox comboBox = control as ComboBox;
            TrackBar trackBar = control as TrackBar;
            DateTimePicker dateTimePicker = control as DateTimePicker;
            ControlLibrary.SelectionControl sCtrl = control as ControlLibrary.SelectionControl;

            if (checkBox == null || checkBox.CheckState != CheckState.Indeterminate) 
            {
              //changed to combobox from checkbox with tri-state
              //for combobox we need to reset the last item with empty string (for date searching)
              if (comboBox == null || comboBox.SelectedIndex != comboBox.Items.Count - 1)
              {
                ICrossfireUserControl iucc = control as ICrossfireUserControl;

                // A crossfire track bar counts only after the user has moved it. All other
                // controls always pass this check.
                if (iucc == null || iucc.IsChanged || trackBar == null)
                {
                  PropertyInfo pi = control.Tag as PropertyInfo;
                  object value = null;
                  QueryOperator qOperator = QueryOperator.Equals;
                  // SelectionControl is tested before ComboBox so that its Value is used instead
                  // of the index mapping.
                  if (checkBox != null)
                  {
                    value = checkBox.Checked;
                  }
                  else if (dateTimePicker != null)
                  {
                    value = dateTimePicker.Value;
                  }
                  //for fml combobox ctrl can't get value so using SelectionControl
                  else if (sCtrl != null)
                  {
                    value = sCtrl.Value;
                  }
                  else if (comboBox != null)
                  {
                    if (comboBox.SelectedIndex != -1)
                    {
                      if (comboBox.SelectedItem is EnumerationItemAttribute)
                      {
                        value = ((EnumerationItemAttribute)comboBox.SelectedItem).EnumValue;
                      }
                      else
                      {
                        // The index must line up with Enum.GetValues order. For example, index 1
                        // yields the second enum value.
                        value = Enum.GetValues(pi.PropertyType).GetValue(comboBox.SelectedIndex);
                      }
                    }
                  }
                  else if (trackBar != null)
                  {
                    // int.MinValue is treated as "no value".
                    if (trackBar.Value != int.MinValue)
                    {
                      value = trackBar.Value;
                    }
                  }
                  else 
                  {
                    bool exit = false;
                    // Integer and decimal properties are parsed as Int32 with Equals. "12" gives
                    // Equals 12, while "2.5" or "abc" fail to parse and add nothing.
                    if (pi.PropertyType == typeof(Int32) || pi.PropertyType == typeof(decimal))
                    {
                      try
                      {
                        value = Int32.Parse(control.Text);
                        exit = true;
                      }
                      catch
                      {
                        exit = true;
                      }
                    }
                    if (exit == false)    //if not an int
                    {
                      value = control.Text;
                      // Other text properties use Like with the raw text.
                      qOperator = QueryOperator.Contains;
                    }
                  }

                  // A null value adds no criterion.
                  if (value != null)
                  {
                    CriteriaExpression condition = new CriteriaExpression(CriteriaOperator.And, _navigationBar.ActiveType, pi.Name, qOperator, value);
                    // Every criterion is AND-ed and marked required.
                    condition.Required = true;
                    queryExpression.AppendCriteria(condition, false);
                  }
                }
              }
            }
          }
        }
      }
      }
      FindEventArgs findArgs = new FindEventArgs(queryExpression);
			findArgs.TabInfo = tabInfo;
      //Raise the find event, this is caught by the view pane
      _navigationBar.RaiseFind(findArgs);
		}

    #endregion

    #region Private methods
    
    private void control_KeyUp(object sender, KeyEventArgs e)
    {
      // Pressing Enter in any bound input runs the find on the main tab.
      if (e.KeyCode == Keys.Return)
      {
        this.Find(TabInfo.NewTab);
      }
    }

    /// <summary>
    /// This method gets the custom quick search type supplied by
    /// type's ClientComponent
    /// </summary>
    /// <param name="dsoType">The type for which client component
    /// is located</param>
    /// <returns>null if not found otherwise type of the 
    /// custom quick search object</returns>
    private static Type GetCustomQSTypeFor(Type dsoType)
    { 
      //MachinePane taking too much memory, used dictionary to cache
      //custom quick search types, DSO type is key and custom 
      //quick search type is the value
      if (_customQSTypes.ContainsKey(dsoType))
      {
        // Reads happen outside the lock, which covers only the add.
        return _customQSTypes[dsoType];
      }
      
      //since instance of component class is needed create one
      IClientComponent component =
        ClientComponentsManager.GetComponent(dsoType);

      //try to find the custom qs from component attributes
      ClientComponentAttribute ccAttribute =
        (ClientComponentAttribute)Attribute.GetCustomAttribute(
        component.GetType(), typeof(ClientComponentAttribute), true);

      // When the component has no attribute, nothing is cached, so the lookup repeats on every
      // call.
      if (null == ccAttribute)
      {
        return null;
      }
      Type customQSType = ccAttribute.CustomQuickSearchType;
      lock (_customQSTypes)
      {
        if (!_customQSTypes.ContainsKey(dsoType))
          _customQSTypes.Add(dsoType, customQSType);
      }
      return _customQSTypes[dsoType];
      
    }

    #endregion

    #region Designer Generated Source 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickFind));
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.SuspendLayout();
      // 
      // tableLayoutPanel
      // 
      resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      // 
      // QuickFind
      // 
      this.Controls.Add(this.tableLayoutPanel);
      this.Name = "QuickFind";
      resources.ApplyResources(this, "$this");
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

    #endregion

  }

  #region AlpahbeticalComparer class
  internal class AlphabeticalComparer : System.Collections.IComparer
  {
    public int Compare(Object strA, Object strB)
    {
      string stringA = strA.ToString();
      string stringB = strB.ToString();
      // The comparison uses the current culture, not an ordinal one.
      return string.Compare(stringA, stringB);
    }
  }

  #endregion
}
