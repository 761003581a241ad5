namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;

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

        /// <summary>
        /// Whether the door's controller has a PIM485 board (wireless locks behind PIM485 readers).
        /// </summary>
        protected bool ContainsPIM485()
        {
            return ControllerHasBoard(typeof(iStarPIM485Board));
        }

        /// <summary>
        /// Whether the door's controller has an Aperio hub board (Aperio locks on its 485 bus).
        /// </summary>
        protected bool ContainsAperio485()
        {
            return ControllerHasBoard(typeof(iStarAperioHubBoard));
        }

        private bool ControllerHasBoard(System.Type boardType)
        {
            if (_CC8xDoor == null)
            {
                return false;
            }
            IDataServiceCollection boards = ClientServerConnection.Instance.FindCollection(boardType, "ControllerID = ?", new object[] { _CC8xDoor.ControllerID }) as IDataServiceCollection;
            if (boards == null)
            {
                return false;
            }
            bool found = boards.Count > 0;
            boards.Dispose();
            return found;
        }
    }
}
