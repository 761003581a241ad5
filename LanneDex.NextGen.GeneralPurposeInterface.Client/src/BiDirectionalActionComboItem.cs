/*
 * Wraps a bi-directional action id so a list can show that action's name. ToString looks the
 * action up by ObjectID through the shared client-server connection on every call. It returns an
 * empty string for id 0, or when no action with that id is found.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    class BiDirectionalActionComboItem
    {
        int _actionId;

        public BiDirectionalActionComboItem(int actionId)
        {
            _actionId = actionId;
        }

        public override string ToString()
        {
            if (_actionId == 0)
            {
                return string.Empty;
            }

            Objects.BiDirectionalAction action = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Objects.BiDirectionalAction), "ObjectID = ?", _actionId) as Objects.BiDirectionalAction;

            if (action != null)
            {
                return action.Name;
            }
                        
            return "";
        }
       
        public int ActionId
        {
            get { return _actionId; }
        }
    }
}
