/*
 * Marks credentials returned by the base class's unreturned-card query as lost. The base
 * ExecuteRow calls UpdateObject with the single field name from FieldToUpdate and the matching
 * value from NewValue.
 */
using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    public class MarkUnretTempCardAsLostCommand : UnretTempCardBase
    {
        protected override string GetConfigurationType()
        {
            return "LanneDex.NextGen.Client.Actions.MarkUnretTempCardAsLost";
        }

        /// <summary>
        /// Must be overridden, since the base getter throws NotImplementedException. It pairs
        /// position for position with NewValue in the update arrays.
        /// </summary>
        protected override string FieldToUpdate
        {
            get { return "Lost"; }
        }

        protected override object NewValue
        {
            get { return true; }
        }
    }
}
