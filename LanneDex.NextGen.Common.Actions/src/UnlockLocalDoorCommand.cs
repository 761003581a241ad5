/*
 * Defines an Access-filtered server action holding a single ConfigurationType string. No
 * constructor logic sets it, so it stays null until a caller assigns it through the property.
 */
using System;
using System.Runtime.Serialization;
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
    [ActionFilter(ActionFilterTypes.Access)]
    public class UnlockLocalDoorCommand : IServerAction
    {
        /// <summary>
        /// Marked DataMember, and as a field of a [Serializable] class it is also part of binary
        /// serialization.
        /// </summary>
        [DataMember]
        private string _configurationType;

        public UnlockLocalDoorCommand()
        {
        }

        public void Execute()
        {
            
        }

        public string ConfigurationType
        {
            get { return _configurationType; }
            set { _configurationType = value; }
        }
    }
}
