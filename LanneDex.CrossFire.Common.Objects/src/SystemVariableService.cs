/*
 * Looks up a system variable by category and name through SystemVariables and returns its
 * ValueObject as a string or an int.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    public class SystemVariableService : ISystemVariableService
    {
        public SystemVariableService()
        {
        }

        public string GetSystemVariableString(string category, string name)
        {
            IDataServiceObject systemVariable = SystemVariables.GetSystemVariable(category, name);
            object valueObject = systemVariable.Property["ValueObject"];
            
            // A null value becomes an empty string, not null.
            return Convert.ToString(valueObject);
        }

        public int GetSystemVariableInt(string category, string name)
        {
            IDataServiceObject systemVariable = SystemVariables.GetSystemVariable(category, name);
            object valueObject = systemVariable.Property["ValueObject"];

            // A null value becomes 0, a non-numeric string throws FormatException, and a number
            // outside the int range throws OverflowException.
            return Convert.ToInt32(valueObject);
        }
    }
}
