/*
 * Builds the shared PinNotRequired action object, aimed at Reader objects, and ties it to this
 * client configuration class.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Makes a PIN not required on a Reader target.
    /// </summary>
    public class PinNotRequired : SetPropertyActionBase, IActionConfiguration
    {
        public PinNotRequired() : base()
        {
            // TargetType and ConfigurationType are stored as full type-name strings: Reader's name
            // and this class's own name.
            ActionObject = new NextGenAction.PinNotRequired() { TargetType = typeof(Reader).FullName, ConfigurationType = typeof(PinNotRequired).FullName };
        }
    }
}
