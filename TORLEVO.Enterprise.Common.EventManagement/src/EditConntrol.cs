/*
 * Lists editor control kinds; ObjectSelector shares ListBox's underlying value, so both compare
 * equal.
 */
namespace TORLEVO.Enterprise.Common.EventManagement
{
    public enum EditConntrol
    {
        Auto,
        TextBlock,
        TextBox,
        ComboBox,
        ListBox,
        ObjectSelector = ListBox,
        TypeSelctor,
        CheckBox,
        Custom
    }
}
