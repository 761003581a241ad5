using LanneDex.CrossFire.Common.Misc;
namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    partial class PersonnelDataVarifyEditIDScan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
      
    }
}
