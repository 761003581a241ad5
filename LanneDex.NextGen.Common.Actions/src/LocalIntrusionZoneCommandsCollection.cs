/*
 * Defines six Access-filtered server actions with the same shape: a public parameterless
 * constructor that assigns nothing, and a ConfigurationType property backed by one private field.
 * Because the constructors assign nothing, ConfigurationType is null on a new instance until a
 * caller sets it. The SetProperty-based actions in this namespace, by contrast, fill it in their
 * constructors. The six classes share no state with one another.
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
    /// <summary>
    /// Like each class below it in this file, this class implements IServerAction directly instead
    /// of deriving from SetProperty, so it has no Property or Value members.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Access)]
    public class ArmLocalIntrusionZoneCommand : IServerAction
    {
        /// <summary>
        /// The object's only state. It is marked DataMember and, through [Serializable], is also
        /// included in binary serialization.
        /// </summary>
        [DataMember]
        private string _configurationType;
        
        /// <summary>
        /// Leaves _configurationType null, so callers must assign ConfigurationType when a name is
        /// needed.
        /// </summary>
        public ArmLocalIntrusionZoneCommand()
        {
        }

        public void Execute()
        {
            
        }

        /// <summary>
        /// Plain read-write access with no validation, so null or empty strings are stored exactly
        /// as given.
        /// </summary>
        public string ConfigurationType
        {
            get { return _configurationType; }
            set { _configurationType = value; }
        }
    }
	
	/// <summary>
	/// Same shape as ArmLocalIntrusionZoneCommand; only the type name differs, so code telling
	/// these commands apart has to rely on the runtime type.
	/// </summary>
	[Serializable]
    [ActionFilter(ActionFilterTypes.Access)]
    public class DisarmLocalIntrusionZoneCommand : IServerAction
    {
        [DataMember]
        private string _configurationType;

        public DisarmLocalIntrusionZoneCommand()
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

    [Serializable]
    [ActionFilter(ActionFilterTypes.Access)]
    public class ForceArmLocalIntrusionZoneCommand : IServerAction
    {
        [DataMember]
        private string _configurationType;

        public ForceArmLocalIntrusionZoneCommand()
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
	
	[Serializable]
    [ActionFilter(ActionFilterTypes.Access)]
    public class ToggleLocalIntrusionZoneModeCommand : IServerAction
    {
        [DataMember]
        private string _configurationType;
        
        public ToggleLocalIntrusionZoneModeCommand()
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
	
	[Serializable]
    [ActionFilter(ActionFilterTypes.Access)]
    public class ShowLocalIntrusionZoneStatusCommand : IServerAction
    {
        [DataMember]
        private string _configurationType;

        public ShowLocalIntrusionZoneStatusCommand()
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
	
	[Serializable]
    [ActionFilter(ActionFilterTypes.Access)]
    public class ShowLocalIntrusionZoneOffnormalPointsCommand : IServerAction
    {
        [DataMember]
        private string _configurationType;

        public ShowLocalIntrusionZoneOffnormalPointsCommand()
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
