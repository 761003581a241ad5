using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// Item to display usefull information in the combo box
    /// </summary>
    public class ComboItem : ToolStripItem
    {
        /// <summary>
        /// The type whose translated name this item shows; it is also the only thing Equals
        /// compares.
        /// </summary>
        private Type _classType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="classType"></param>
        public ComboItem(Type classType)
        {
            _classType = classType;
        }

        /// <summary>
        /// Return a string representation for the taype
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The combo shows the translated display name of the type, not its CLR name.
            return CoreUtilities.GetTranslatedNameFromType(_classType);
        }

        /// <summary>
        /// the type associated with this combo item
        /// </summary>
        public Type ClassType
        {
            get
            {
                return _classType;
            }
            set
            {
                _classType = value;
            }
        }

        /// <summary>
        /// Comparison of the type names
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Two items count as equal when they hold the same Type, whatever their text or other
            // state.
            return this.ClassType == (obj as ComboItem).ClassType;
        }

        /// <summary>
        /// Base implementation
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
