/*
 * Holds a name fixed at construction and a value that can be given at construction or replaced
 * later through Value.
 */
namespace LanneDex.CrossFire.Common.Shared
{
    class XmlAttribute
    {
        string _name;
        string _value;

        /// <summary>
        /// The value stays null until it is assigned.
        /// </summary>
        internal XmlAttribute(string name)
        {
            this._name = name;
        }

        internal XmlAttribute(string name, string value) : this(name)
        {
            this._value = value;
        }

        /// <summary>
        /// Has no setter, so the name never changes after construction.
        /// </summary>
        internal string Name
        {
            get
            {
                return this._name;
            }
        }

        internal string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }
    }
}
