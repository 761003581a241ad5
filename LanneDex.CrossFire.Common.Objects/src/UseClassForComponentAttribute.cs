using System;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Makes a class take its privilege component from another class: the operator's privilege
    /// checks look the component up under AlternateClassTypeFullName when the class has none of
    /// its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class UseClassForComponentAttribute : Attribute
    {
        public UseClassForComponentAttribute(string alternateClassTypeFullName)
        {
            AlternateClassTypeFullName = alternateClassTypeFullName;
        }

        public string AlternateClassTypeFullName { get; private set; }
    }
}
