/*
 * Supplies the client-side behavior for manual action objects. Three Activity Viewer extensions
 * map activity message names to localized display names. The client component builds the manual
 * action editor, registers the commands offered for manual actions, and picks state images. The
 * editor getter reads type hints carried in each selected key's Tag to find the target class, its
 * owner-action behavior and whether instructions are required, then titles the editor from the
 * action held in the component's Tag. Image lookup tries the base component first and falls back
 * to icons chosen by ManualActionStatus value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Client.ClientComponents.ActivityViewer;

using LanneDex.CrossFire.Client.Core;
using ComponentsManager = LanneDex.CrossFire.Client.Core.ClientComponentsManager;


//
// This name space encapsulates all objects that support "Manual Action".
//

namespace LanneDex.CrossFire.Client.ClientComponents.ManualAction
{
  // Activity Message Extenders

  // Extenders define new messages for the Activity Viewer.

#pragma warning disable 618
  internal class ManualActionActivityExtension : ActivityExtension, IActivityMessageViewerCustomization, IActivityMessageViewPrivCustomization 
#pragma warning restore 618
  {
    /// <summary>
    /// Message name the Activity Viewer matches incoming activity against; DisplayMessageName
    /// supplies the localized text shown for it.
    /// </summary>
    public override string MessageName
    {
      get 
      {
        return "ManualAction"; 
      }
    }

    public override string DisplayMessageName
    {
      get 
      {
        return Properties.Resources.ManualActionString; 
      }
    }

  }



  /// <summary>
  /// Same pattern for "LogMessage" activity, shown under its own localized name.
  /// </summary>
  internal class LogMessageActivityExtension : ActivityExtension, IActivityMessageViewerCustomization, IActivityMessageViewPrivCustomization
  {
    public override string MessageName
    {
      get
      {
        return "LogMessage";
      }
    }

    public override string DisplayMessageName
    {
      get
      {
        return Properties.Resources.LogMessageString;
      }
    }
  }

  /// <summary>
  /// Same pattern for "ObjectChangedState" activity.
  /// </summary>
  internal class ObjectChangeStateMessageActivityExtension : ActivityExtension, IActivityMessageViewerCustomization, IActivityMessageViewPrivCustomization
  {
    public override string MessageName
    {
      get
      {
        return "ObjectChangedState";
      }
    }

    public override string DisplayMessageName
    {
      get
      {
        return Properties.Resources.ObjectChangedStateString;
      }
    }

  }

  // Client Components.

  // Client Components define the user interface and the client-side behavior 
  // of their associated data object class.

  [ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.ManualAction), DefaultVerb = "", IconResourceName = "ManualAction", ImageResourceName = "manual256", CategoryLevel = "Other", UseThisComponentImageForCategory = true, NodePermissionExplanationResource = "Priv_OtherPermissionString")]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724")]
  public class ManualActionClientComponent : PlatformClientComponent
  {
    /// <summary>
    /// Static holders, one per status icon, each wrapping a delegate that returns the resource
    /// image; StateImage assigns them directly to Image, and Expired and ExpiredCancelled share one
    /// holder.
    /// </summary>
    private static readonly ImageHolder _imageManualActive1 = new ImageHolder(() => { return Properties.Resources.manualActive1; });
    private static readonly ImageHolder _imageManualScheduled1 = new ImageHolder(() => { return Properties.Resources.manualScheduled1; });
    private static readonly ImageHolder _imageManualCancel = new ImageHolder(() => { return Properties.Resources.manualCancel; });
    private static readonly ImageHolder _imageManualExpire = new ImageHolder(() => { return Properties.Resources.manualExpire; });

    // ClientComponentEditUI returns the manual action editor for the selected objects.

#pragma warning disable 618
    [ClientComponentEditUI] public Control ClientComponentEditUI
#pragma warning restore 618
    {
      get
      {
        // When several keys are selected, moduleType ends up as the behavior of the last key, and
        // instructions takes the value of the last key that carries the flag.
        int moduleType = 0;
        bool instructions = false;

        IDictionary<int, List<Type>> dict =
          new Dictionary<int, List<Type>>();

        // Behavior values are expected to lie between 0 and ManualActionInitialDispatch; one
        // bucket is created for each value in that range.
        int max = (int)OwnerActionBehavior.ManualActionInitialDispatch;

        for (int i = 0; i <= max; ++i)
        {
          dict.Add(new KeyValuePair<int, List<Type>>(i, new List<Type>()));
        }

        if (DataObjectKeys.Count >= 1)
        {
          for (int index = 0; index < DataObjectKeys.Count; index++)
          {
            Type objectType = null;

            // Group keys are typed by the "GroupType" name in the key's Tag; a group key without
            // it leaves objectType null, and no editor is returned.
            if( ((ObjectKey)DataObjectKeys[index]).ClassType == typeof(Group) )
            {
              if ( ((ObjectKey)DataObjectKeys[index]).ContainsProperty<String>("GroupType") )
              {
                objectType = TypeManager.Instance[(String)(((ObjectKey)DataObjectKeys[index]).Tag)["GroupType"]];
              }
            }
            else
            {
              // Other keys prefer a "ControllerClassType" name from the Tag over the key's own
              // class type.
              if(((ObjectKey)DataObjectKeys[index]).ContainsProperty<String>("ControllerClassType") )
              {
                 objectType = TypeManager.Instance[(String)(((ObjectKey)DataObjectKeys[index]).Tag)["ControllerClassType"]];
              }
              else
              {
                objectType = ((ObjectKey)DataObjectKeys[index]).ClassType;
              }

              // If the object type is null, that's probably because we could not
              // resolve the type. This would be the case if a UI client was trying
              // to open a Manual Action Pop-up dialog that references an object 
              // from a plugin that has not been installed. In that case, the Client
              // should not crash, so no editor is returned.
              if (objectType == null)
              {
                return null;
              }

            }

            if (objectType == null)
            {
              return null;
            }

            // The attribute is looked up including inherited ones, and only the first instance
            // found decides the behavior.
            Attribute[] attrib = (objectType.GetCustomAttributes(typeof(
              OwnerActionBehaviorAttribute), true) as Attribute[]);

            if (attrib != null && attrib.Length > 0)
            {
              moduleType = 
                (int)(attrib[0] as OwnerActionBehaviorAttribute).Behavior;
            }
            else
            {
              // If we do not have an OwnerActionBehaviorAttibute class annotation
              // then we assume that the default behavior for the target class 
              // supports the manual action.

              moduleType = (int) OwnerActionBehavior.OwnerManualAction;
            }

            // The resolved type is grouped under its behavior value.
            dict[moduleType].Add(objectType);

            if (((ObjectKey)DataObjectKeys[index]).ContainsProperty<bool>("RequireManualActionInstructions"))
            {
              object iobj;

              (((ObjectKey)DataObjectKeys[index]).Tag).TryGetValue("RequireManualActionInstructions", out iobj);

              // Convert.ToBoolean turns the tagged value into a bool, and a null value gives
              // false.
              instructions = Convert.ToBoolean(iobj);
            }

          }
        }

        // Built even with no selection; the editor then gets behavior 0 and no instructions.
        ManualActionEditor editor = new ManualActionEditor(moduleType, instructions);
        
        if (editor != null)
        {
          IClientComponentControlBuilder builder = editor;
        
          // Title and latch support are set only when the component's Tag holds an action; the
          // first Tag entry is treated as an ICauseListAction whose ConfigurationType names the
          // action type to resolve.
          if (builder != null && Tag != null && Tag.Length > 0)
          {
            Type actionType = TypeManager.Instance[(Tag[0] as ICauseListAction).ConfigurationType];

            if (actionType != null)
            {
              // Set to true automatically for toggle event, unlatch event, and dialup panel
              bool overrideWithPredefinedText = false;
              // For toggle, unlatch and dial-up panel actions this fixed title replaces the
              // translated action type name, but only in the single-selection title.
              string predefinedLatchTitle = string.Empty;

              ICauseListAction cla = (Tag[0] as ICauseListAction);

              if (cla != null)
              {
                if (cla is ToggleEvent)
                {
                  overrideWithPredefinedText = true;
                  predefinedLatchTitle = Properties.Resources.ToggleEvent;
                }
                else if (cla is UnlatchEvent)
                {
                  overrideWithPredefinedText = true;
                  predefinedLatchTitle = Properties.Resources.UnlatchEvent;
                }
                else if (cla.ToString() == "LanneDex.NextGen.Common.Actions.ConnectDialupPanel")
                {
                  // The dial-up panel action is recognized by comparing its ToString text, not by
                  // a type test.
                  overrideWithPredefinedText = true;
                  predefinedLatchTitle = Properties.Resources.ConnectDialupPanel;
                }
              }

              ClientComponentFormBehavior behavior = editor.Behavior;

              // With a single key that has a Name, the title reads "action - name (operator)", for
              // example "Unlatch - Lobby (Operator1)"; without a Name the title is left as the
              // editor set it. With several keys it reads "action (operator)" and always uses the
              // translated type name.
              if (DataObjectKeys.Count == 1)
              {
                ObjectKey objectKey = DataObjectKeys[0] as ObjectKey;

                string nameStr = objectKey.ContainsProperty<String>("Name") ? (String)objectKey.Tag["Name"] : 
                  string.Empty;

                if (nameStr != String.Empty)
                {
                  string dispFormat = @"{0} - {1} ({2})";

                  if (!overrideWithPredefinedText )
                  {
                    behavior.Title = String.Format(dispFormat, CoreUtilities.GetTranslatedNameFromType(actionType),
                      nameStr, ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name);
                  }
                  else
                  {
                        behavior.Title = String.Format(dispFormat, predefinedLatchTitle, nameStr,
                            ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name);
                  }
                }
              }
              else
              {
                string overdispFormat = @"{0} ({1})";

                behavior.Title = String.Format(overdispFormat, CoreUtilities.GetTranslatedNameFromType(actionType),
                  ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name);
              }


              if (cla != null)
              {
                // Latch-capable actions switch the editor to the latch on/off cause-list
                // operation.
                if (cla is ILatchAction)
                {
                  editor.SupportCauseList = (int)AreaEventOperation.EventOperationLatchOnOff;
                }
              }
            }
          }
        }

        return editor;
      }
    }


    /// <summary>
    /// Registers the New, Details and Cancel commands keyed by each executor type's full name;
    /// CancelManualActionExecutor searches these same Executors values when it looks for a
    /// ManualActionExecutor.
    /// </summary>
    public override void RegisterExecutors()
    {
      Executors.Add(typeof(NewExecutor).FullName, new NewExecutor());
      Executors.Add(typeof(ManualActionDetailsExecutor).FullName, new ManualActionDetailsExecutor());
      Executors.Add(typeof(CancelManualActionExecutor).FullName, new CancelManualActionExecutor());
    }


    /// <summary>
    /// A non-empty code must be a ManualActionStatus name, because Enum.Parse throws otherwise. For
    /// example, "Scheduled" is parsed to its numeric value and drawn with the default icons. An
    /// empty code goes straight to the base implementation.
    /// </summary>
    public override Image StateImage(String stateCode)
    {
      Image img = null;

      if (stateCode != String.Empty)
      {
        int state = Convert.ToInt32(Enum.Parse(typeof(ManualActionStatus), stateCode), CultureInfo.InvariantCulture);

        img = StateImage(state, true);
      }
      else
      {
        img = base.StateImage(stateCode);
      }

      return img;
    }
    

    /// <summary>
    /// With defaults false and exactly one selected manual action, that action's own Status
    /// replaces the passed value and the base image is tried first. The icons below are used when
    /// the base returns null or when defaults is true.
    /// </summary>
    public override Image StateImage(int stateEnumValue, bool defaults)
    {
      Image img = null;

      if (!defaults)
      {
        if (DataObjects.Count == 1)
        {
          IManualAction objectImpl = DataObjects[0] as IManualAction;

          if (objectImpl != null)
          {
            stateEnumValue = (int)objectImpl.Status;
          }
        }

        img = base.StateImage(stateEnumValue, defaults);
      }

      // Uses the non-short-circuit | operator, so both conditions are evaluated and either one
      // selects the fallback icons.
      if (((img == null) | defaults) == true)
      {
        // Any exception while choosing an icon is swallowed, leaving img as it was before this
        // block.
        try
        {
          ManualActionStatus status = (ManualActionStatus)stateEnumValue;

          switch (status)
          {
            case ManualActionStatus.Active: // Active
              img = _imageManualActive1;
              break;
            case ManualActionStatus.Scheduled:
              img = _imageManualScheduled1;
              break;
            case ManualActionStatus.Canceled:
              img = _imageManualCancel;
              break;
            case ManualActionStatus.Expired:
              img = _imageManualExpire;
              break;
            case ManualActionStatus.ExpiredCancelled:
              img = _imageManualExpire;
              break;
            default:
              // Values outside the manual-action statuses are read as common image states: "not
              // valid" and "no privilege to see" show the cancel icon, and any other value goes
              // back to the base image.
              CommonImageState st = (CommonImageState)stateEnumValue;

              if ( (int)st == (int)CommonImageState.ImageStateNotValid || (int)st == (int)CommonImageState.NoPrivilegeToSee )
              {
                img = _imageManualCancel;
              }
              else
              {
                img = base.StateImage(stateEnumValue, defaults);
              }
              break;
          }
        }
        catch
        {
        }
      }

      return img;
    }
    

    public override IExecutor GetRunTimeDetailsExecutor()
    {
      // A new details executor is created on each call, separate from the instance registered in
      // RegisterExecutors.
      return new ManualActionDetailsExecutor();
    }


  }
}
