using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    /// <summary>
    /// Turns lists of IParameter into XML and back, using one shared serializer built from every
    /// type that implements IParameter.
    /// </summary>
    [Serializable]
    public class ParameterFactory 
    {
        private static XmlSerializer _serializer = null;

        #region Constructor

        public ParameterFactory()
        {
        }

        #endregion //Constructor

        #region Public Methods

        /// <summary>
        /// Get the array with known parameter types.
        /// </summary>
        /// <returns></returns>
        public static Type[] GetParameterTypes()
        {
            // Enumerate Parameter interface.
            Type[] types = TypeManager.Instance.FindTypesByInterface(typeof(IParameter));

            // Every type found here is passed to the serializer as a known type, so a parameter
            // type that isn't found cannot be read or written.
            return types;
        }

        /// <summary>
        /// Create a collection of IParameter-s.
        /// </summary>
        /// <param name="encodedParameters">Encoded collection of IParameter instances.</param>
        /// <returns>The collection of IParameter-s.</returns>
        public ICollection<IParameter> CreateParameters(string encodedParameters)
        {
            ICollection<IParameter> collection = new List<IParameter>();

            // Null or empty input gives an empty list, not null.
            if (encodedParameters != null && encodedParameters.Length > 0) // Ignore null or empty string.
            {
                // Create reader.
                StringReader sr = new StringReader(encodedParameters);

                // Note: using ArrayList because the encodedParameters are in array inside root node.
                ICollection params_list = Serializer.Deserialize(sr) as ArrayList;
                // If the XML root is not an ArrayList, params_list is null and this loop throws.
                foreach (IParameter param in params_list)
                {
                    collection.Add(param);
                }
            }

            return collection;
        }

        /// <summary>
        /// Encode collection of IParameter-s into xml string.
        /// </summary>
        /// <param name="parameters">Collection to be encoded.</param>
        /// <returns>Encoded collection.</returns>
        public string XmlEncodeParameters(ICollection<IParameter> parameters)
        {
            StringWriter stringWriter = new StringWriter();

            // The list is wrapped in an ArrayList so the root matches the typeof(ArrayList)
            // serializer that CreateParameters reads with.
            Serializer.Serialize(stringWriter, new ArrayList((ICollection)parameters));

            return stringWriter.ToString();
        }

        #endregion //Public Methods

        #region Private members

        /// <summary>
        /// Returns the serializer; fist time called it creates + caches it.
        /// </summary>
        private static XmlSerializer Serializer
        {
            get
            {
                // Double-checked lazy creation. Building an XmlSerializer with extra types is
                // expensive, so it is done once per process. Parameter types added after that
                // first call are not picked up.
                if (_serializer == null)
                {
                    lock (typeof(ParameterFactory)) // don't really need lock. cause it is too rare operation, but for safety...
                    {
                        if (_serializer == null) // much, much rare.
                        {
                            _serializer = new XmlSerializer(typeof(ArrayList), GetParameterTypes());
                        }
                    }
                }

                return _serializer;
            }
        }

        #endregion //Private members

    }
}
