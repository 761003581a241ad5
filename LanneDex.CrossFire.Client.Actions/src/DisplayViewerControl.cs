/*
 * Edits a DisplayViewer action in two steps: pick an object type, then a specific object of that
 * type, plus a feedback flag. Load narrows the type list to types whose client component has a
 * view user interface and then shows the saved type and ID. The accept handlers write the type's
 * full name and the key's first value back to the action. The key picker stays disabled until a
 * type is known.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.CrossFire.Client.Actions
{
  using LanneDex.CrossFire.Common.Core;
  using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
  using LanneDex.CrossFire.Client.Core;

  public partial class DisplayViewerControl : UserControl
  {
    public DisplayViewerControl(Common.Actions.DisplayViewer action)
    {
      InitializeComponent();

      _action = action;

      if (!DesignMode)
      {
        Load += new EventHandler(this.ObjectViewerEditor_Load);

        this.objectType.AcceptHandler += new EventHandler(this.objectType_AcceptHandler);
        this.objectKey.AcceptHandler += new EventHandler(this.objectKey_AcceptHandler);
        this.checkBoxFeedback.CheckedChanged += new EventHandler(checkBoxFeedback_CheckedChanged);

      }
    }

    private void objectType_AcceptHandler(object sender, EventArgs e)
    {
      // Nothing is chosen, so the key picker stays as it was and the action keeps its previous
      // type.
      if (objectType.Value == null)
      {
        return;
      }
      objectKey.Enabled = true;
      objectType.BoundSelectionType = typeof(ObjectKey);

      ObjectKey selectedKey = objectType.Value as ObjectKey;

      objectKey.Value = selectedKey;

      // Load later turns this full name back into a type through TypeManager.Instance.
      _action.ObjectType = selectedKey.ClassType.FullName;
    }

    private void objectKey_AcceptHandler(object sender, EventArgs e)
    {
      // The object ID is the first element of the key's Values, cast to int.
      _action.ObjectID = (int)((objectKey.Value as ObjectKey)).Values[0];
    }

    private void checkBoxFeedback_CheckedChanged(object sender, EventArgs e)
    {
        _action.DisplayAsFeedback = checkBoxFeedback.Checked;
    }

    private void ObjectViewerEditor_Load(object sender, EventArgs e)
    {
      List<Type> availableActionViewerTypes = new List<Type>();

      for (int i = 0; i < objectType.TypePickerTypeList.Count; i++)
      {
        Type type = objectType.TypePickerTypeList[i];
        IClientComponent clientComponent = ClientComponentsManager.GetComponent(type);
        if (clientComponent != null && clientComponent.HasViewUserInterface)
        {
          availableActionViewerTypes.Add(type);
        }
      }

      objectType.TypePickerTypeList = availableActionViewerTypes;

      // A null or empty type name leaves the key picker disabled until a type is accepted.
      objectKey.Enabled = _action.ObjectType != null && _action.ObjectType.Length > 0;

      if (_action.ObjectType != null && _action.ObjectType.Length > 0)
      {
        // An ID of 0 gives a key that carries only the type, used to seed both pickers.
        ObjectKey key = new ObjectKey(LanneDex.CrossFire.Common.Core.TypeManager.Instance[_action.ObjectType], 0);
        objectType.Value = key;
        objectKey.Value = key;
      }

      // -1 means no object is chosen yet; any other ID replaces the seeded key with that object.
      if (_action.ObjectID != -1)
      {
        objectKey.Value = new ObjectKey(LanneDex.CrossFire.Common.Core.TypeManager.Instance[_action.ObjectType], _action.ObjectID);
      }

      checkBoxFeedback.Checked = _action.DisplayAsFeedback;
    }
  }
}
