/*
 * Adds one piece of state to the partial ClearanceEditControl: a list of ReviewOverdueRuleMember
 * entries. It sits beside the designer-created controls and the fields declared in the class's
 * other parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using static LanneDex.CrossFire.Common.Shared.DataUtilities;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System.Linq;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    // the controls that ClearanceEditControl's InitializeComponent creates, declared as the designer declares them
    public partial class ClearanceEditControl
    {
        /// <summary>
        /// The list has no initializer, so it is null until other code of the class assigns it. Any
        /// code that reads it must allow for null.
        /// </summary>
        private List<ReviewOverdueRuleMember> _reviewOverdueMembers;
    }
}
