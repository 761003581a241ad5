using System;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The limits and abilities of a controller type, read from the controller class (inherited
    /// attributes included): Controller carries the defaults, a controller type that differs
    /// (ApcController) states its own. Editors and validation read the card format, facility code
    /// and elevator limits and the output and card format options from here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ControllerOptionsAttribute : Attribute
    {
        public ControllerOptionsAttribute()
        {
            MaxCardFormats = 10;
            MaxFacilityCodes = 450;
            MaxElevators = int.MaxValue;
        }

        /// <summary>Card formats a reader of this controller type may hold.</summary>
        public int MaxCardFormats { get; set; }

        /// <summary>Facility codes the card formats of one reader may hold together.</summary>
        public int MaxFacilityCodes { get; set; }

        /// <summary>Elevators one person's custom clearances may name on this controller type.</summary>
        public int MaxElevators { get; set; }

        /// <summary>Whether one input status may activate more than one output.</summary>
        public bool SupportsMultipleOutputActivation { get; set; }

        /// <summary>Whether a reader's card format choice is narrowed by the formats that use offsets (apC).</summary>
        public bool IncludeReaderCardFormatsWithOffsets { get; set; }

        /// <summary>Whether the outputs assigned to a button are kept from being edited.</summary>
        public bool DisableAssignedButtonOutputs { get; set; }
    }
}
