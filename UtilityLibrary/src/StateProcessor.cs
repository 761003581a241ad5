using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UtilityLibrary
{
    /// <summary>
    /// Base state processor class.  Override the Execute method to perform specialized logic during a state.
    /// </summary>
    public abstract class StateProcessor
    {
        #region Public Properties
        /// <summary>
        /// Stops processing if true.
        /// </summary>
        public bool IsComplete { get; set; }

        /// <summary>
        /// The .Net assembly in which the class is defined.
        /// </summary>
        public string AssemblyName { get; set; }

        /// <summary>
        /// The .Net namespace:classname where the method that will perform the when this state is active.
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// The method to call to perform the intended state function.
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// The inputs to the State Processor.
        /// </summary>
        public IDictionary<string, StateProcessorInput> Inputs { get; set; }

        /// <summary>
        /// The names of the variables to available as ouputs.
        /// </summary>
        public IDictionary<string, StateProcessorOutput> OutputsInfo { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public StateProcessor()
        {
            this.Inputs = new Dictionary<string, StateProcessorInput>();
            this.OutputsInfo = new Dictionary<string, StateProcessorOutput>();
        }
        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// Sub classes should override this method to provide specialized input processing.
        /// </summary>
        public virtual IDictionary<string, StateProcessorOutput> Execute(IDictionary<string, StateProcessorInput> inputs)
        {
            return null;
        }
        #endregion Public Methods

        #region Protected Methods
        /// <summary>
        /// Validates an expected StateProcessorInput reference in the list of StateProcessorInputs.
        /// </summary>
        protected StateProcessorInput ValidateParameter(IDictionary<string, StateProcessorInput> inputs, string name, string genericType, string[] subTypes)
        {
            if (!inputs.ContainsKey(name))
            {
                // Get call stack
                StackTrace stackTrace = new StackTrace();
                // ArgumentOutOfRangeException(string) treats the text as the parameter name, so
                // the message appears as ParamName.
                throw new ArgumentOutOfRangeException(string.Format("Expecting Parameter named '{0}'.{1}{2}", name, Environment.NewLine, stackTrace.ToString()));
            }

            //If the passed in parameter record is in the below format... then print an error indicting such.
            StateProcessorInput parameter = inputs[name];

            Type[] subTypesConverted = new Type[subTypes.Length];
            for (int i = 0; i < subTypes.Length; i++)
            {
                // Type.GetType returns null for names it cannot resolve, such as
                // non-assembly-qualified types outside mscorlib.
                subTypesConverted[i] = Type.GetType(subTypes[i]);
            }
            Type type = Type.GetType(genericType).MakeGenericType(subTypesConverted);
            // Comparing full names requires the exact constructed type, so a subclass or other
            // implementation of the interface is rejected.
            if (type.FullName != parameter.Value.GetType().FullName)
            {
                throw new ArgumentOutOfRangeException(string.Format("Expecting a parameter named '{0}' with a type of '{1}'.", name, type.FullName));
            }
            return parameter;
        }

        /// <summary>
        /// Validates and expected StateProcessorInput reference in the list of StateProcessorInputs.
        /// </summary>
        protected StateProcessorInput ValidateParameter(IDictionary<string, StateProcessorInput> inputs, string name, string type)
        {
            if (!inputs.ContainsKey(name))
            {
                // Get call stack
                StackTrace stackTrace = new StackTrace();
                throw new ArgumentOutOfRangeException(string.Format("Expecting Parameter named '{0}'.{1}{2}", name, Environment.NewLine, stackTrace.ToString()));
            }

            StateProcessorInput parameter = inputs[name];
            // A null value passes any type check.
            if (parameter.Value != null)
            {
                string fullName = parameter.Value.GetType().FullName;
                if (type != fullName)
                {
                    StackTrace stackTrace = new StackTrace();
                    throw new ArgumentOutOfRangeException(string.Format("Expecting a parameter named '{0}' with a type of '{1}'.{2}{3}", name, type, Environment.NewLine, stackTrace.ToString()));
                }
            }
            return parameter;
        }

        /// <summary>
        /// Validates the number of StateProcessorInputs in the Inputs collection.
        /// </summary>
        protected void ValidateInputs(IDictionary<string, StateProcessorInput> inputs, int correctCount)
        {
            if ((inputs == null) || (inputs.Count == 0))
            {
                StackTrace stackTrace = new StackTrace();
                throw new ArgumentNullException(@"Expecting Inputs." + Environment.NewLine + stackTrace.ToString());
            }

            // The count must match exactly; extra inputs, including the "Inputs" entry the state
            // machine adds, count toward it.
            if (inputs.Count != correctCount)
            {
                StackTrace stackTrace = new StackTrace();
                throw new ArgumentOutOfRangeException(@"Incorrect number of inputs." + Environment.NewLine + stackTrace.ToString());
            }
        }
        #endregion Protected Methods
    }
}
