using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.CardFormatComponent
{
    // the controls that CardFormatEditControl's InitializeComponent creates, declared as the designer declares them
    public partial class CardFormatEditControl
    {
        private Dictionary<string, CardFormatFieldInfo> _dataFieldChoices;
        private System.Diagnostics.TraceSwitch _traceSwitch;
        private CardFormatValuesForm _valuesForm;
        private System.ComponentModel.IContainer components = null;
    }
}
