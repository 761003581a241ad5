/*
 * Holds one named value given to a StateProcessor's Execute; the state machine fills Value from
 * its raw input list, or from a stored output whose key equals Name.
 */
using System;

namespace UtilityLibrary
{
    public class StateProcessorInput
    {
        public StateProcessorInput() { }

        public StateProcessorInput(string name, string type)
        {
            this.Name = name;
            this.Type = type;
        }

        public StateProcessorInput(string name, string type, object value)
        {
            this.Name = name;
            this.Type = type;
            this.Value = value;
        }

        public StateProcessorInput(string name, string type, string subType, object value)
        {
            this.Name = name;
            this.Type = type;
            this.SubType = subType;
            this.Value = value;
        }

        public string Type { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// ValidateParameter checks only Value's runtime type name, not the Type or SubType
        /// strings.
        /// </summary>
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
