/*
 * Declares the COM-visible reader contract and extends it with controller reference and
 * maintenance mode. It groups basic identity, a loosely typed controller and board, reader
 * settings such as timeouts, PIN length and keypad use, a parent, and a read-only monitor state.
 * Most links are held as an integer ID next to a class type or an ObjectKey.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Interface exposing access and definition functionality for reader based objects 
    /// within the CrossFire object model
    /// </summary>
    [Guid("F66511A9-BE70-4de5-86F1-9CC253DEBEF6")]
    [ComVisible(true)]
    public interface IReader : IObject, IDataServiceObject, IControllerReference, IMaintenanceMode
    {
        /// <summary>
        /// Gets the default controller type for this object
        /// </summary>
        /// <value></value>
        Type ControllerClassTypeDefault { get; }

        #region Basic

        string Name { get; set; }
        string Description { get; set; }
        bool Enabled { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }
        bool Template { get; set; }
        int SlotIndex { get; set; }
        /// <summary>
        /// The keypad slot is Int16 while SlotIndex is int, so keypad slots are limited to 32767.
        /// </summary>
        Int16 KPSlotIndex { get; set; }
        #endregion // Basic

        #region Controller field

        /// <summary>
        /// The controller is typed only as IDataServiceObject, so callers must cast it to a
        /// concrete controller.
        /// </summary>
        IDataServiceObject Controller { get; set; }
        string ControllerName { get; }

        #endregion // Controller field

        #region Reader Specific

        int CommFailureID { get; set; }
        int AuxTamperInputID { get; set; }
        int AuxCommFailureID { get; set; }
        TimeSpan DisableTimeOut { get; set; }
        bool DuressCodeUsed { get; set; }
        TimeSpan TimeOut { get; set; }
        /// <summary>
        /// PadDigit and PINLength are bytes, so each is limited to 0 through 255.
        /// </summary>
        Byte PadDigit { get; set; }
        String StatusMessage { get; set; }
        bool KPCommandAllowed { get; set; }
        int KPCommandScheduleID { get; set; }
        byte PINLength { get; set; }
        Int32 BoardID { get; set; }
        /// <summary>
        /// The new keyword hides same-named members of a base interface, so a caller typed as the
        /// base interface reaches the base declaration, not this one.
        /// </summary>
        new Type BoardClassType { get; set; }
        new ObjectKey BoardObjectKey { get; set; }
        new string BoardName { get; }
        IDataServiceObject Board { get; set; }
        ReaderDirectionValue ReaderDirection { get; set; }
        Boolean OnlineStatus { get; set; }
        /// <summary>
        /// The parent is found through this ID together with ParentClassType, because the ID alone
        /// does not say which type it belongs to.
        /// </summary>
        int ParentID { get; set; }
        Type ParentClassType { get; set; }
        int KeyPadCardFormatID { get; set; }
        ReaderKeyPadUsed KeyPadUsed { get; set; }
        Boolean KeypadStatus { get; set; }
        string Location { get; }
        /// <summary>
        /// Location and Parent have only getters, so they can only be read through this interface.
        /// </summary>
        IDataServiceObject Parent { get; }
        #endregion // Reader Specific

        #region Monitor Properties
        /// <summary>
        /// MonitorState has no setter, so the live state can be read here but not assigned.
        /// </summary>
        ReaderMonitorState MonitorState { get; }
        #endregion // Monitor Properties

        #region Security Partitioning
        /// <summary>
        /// PartitionKey sits next to PartitionID, and the interface does not keep the two in step.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
        #endregion // Security Partitioning
    }
}
