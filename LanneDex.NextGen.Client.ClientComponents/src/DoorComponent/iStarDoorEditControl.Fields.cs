namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class iStarDoorEditControl
    {
        // the parent form's maintenance mode box
        protected System.Windows.Forms.CheckBox maintenanceModeCheckBox;
    }
}
