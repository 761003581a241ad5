using System.Collections.Generic;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// A collection of parameters that is related to the assessment of events.
    /// <remarks>
    /// To access the value of a parameter - the indexer property should be used.
    /// </remarks>
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects.EventAssess")]
    public class EventAssessParameters
    {
        #region fields

        [DataMember]
        private Dictionary<string, object> _parameters = new Dictionary<string, object>();

        #endregion

        #region public implementation

        /// <summary>
        /// Provides access for the current parameter value of the specified name.
        /// </summary>
        /// <param name="parameterName">The name of the parameter.</param>
        /// <returns>The requested parameter.</returns>
        public object this[string parameterName]
        {
            get
            {                                
                // Throws KeyNotFoundException for an unknown name; the setter adds or overwrites.
                return _parameters[parameterName];
            }

            set
            {                
                _parameters[parameterName] = value;
            }
        }

        /// <summary>
        /// Fills gaps in parameters from defaultParameters and returns the result, creating a new
        /// instance when parameters is null. A null defaultParameters leaves the input unchanged.
        /// </summary>
        public static EventAssessParameters ApplyDefaults(EventAssessParameters parameters, EventAssessParameters defaultParameters)
        {
            if (parameters == null)
            {
                parameters = new EventAssessParameters();
            }

            if (defaultParameters != null)
            {
                foreach (string name in defaultParameters._parameters.Keys)
                {
                    // A default also replaces an existing value whose runtime type differs. A
                    // null value counts as having no runtime type.
                    if (!parameters._parameters.ContainsKey(name) ||
                        (parameters[name] == null ? null : parameters[name].GetType()) !=
                        (defaultParameters[name] == null ? null : defaultParameters[name].GetType()))
                    {
                        // The default object is assigned directly, so reference-type defaults end
                        // up shared between both collections.
                        parameters[name] = defaultParameters[name];
                    }
                }
            }

            return parameters;
        }

        #endregion
    }
}
