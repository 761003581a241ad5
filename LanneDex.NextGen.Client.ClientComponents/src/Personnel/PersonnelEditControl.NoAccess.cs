namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelEditControl
    {
        /// <summary>
        /// Names of the user-defined field controls the operator has no access to, personnel and
        /// credential ones; the personnel view designer marks their fields no-access.
        /// </summary>
        public System.Collections.Generic.List<string> GetNoAccessControls()
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            foreach (UdfMap map in _udfMapNoAccessPerson)
            {
                if (map.UdfControl != null) names.Add(map.UdfControl.Name);
            }
            foreach (UdfMap map in _udfMapNoAccessCreden)
            {
                if (map.UdfControl != null) names.Add(map.UdfControl.Name);
            }
            return names;
        }
    }
}
