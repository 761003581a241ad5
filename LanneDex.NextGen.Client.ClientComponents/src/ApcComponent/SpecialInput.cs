namespace LanneDex.NextGen.Client.ClientComponents.ApcComponent
{
    /// <summary>
    /// The rows of an apC panel's status input grid: its tamper and power fail inputs.
    /// </summary>
    public enum SpecialInput
    {
        Tamper = 0,
        PowerFail = 1
    }
}
