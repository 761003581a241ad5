using System;

namespace CommandLine
{
    /// <summary>
    /// Marks a field that a command line argument of the same name fills, and how the argument is taken.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ArgumentAttribute : Attribute
    {
        private readonly ArgumentType _type;

        public ArgumentAttribute(ArgumentType type)
        {
            _type = type;
        }

        public ArgumentType Type
        {
            get { return _type; }
        }
    }
}
