/*
 * Defines a runtime enumeration whose values are the full type names of four door action classes,
 * and supplies display names for them. GetValues hands back one shared static array.
 * GetTranslatedName first looks the name up as a resource key, then, if TypeManager resolves the
 * same name to a type, replaces that text with the type's translated name.
 */
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Collections.Generic;
using System.Globalization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public class DoorActionTypeRuntimeEnum : RuntimeEnum
    {
        #region Properties

        /// <summary>
        /// Each value's string is Type.ToString(), the namespace-qualified class name, which is
        /// also the key GetTranslatedName passes to both the resource manager and TypeManager.
        /// </summary>
        private static RuntimeEnum[] _values = new DoorActionTypeRuntimeEnum[]
        {
            new DoorActionTypeRuntimeEnum(typeof(CheckInVisitorsDoorActionItem).ToString()),
            new DoorActionTypeRuntimeEnum(typeof(CheckOutVisitorsDoorActionItem).ToString()),
            new DoorActionTypeRuntimeEnum(typeof(CheckOutVisitorsAndReturnBadgeDoorActionItem).ToString()),
            new DoorActionTypeRuntimeEnum(typeof(RequestClearanceDoorActionItem).ToString())
            };

        #endregion Properties

        #region Constructors

        public DoorActionTypeRuntimeEnum() { }

        public DoorActionTypeRuntimeEnum(string value)
            : base(value)
        {
        }
        #endregion Constructors

        #region Methods

        public override string GetTranslatedName(CultureInfo culture)
        {
            string readerDoorTypeString = Properties.Resources.ResourceManager.GetString(Name);
            var type = TypeManager.Instance[Name];
            if (type != null)
            {
                readerDoorTypeString = CoreUtilities.GetTranslatedNameFromType(type, culture);
            }

            return readerDoorTypeString;
        }

        public override IEnumerable<RuntimeEnum> GetValues()
        {
            return _values;
        }

        #endregion Methods
    }
}
