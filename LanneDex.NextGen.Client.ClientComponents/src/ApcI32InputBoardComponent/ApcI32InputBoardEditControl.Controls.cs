namespace LanneDex.NextGen.Client.ClientComponents.ApcI32InputBoardComponent
{
    public partial class ApcI32InputBoardEditControl
    {
        // the board edited and the parent form's name, enabled and maintenance mode boxes
        private LanneDex.NextGen.Common.SecurityObjectDefinitions.IApcBoard _boardObj;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
    }
}
