namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// The editor of the CC8x family's doors, on which the iSTAR door editor builds: the door
    /// editor's form and behaviour, which the iSTAR editor overrides and extends.
    /// </summary>
    public class CC8xDoorEditControl : DoorEditControl
    {
        /// <summary>The door edited, as a CC8x family door.</summary>
        protected ICC8xDoor _CC8xDoor;

        public override IDataServiceObject DataObject
        {
            get { return base.DataObject; }
            set
            {
                _CC8xDoor = value as ICC8xDoor;
                base.DataObject = value;
            }
        }
    }
}
