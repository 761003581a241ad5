/*
 * Declares an internal value type that keeps an integer minimum, maximum and current value
 * together.
 */
using System.Windows.Forms.Integration;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Windows.Forms;
using System.Drawing.Imaging;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.NextGen.Client.ClientComponents.KeypadCommandComponent
{
    #region Internal Types

    /// <summary>
    /// As a struct, it is copied on assignment and when passed by value, so changing a copy leaves
    /// the original untouched.
    /// </summary>
    internal struct ObjectMaxMin
    {
        public int nMin;
        public int nMax;
        public int nValue;
    };

    #endregion
}
