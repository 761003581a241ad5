// The controls (and the fields its code keeps) that CustomClearanceEditControl's InitializeComponent creates, declared as the designer declares them
// (their declarations were not shipped).
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Misc;
namespace LanneDex.NextGen.Client.ClientComponents.CustomClearance
{
    partial class CustomClearanceEditControl
    {
        private System.ComponentModel.Container components;
        private IDataServiceObject _dataObject;
    }
}
