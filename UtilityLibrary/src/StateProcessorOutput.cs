/*
 * Carries one value returned by a StateProcessor. The state machine stores each returned output
 * under its dictionary key, replacing any earlier entry with that key. It copies the stored Value
 * into any later input whose Name equals that key, and sends DumpOutput's text to the
 * output-window handlers.
 */
using System;

namespace UtilityLibrary
{
    public class StateProcessorOutput
    {
        public enum OutputTypes : int { Command = 0, Output, UserOutput };

        public StateProcessorOutput() { }

        public StateProcessorOutput(string name, string type, OutputTypes outputType)
        {
            this.Name = name;
            this.Type = type;
            this.OutputType = outputType;
        }

        public StateProcessorOutput(string name, string type, string subType, object value, bool isGlobal, OutputTypes outputType)
        {
            this.Name = name;
            this.Type = type;
            this.SubType = subType;
            this.Value = value;
            this.IsGlobal = isGlobal;
            this.OutputType = outputType;
        }

        /// <summary>
        /// Value is assigned, not cloned, so a reference-type value stays shared between both
        /// instances.
        /// </summary>
        public StateProcessorOutput(StateProcessorOutput spo)
        {
            this.Name = spo.Name;
            this.Type = spo.Type;
            this.SubType = spo.SubType;
            this.Value = spo.Value;
            this.IsGlobal = spo.IsGlobal;
            this.OutputType = spo.OutputType;
        }

        public virtual string DumpOutput()
        {
            // An output with a null Value dumps as an empty string, which is still sent to the
            // output window.
            string result = "";
            if (Value != null)
            {
                result = string.Format("Name={0}, Type={1}, SubType={2}, Value={3}, IsGlobal={4}, OutputType={5}", 
                    Name, 
                    Type, 
                    SubType, 
                    Value.ToString(), 
                    IsGlobal, 
                    OutputType);
            }
            return result;
        }

        public OutputTypes OutputType { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        public string Name { get; set; }
        public object Value { get; set; }
        public bool IsGlobal { get; set; }
    }
}
