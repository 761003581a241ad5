/*
 * Locates and creates report factories by reflection. TypeManager supplies the types implementing
 * IReportFactory, and each is created through its public parameterless constructor with
 * Activator.CreateInstance. GetReportFactory resolves one factory by type name and reports unknown
 * or non-factory types as ReportConfigurationException, while GetReportFactories silently skips
 * created objects that are not factories.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ReportServiceLayer.Properties;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    public class ReportFactoryEngine : ContextBoundObject, IReportFactoryEngine
    {
        /// <summary>
        /// We use ActiveReports by default.
        /// </summary>
        /// <returns></returns>
        public IReportFactory GetDefaultReportFactory()
        {
            return new ActiveReportsFactory();
        }

        public ICollection<IReportFactory> GetReportFactories()
        {
            ICollection<IReportFactory> collection = new List<IReportFactory>();

            // Enumerate all known factories.
            Type [] types = TypeManager.Instance.FindTypesByInterface(typeof(IReportFactory));
            foreach (Type type in types)
            {
                // A type without a public parameterless constructor, or an abstract one, makes
                // CreateInstance throw, which aborts the whole enumeration rather than skipping
                // that type.
                IReportFactory factory = Activator.CreateInstance(type) as IReportFactory;
                if (factory != null)
                {
                    collection.Add(factory);
                }
            }

            return collection;
        }

        /// <summary>
        /// Create the ReportFactory object
        /// </summary>
        /// <param name="factoryTypeName">The name of the requested factory type.</param>
        /// <returns>Report factory object.</returns>
        public IReportFactory GetReportFactory(string factoryTypeName)
        {
            // A null result from TypeManager's indexer is treated as an unknown type name.
            Type factoryType = TypeManager.Instance[factoryTypeName];
            if (factoryType == null)
            {
                throw new ReportConfigurationException(factoryTypeName + " : " + Resources.FactoryUnknown);
            }

            // The as cast yields null when the created object is not an IReportFactory, which
            // becomes the ClassNotCreated error.
            IReportFactory factory = Activator.CreateInstance(factoryType) as IReportFactory;
            if (factory == null)
            {
                throw new ReportConfigurationException(factoryTypeName + " : " + Resources.ClassNotCreated);
            }

            return factory;
        }
    }
}
