using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using DataServiceLayer = LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [Guid("4F67B1A7-6573-4cf5-B15C-EC1CEA529FAE"),
#if !UPGRADE            
    ClassDescription(typeof(ApcI8InputBoard), "ApcStarCouplerWPSCDescription"),
#endif
    CLSCompliant(false),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcInput", "ObjectID,ClassType", "BoardID,BoardClassType", 36),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcReader", "ObjectID,ClassType", "BoardID,BoardClassType", 37),
    LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcAddOnBoard" }),
    DataContract(Namespace = @"LanneDex.NextGen.Common.SecurityObjects"),
    ObjectKeyTagProperties(new string[] { "MaintenanceMode" })]
    public class ApcStarCouplerWPSC : ApcBoard
    {
        public ApcStarCouplerWPSC()
            : base()
        {
        }

        [PropertyCacheEnabled("ParentID,ParentClassType"),
#if !UPGRADE                        
        UserSelectable(UserSelectableParams.AllowSelect),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl"),
        Configurable(ConfigurableParams.AllowUpdate),
        NoAuditDetail(NoAuditDetailAttributeOptions.AlwaysIncludeModifiedDetails | NoAuditDetailAttributeOptions.AlwaysIncludeInsertedDetails),
#endif                        
        ]
        public override ObjectKey HwParentObjectKey
        {
            get
            {
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcStarCouplerWPSC HwParentObjectKey get. {0}", ObjectKey == null ? 0 : (ObjectKey.Values)[0]);
                if (null == ParentClassType || ParentID <= 0)
                {
                    return new ObjectKey(typeof(ApcI8InputBoard), 0);
                }
                
                return new ObjectKey(ParentClassType, ParentID);
            }
        }

        [PersistentProperty(@"WPSCUpper", System.Data.DbType.Boolean, Nullable = true, IsIndex = false),
#if !UPGRADE        
        ToolTipText(typeof(ApcBoard), "ApcBoardWPSCUpperToolTipText"),
        UserSelectable(UserSelectableParams.AllowView | UserSelectableParams.AllowEditOnAdd),
#endif
        ]
        public virtual bool WPSCUpper
        {
            get
            {
                object p = this[@"WPSCUpper"];

                return p != null ? (bool)p : false;
            }

            set
            {                
                this[@"WPSCUpper"] = value;
            }
        }

        protected override void Initialize(bool loadContainer)
        {
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcStarCouplerWPSC.Initialize Id: {0} ; State: {1}", ObjectKey == null ? 0 : (ObjectKey.Values)[0], State.ToString());
            if (State == DataServiceLayer.ObjectState.New)
            {
                BoardType = SecurityObjectDefinitions.ApcBoardTypes.AXStarCouplerWPSC;
                return;
            }
            
            if (loadContainer)
            {
                object[] propertyValues = { (ObjectKey.Values)[0], 
                                            ObjectKey.ClassType.ToString() };

                string expression = "BoardID = ? and BoardClassType = ?";
                IDataServiceCollection inputs = ClientServerConnection.Instance.FindCollection(typeof(Input), expression, propertyValues) as IDataServiceCollection;
                foreach (IDataServiceObject input in inputs)
                {
                    if (!Container.Contains(input))
                    {
                        Container.Add(input);
                    }
                }

                inputs.Dispose();
                IDataServiceCollection readers = ClientServerConnection.Instance.FindCollection(typeof(Reader), expression, propertyValues) as IDataServiceCollection;
                foreach (IDataServiceObject reader in readers)
                {
                    if (!Container.Contains(reader))
                    {
                        Container.Add(reader);
                    }
                }

                readers.Dispose();
            }
        }

        protected override void Validate()
        {
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcStarCouplerWPSC.Validate. Key {0}", ObjectKey == null ? 0 : (ObjectKey.Values)[0]);

            if (State == DataServiceLayer.ObjectState.New)
            {
                if (null == Aggregate)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Aggregate not set for input board.");
                    DataServiceException exc = new DataServiceException("NullAggregate", ClassType);
                    exc.ReasonCode = DataServiceLayer.DataServiceLayerExceptionCode.Error;
                    throw exc;
                }

                if (Aggregate is ApcAddOnBoard)
                {
                    ParentClassType = typeof(ApcAddOnBoard);
                    ParentID = (int)((((ApcAddOnBoard)Aggregate).ObjectKey).Values)[0];
                    ControllerID = ((ApcAddOnBoard)Aggregate).ControllerID;
                }
            }

            
            SetPartitionToAggregatePartition();
            for (int i = 0; i < Container.Count; i++)
            {
                if (Container[i] is Input)
                {
                    Input input = Container[i] as Input;
                    if (input.State == DataServiceLayer.ObjectState.New)
                    {
                        input.Controller = Controller;
                    }

                    if (input.InputType == SecurityObjectDefinitions.InputTypes.Unknown)
                    {
                        input.InputType = SecurityObjectDefinitions.InputTypes.Supervised_NoControl_Resistor;
                    }

                    if (input.Name == string.Empty)
                    {
                        input.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Properties.Resources.ApcInput, input.SlotIndex, ParentName);
                    }
                }
                else if (Container[i] is Reader)
                {
                    Reader reader = Container[i] as Reader;
                    if (reader.State == DataServiceLayer.ObjectState.New)
                    {
                        reader.Controller = Controller;
                    }

                    if (reader.Name == string.Empty)
                    {
                        reader.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Properties.Resources.ApcReader, reader.SlotIndex, ParentName);
                    }
                }
            }
        }

        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }
    }
}
