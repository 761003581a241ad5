using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Globalization;

using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
   /// <summary>
   /// This is a base class for databound UI's
   /// </summary>
   [ToolboxBitmap(typeof(System.Windows.Forms.ListBox))]
   public sealed class ListBox : System.Windows.Forms.ListBox, ICrossfireUserControl
   {
      #region variables

      private bool _liveData;
      private bool _controlChanged;
      private ToolTip _formToolTip;
      private HelpProvider _formHelpProvider;
      private Type _propertyType;
      private IDataServiceObject _dataObject;
      private bool _enableCancel;
      private ErrorProvider _formErrorProvider;
      private string _outOfRangeErrorText = Resources.ControlInvalidRange;
      private string _invalidValueText = "";
      private object _validityAttribute;
      private string _tag;

      #endregion

      #region construction

      /// <summary>
      /// Constructor for the base ListBox
      /// </summary>
      public ListBox()
      {
          InitializeComponent();
          this.Disposed += new EventHandler(ListBox_Disposed);
      }

      #endregion

      #region properties

      /// <summary>
      /// Indicates if the control should have live data (true change event is generated 
      /// and the control updates accordingly)
      /// </summary>
      [Description("true to enable detection of object changed events"),
      Category("Misc"),
      Bindable(true),
      DefaultValue(false)]
      public bool LiveData
      {
         get
         {
            return _liveData;
         }
         set
         {
            _liveData = value;
         }
      }

      /// <summary>
      /// Indicates if the control has changed
      /// </summary>
      [Description("true if the control has changed content"),
      Category("Misc"),
      Bindable(true),
      DefaultValue(false),
      Browsable(false)]
      public bool ControlChanged
      {
         get
         {
            return _controlChanged;
         }
         set
         {
            _controlChanged = value;
         }
      }

      /// <summary>
      /// This returns the tool tip handle from the parent form
      /// </summary>
      [Description("This is the tool tip object for the parent form"),
      Category("Misc"),
      Browsable(false),
      Bindable(true),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public ToolTip FormToolTip
      {
         get
         {
            return _formToolTip;
         }
         set
         {
            _formToolTip = value;
         }
      }

      /// <summary>
      /// This is the help provider which is on the parent form of the control
      /// </summary>
      [Description("This is the help provider used to display help"),
      Category("Misc"),
      Browsable(false),
      Bindable(true),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public HelpProvider FormHelpProvider
      {
         get
         {
            return _formHelpProvider;
         }
         set
         {
            _formHelpProvider = value;
         }
      }

      /// <summary>
      /// This returns the data object the control is bound to (discovered at parsetime)
      /// </summary>
      [Description("This is the object which is bound to the control and will be used to save"),
      Category("Misc"),
      Browsable(false),
      Bindable(true),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public IDataServiceObject DataObject
      {
         get
         {
            return _dataObject;
         }
         set
         {
            _dataObject = value;

            //disable caching of object values in bindings
            if (_dataObject != null)
            {
               if (DataBindings.Count > 0)
               {
                  // Never stops the binding from writing the data source value into the control,
                  // so the selection changes only through this control's own code, such as the
                  // live data update below.
                  DataBindings[0].ControlUpdateMode = ControlUpdateMode.Never;
               }

               // LiveData must already be true when DataObject is assigned. LookupAttributes
               // assigns it during Initialized, so setting LiveData after that registers nothing.
               // Notifications are limited to the first binding's field, or not limited when there
               // is no binding.
               if (_liveData)
               {
                  ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _dataObject.ObjectKey,
                   new System.EventHandler(_dataObject_ObjectChanged), NotificationReturn.Delegate,
                   (DataBindings != null && DataBindings.Count > 0 ? new string[] { DataBindings[0].BindingMemberInfo.BindingField } : null));
               }
            }
         }
      }

      /// <summary>
      /// This property controls the text in the errorprovider in the event of validation
      /// returning false
      /// </summary>
      [Description("This is the string which will be displayed in the error provider in the case of an out of range error"),
      Category("Focus"),
      DefaultValue(""),
      Localizable(true)]
      public string OutOfRangeErrorText
      {
         get
         {
            return _outOfRangeErrorText;
         }
         set
         {
            // Null or empty input is ignored, so the designer default of "" keeps the resource
            // text.
            if (value != null && value.Length > 0)
            {
               _outOfRangeErrorText = value;
            }
         }
      }

      /// <summary>
      /// This is the text which should be placed in the errorprovider when the 
      /// textbox content is judged invalid
      /// </summary>
      [Description("The text to place in the errorprovider in the case of invalid input"),
      Category("Focus"),
      DefaultValue(""),
      Localizable(true)]
      public string InvalidValueText
      {
         get
         {
            return _invalidValueText;
         }
         set
         {
            // Null or empty input is ignored, and Initialized then falls back to the resource
            // text.
            if (value != null && value.Length > 0)
            {
               _invalidValueText = value;
            }
         }
      }
      /// <summary>
      /// This enables the control to work with "Cancel" as a means to navigate away
      /// It can be useful if you do not want the list box content to invalidate the 
      /// dataset the rest of the forms is using
      /// </summary>
      [Description("Set to true to enable validation to toggle the cancel property."),
      Category("Focus"),
      Bindable(true),
      DefaultValue(false)]
      public bool EnableCancel
      {
         get
         {
            return _enableCancel;
         }
         set
         {
            _enableCancel = value;
         }
      }
      /// <summary>
      /// This is the help provider to use for input validation feedback
      /// </summary>
      [Browsable(false),
      Bindable(true),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public ErrorProvider FormErrorProvider
      {
         get
         {
            return _formErrorProvider;
         }
         set
         {
            _formErrorProvider = value;
         }
      }

      #endregion

      #region ICrossfireUserControl Members

      /// <summary>
      /// This method should save the values which have been edited in a control
      /// </summary>
      bool ICrossfireUserControl.Saving()
      {
         return Saving();
      }

      /// <summary>
      /// This method should save the values which have been edited in a control
      /// </summary>
      public bool Saving()
      {
         //Check if we have anything to save
         if (Enabled && DataObject != null && _tag != null && _tag.Length > 0 && _controlChanged)
         {
            try
            {
               //save the property
               if (_propertyType != null)
               {
                  // Text is parsed as a name or number of the enum. Anything else throws and ends
                  // up in the catch below.
                  DataObject.Property[_tag] = Enum.Parse(_propertyType, Text);
               }
               else if (DataBindings.Count == 0)
               {
                  DataObject.Property[_tag] = Text;
               }
            }
            catch (Exception ex)
            {
               // With an error provider the failure is shown on the control and Saving returns
               // false with the change kept. Without one the exception reaches the caller.
               if (_formErrorProvider != null)
               {
                  _formErrorProvider.SetError(this, ex.Message);
                  return false;
               }
               else
               {
                  throw ex;
               }
            }
         }
         // The flag is cleared even when nothing was saved, so IsChanged reads false after any
         // Saving call that does not fail.
         _controlChanged = false;

         //we ignore the unbind result, contols are not editable in this way
         return true;
      }

      /// <summary>
      /// Signals that the control has finished initializing
      /// The data object must be available when this method is called
      /// For controls not containing data this method is redundant, but can still be called without
      /// any effect.
      /// </summary>
      void ICrossfireUserControl.Initialized()
      {
         Initialized();
      }

      /// <summary>
      /// Signals that the control has finished initializing
      /// The data object must be available when this method is called
      /// For controls not containing data this method is redundant, but can still be called without
      /// any effect.
      /// </summary>
      public void Initialized()
      {
         //Find some information we might need later
         LookupAttributes();

         //Reset the error provider
         if (_formErrorProvider != null)
         {
            _formErrorProvider.SetError(this, "");
         }

         //Add a handler to reset changed
         SelectedIndexChanged += new EventHandler(ListBox_SelectedIndexChanged);

         // Cleared last, so the control always starts out unchanged after initialization.
         _controlChanged = false;
      }

      /// <summary>
      /// This method signals the control to cancel
      /// Any editing actions should be canceled and controls should
      /// be reset to the original values.
      /// </summary>
      void ICrossfireUserControl.Cancel()
      {
         Cancel();
      }

      /// <summary>
      /// This method signals the control to cancel
      /// Any editing actions should be canceled and controls should
      /// be reset to the original values.
      /// </summary>
      public void Cancel()
      {
         // This stays off for good. Later out of range values show the error but no longer cancel
         // Validating, so focus can leave the control.
         _enableCancel = false;

         if (_formErrorProvider != null)
         {
            _formErrorProvider.SetError(this, string.Empty);

         }
      }

      /// <summary>
      /// returns true if the control has changed content
      /// </summary>
      [Browsable(false)]
      bool ICrossfireUserControl.IsChanged
      {
         get
         {
            return ControlChanged;
         }
      }

      /// <summary>
      /// This method resets the object to the last saved values
      /// </summary>
      void ICrossfireUserControl.Reset()
      {
         Reset();
      }
      /// <summary>
      /// This method resets the object to the last saved values
      /// </summary>
      public void Reset()
      {
         // Reset only reruns the initialization. It clears the error and the changed flag but does
         // not select an earlier value itself.
         Initialized();
      }

      #endregion

       //handlers of global validation events can set the cancel to true if they find errors
      /// <summary>
      /// This event is raised when the control wants to perform its validation
      /// this allows anyone who might have rules to decide. In the case no
      /// registered methods are present the defalult validation will take place
      /// It is also possible to cancel the validation.
      /// </summary>
      public event OnLocalValidationEventHandler OnLocalValidation;

      #region private methods

      /// <summary>
      /// This method looks up the attributes for this control
      /// </summary>
      private void LookupAttributes()
      {
          //Init
          if (_outOfRangeErrorText == null || _outOfRangeErrorText.Length == 0)
          {
              _outOfRangeErrorText = Resources.ControlInvalidRange;
          }
          if (_invalidValueText == null || _invalidValueText.Length == 0)
          {
              _invalidValueText = Resources.ControlInvalidValue;
          }

          //Lookup the binding
          BindingSource source = null;
          if (DataBindings.Count != 0)
          {
              // Only the first binding is looked at, and only if its source is a BindingSource.
              // Otherwise _tag stays unset and Saving writes nothing.
              source = DataBindings[0].DataSource as BindingSource;
          }
          if (source != null)
          {
              // An empty BindingSource has no Current item, so the lookup is skipped.
              if (source.Count != 0)
              {
                  //keep track of the tag for later
                  _tag = DataBindings[0].BindingMemberInfo.BindingField;

                  // Assigning through the property, not the field, applies the binding update mode
                  // and the live data registration.
                  DataObject = source.DataSource as IDataServiceObject;

                  //look at the attributes for ToolTipTextAttribute
                  MemberInfo aspect = source.Current.GetType().GetMember(_tag, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)[0];

                  PropertyInfo info = aspect as PropertyInfo;
                  for (int i = Items.Count - 1; i >= 0; i--)
                  {
                     if (Items[i] != null && Items[i].GetType() == typeof(EnumerationItemAttribute))
                     {
                        Items.RemoveAt(i);
                     }
                  }
                  if (info.PropertyType.IsEnum == true)
                  {
                     // Set a flag
                     _propertyType = info.PropertyType;

                     // The index walks GetValues in step with GetNames. Both are sorted by value,
                     // so each name is paired with its own value. For enum Mode { Off = 0, On = 3
                     // } the items get keys "Mode_Off" with 0 and "Mode_On" with 3.
                     int index = 0;
                     foreach (string name in Enum.GetNames(_propertyType))
                     {
                        // Use the descriptive EnumerationItemAttribute
                        this.Items.Add(new EnumerationItemAttribute(
                           DataObject.GetType(), _propertyType.Name + "_" + name, Convert.ToInt32(Enum.GetValues(_propertyType).GetValue(index++), CultureInfo.CurrentCulture)));
                     }

                  }

                  if (_tag != null)
                  {
                     object[] attributes = aspect.GetCustomAttributes(false);
                     foreach (object o in attributes)
                     {
                        // Types are compared exactly, so a class derived from one of these
                        // attributes is ignored.
                        if (o.GetType() == typeof(EnumerationItemAttribute))
                        {
                           // Add items to dropdown if they are descriptive custom attributes
                           this.Items.Add(o);
                        }
                        else if (o.GetType() == typeof(ToolTipTextAttribute))
                        {
                           ToolTipTextAttribute ta = o as ToolTipTextAttribute;
                           if (_formToolTip != null)
                           {
                              _formToolTip.SetToolTip(this, ta.Text);
                           }
                        }
                        else if (o.GetType() == typeof(ControlIntegerRangeValidationAttribute))
                        {
                           // Only the last range attribute found is kept.
                           _validityAttribute = o;
                        }
                        else if (o.GetType() == typeof(HelpProviderTextAttribute))
                        {
                           HelpProviderTextAttribute textAttribute = o as HelpProviderTextAttribute;
                           if (_formHelpProvider != null)
                           {
                              _formHelpProvider.SetHelpKeyword(this, textAttribute.Keyword);
                              _formHelpProvider.SetHelpNavigator(this, textAttribute.HelpNavigator);
                              _formHelpProvider.SetHelpString(this, textAttribute.HelpString);
                              _formHelpProvider.SetShowHelp(this, true);
                           }
                        }
                        else if (o.GetType() == typeof(EnableImeAttribute))
                        {
                            // If both IME attributes are present, the one later in the returned
                            // array decides the mode.
                            this.ImeMode = (o as EnableImeAttribute).Mode;
                        }
                        else if (o.GetType() == typeof(DisableImeAttribute))
                        {
                            this.ImeMode = ImeMode.Off;
                        }
                     }
                  }
              }
          }
      }

      /// <summary>
      /// This mehtod handles the validation
      /// </summary>
      private void ListBox_Validating(object sender, CancelEventArgs e)
      {
         //reset the error provider
         if (_formErrorProvider != null)
         {
            _formErrorProvider.SetError(this, "");
         }

         //check if anyone wants to do their own validation
         if (OnLocalValidation != null)
         {
            // Once any handler is subscribed, the built-in range check is skipped and the handler
            // alone decides e.Cancel.
            OnLocalValidation(sender, e);
         }
         else
         {

            if (_validityAttribute != null && _validityAttribute.GetType() == typeof(ControlIntegerRangeValidationAttribute))
            {
               //do the range check
               ControlIntegerRangeValidationAttribute rangeCheck = _validityAttribute as ControlIntegerRangeValidationAttribute;
               long result;
               // For Minimum 1 and Maximum 10, text "12" shows the out of range text and "abc"
               // shows the invalid value text. Text that is not a number never cancels Validating.
               if (Int64.TryParse(this.Text, out result))
               {
                  if (result < rangeCheck.Minimum || result > rangeCheck.Maximum)
                  {
                     // Without EnableCancel the error is only shown and focus may still move on.
                     if (_enableCancel == true)
                     {
                        // Validation: "Cancel" user changes (revert)
                        e.Cancel = true;
                     }
                     if (_formErrorProvider != null)
                     {
                        _formErrorProvider.SetError(this, _outOfRangeErrorText);
                     }
                  }
               }
               else
               {
                  if (_formErrorProvider != null)
                  {
                     _formErrorProvider.SetError(this, _invalidValueText);
                  }
               }
            }
         }
      }

      /// <summary>
      /// This method handles the textbox content changed event
      /// </summary>
      private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         //Tell everybody its been changed
         _controlChanged = true;
      }

      #endregion

      #region Live Data

      /// <summary>
      /// This delegate is used to signal a change in the object the control is accessing
      /// </summary>
      private delegate void ObjectChangedDelegate(object sender, ObjectChangedEventArgs e);

      /// <summary>
      /// Handler which will be registered for callbacks
      /// </summary>
      private void _dataObject_ObjectChanged(object sender, System.EventArgs e)
      {
         //Do some checking here, see if we really need to do this (do we have a handle?)
         if (IsDisposed || !_liveData || !IsHandleCreated)
         {
            // The callback can come in on another thread before the handle exists or after
            // disposal. BeginInvoke needs a live handle.
            return;
         }

         //Initiate thing in correct thread, but catch terminated thread which wont be there anymore
         try
         {
            // BeginInvoke moves the update to the UI thread. The handle can be destroyed between
            // the check above and this call, and that exception is dropped here, as is a failed
            // cast of e.
            BeginInvoke(new ObjectChangedDelegate(ObjectChanged), new object[] { sender, (ObjectChangedEventArgs)e });
         }
         catch (Exception)
         {
         }
      }


      /// <summary>
      /// Handler which will be registered for callbacks
      /// </summary>
      private void ObjectChanged(object sender, ObjectChangedEventArgs e)
      {
         for (int i = 0; i < e.ChangedProperties.Length; i += 1)
         {
            //Terminate silently if the form has been disposed
            if (IsDisposed)
            {
               // The control can be disposed between queuing the call and running it, and also
               // between iterations.
               return;
            }

            //See if the updated property is one we're interested in
            LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs args = e.ChangedProperties.GetValue(i) as LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;
            // Property names are compared with _tag case-sensitively.
            if (args.Property == _tag)
            {
               //Update the object and the display
               DataObject.Property[_tag] = args.NewValue;

                // For enum values the item with that value is selected. For int values the value is
                // used as the item index. A value of 2 selects the third item.
                if (DataObject.Property[_tag, true].IsEnum  || DataObject.Property[_tag] is int)
                {
                    if (_propertyType != null)
                    {
                        SelectedIndex = Array.IndexOf(Enum.GetValues(_propertyType), Enum.ToObject(_propertyType, DataObject.Property[_tag]));
                    }
                    else
                    {
                        SelectedIndex = (int)DataObject.Property[_tag];
                    }
                }
                else
                {
                    // Other values are shown through their string form.
                    Text = DataObject.Property[_tag].ToString();
                }
            }
         }
      }

      #endregion

      #region event handlers

      /// <summary>
      /// this method takes care of dispose issues
      /// </summary>
      private void ListBox_Disposed(Object sender, EventArgs e)
      {
         //Shut off live data
         if (_liveData == true)
         {
            _liveData = false;
            // A new delegate for the same method on this instance compares equal to the registered
            // one, which lets it be removed. This runs only while LiveData is still true.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new System.EventHandler(_dataObject_ObjectChanged));
         }
      }
      #endregion

      #region inherited
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region component designer generated code
      [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
      private void InitializeComponent()
      {
         this.Validating += new System.ComponentModel.CancelEventHandler(this.ListBox_Validating);
      }
      #endregion

      #region components

      #region delegates
      /// <summary>
      /// The delegate for the event which allow someone to override the
      /// validation of the control made by the control itself. This is
      /// normally done to enforce centralized rules but does not have to be
      /// </summary>
      public delegate void OnLocalValidationEventHandler(object sender, CancelEventArgs e);
      #endregion

      #region variables
      private System.ComponentModel.IContainer components = null;
      #endregion
      #endregion
   }
}
