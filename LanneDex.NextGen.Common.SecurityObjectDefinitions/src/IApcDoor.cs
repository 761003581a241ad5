/*
 * Defines two COM-visible interfaces: a door that extends ICC8xDoor with timed passback and import
 * keys, and a sequence record for a controller object. Each is bound by its fixed Guid.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [ComVisible(true), Guid("7161E370-B2EB-420d-B485-3187C9EFB73F")]
    public interface IApcDoor : ICC8xDoor, IImportableEntity
    {
        #region Door

        /// <summary>
        /// The new modifier hides a same-named member inherited through ICC8xDoor, so a call
        /// through an IApcDoor reference binds to this declaration. One public int property in an
        /// implementing class satisfies both declarations when the types match.
        /// </summary>
        new int InAssetReader { get; set; }
        new int OutAssetReader { get; set; }
        new int InboundInput { get; set; }
        new int OutboundInput { get; set; }

        #endregion

        #region Timed Passback

        int InboundDuration { get; set; }
        int OutboundDuration { get; set; }

        #endregion

        #region Import Properties

        /// <summary>
        /// Each input is given as an int, InboundInput, and as an ObjectKey here. Import code can
        /// set the key without knowing the int ID.
        /// </summary>
        ObjectKey InboundInputObjectKey { get; set; }

        ObjectKey OutboundInputObjectKey { get; set; }

        #endregion
    }


    /// <summary>
    /// ApcObjectID is meaningful only with ApcObjectType, since the object can be of more than one
    /// class. Two sequence IDs are stored per object.
    /// </summary>
    [ComVisible(true), Guid("EE6DBA6E-C562-4e81-9B02-4319D05B3E55")]
    public interface IApcSequence : IObject, IDataServiceObject
    {
        int ControllerID { get; set; }
        int ApcObjectID { get; set; }
        int SequenceID1 { get; set; }
        int SequenceID2 { get; set; }
        Type ApcObjectType { get; set; }
    }
}
