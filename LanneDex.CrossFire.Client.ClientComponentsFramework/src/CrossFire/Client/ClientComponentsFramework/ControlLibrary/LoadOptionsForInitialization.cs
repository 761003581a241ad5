namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// What an ObjectSelectionControl lists when it first loads.
    /// </summary>
    public enum LoadOptionsForInitialization
    {
        None,
        ObjectsOnly,
        GroupsOnly,
        ObjectsAndGroups,
        // the temporary credential picker (107)
        OnlyLoadRequired,
    }
}
