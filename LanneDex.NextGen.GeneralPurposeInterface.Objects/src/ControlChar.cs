namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
    /// <summary>
    /// The bracketed control-token parser of the data service layer, taking this namespace's
    /// keyboard type: both enums give Command 0 (angle brackets) and Action 1 (square brackets).
    /// </summary>
    public class ControlChar : LanneDex.CrossFire.Common.DataServiceLayer.ControlChar
    {
        public ControlChar(KeyboardType keyboardType)
            : base((LanneDex.CrossFire.Common.DataServiceLayer.KeyboardType)(int)keyboardType)
        {
        }
    }
}
