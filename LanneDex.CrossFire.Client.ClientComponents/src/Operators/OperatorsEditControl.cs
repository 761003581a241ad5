namespace LanneDex.CrossFire.Client.ClientComponents.Operators
{
    /// <summary>
    /// The editor of an operator: one General page whose property grid edits the object that the
    /// client component form hands in through <see cref="DataObject"/> (name, description and
    /// partition stay on the form itself).
    /// </summary>
    public class OperatorsEditControl : PropertyGridEditControl
    {
    }
}
