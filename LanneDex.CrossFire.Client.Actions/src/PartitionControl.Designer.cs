namespace LanneDex.CrossFire.Client.Actions
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using LanneDex.CrossFire.Common.DataServiceLayer;
  using LanneDex.CrossFire.Client.Core;
  using LanneDex.CrossFire.Common.Core;
  using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
  using LanneDex.CrossFire.Common.Interfaces;
  using LanneDex.CrossFire.Client.Actions.Properties;
  using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// This class represents Partittion control
    /// </summary>
    public partial class PartitionControl : UserControl
    {
      private IUsePartitionControl _controlUser;
        public PartitionControl(IUsePartitionControl controlUser = null)
        {
          _controlUser = controlUser;
          InitializeComponent();

          if (!DesignMode) 
          {
            Utilities.HandleRightToLeftLayout(this);
            _selectionControl.AcceptHandler += new EventHandler(this.selectionControl_AcceptHandler);
            _selectionControl.Value = new ObjectKey(typeof(CorePartition), _controlUser != null ? (_controlUser.PartitionID ?? 0) : 0);
          }
        }

      private void selectionControl_AcceptHandler(object sender, EventArgs e)
      {
        _selectionControl.BoundSelectionType = typeof(ObjectKey);

        ObjectKey selectedKey = _selectionControl.Value as ObjectKey;
        if (selectedKey != null)
        {
          if (selectedKey.Values.GetLength(0) > 0)
          {
            _controlUser.PartitionID = (int)((ObjectKey)(_selectionControl.Value as ObjectKey)).Values[0];
          }
          else
          {
            _controlUser.PartitionID = null;
          }
        }
      }

      private void _selectionControl_Validating(object sender, CancelEventArgs e)
      {
        if (_controlUser.PartitionID == null)
        {
          errorProvider1.SetError(_selectionControl, Resources.ValueRequired);
          e.Cancel = true;;
        }

      }
    }
}
