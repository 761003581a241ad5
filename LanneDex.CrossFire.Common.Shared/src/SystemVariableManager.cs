/*
 * Lazily finds and caches the ISystemVariableService used by the process. On first access,
 * TypeManager is asked for the types that implement the interface. The first type found is created
 * through its first public constructor, called with no arguments, and later reads return the
 * cached instance.
 */
using System;
using System.Reflection;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Class for handling the systemvariables management
    /// </summary>
    public static class SystemVariableManager
    {
        private static ISystemVariableService _systemVariable;

        static SystemVariableManager()
        {
        }

        public static ISystemVariableService SystemVariableService
        {
            get
            {
                if (_systemVariable == null)
                {
                    Type[] types = TypeManager.Instance.FindTypesByInterface(typeof(ISystemVariableService));
                    // No implementing type, or no public constructor, raises
                    // TypeInitializationException naming the interface or the type.
                    if (types.Length == 0)
                        throw new TypeInitializationException("ISystemVariableService", null);

                    ConstructorInfo[] cis = types[0].GetConstructors();
                    if (cis.Length == 0)
                        throw new TypeInitializationException(types[0].FullName, null);

                    _systemVariable = cis[0].Invoke(null) as ISystemVariableService;
                }
                return _systemVariable;
            }
        }

    }
}
