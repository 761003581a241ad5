// The fields that SwipeShowViewControl's code keeps and the controls its InitializeComponent creates, declared as the
// designer declares them (their declarations were not shipped).
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    partial class SwipeShowViewControl
    {
        private System.Windows.Forms.HelpProvider SwipeShowHelpProvider;
        private LanneDex.NextGen.Client.ClientComponents.SwipeShow.SwipeAndShowControl swipeAndShowControl;
        private System.Windows.Forms.BindingSource SwipeShowBindingSource;
        private System.Windows.Forms.ErrorProvider SwipeShowErrorProvider;
        private System.Windows.Forms.ToolTip SwipeShowToolTip;
        private System.ComponentModel.Container components;
        private bool _editMode;
        private ISwipeAndShow _dataObject;
        private IObjectFilter _objectFilter;
    }
}
