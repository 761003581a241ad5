/*
 * Supplies a runtime enum limited to two personnel journal message types, cardholder and email,
 * whose values the static constructor builds once and GetValues returns on every call.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    public class PersonnelMessageTypeRuntimeEnum : MessageTypeRuntimeEnum
    {
        /// <summary>
        /// Shared by all instances and filled only by the static constructor.
        /// </summary>
        private static RuntimeEnum[] _values;

        public PersonnelMessageTypeRuntimeEnum()
        {
        }

        public PersonnelMessageTypeRuntimeEnum(string value)
            : base(value)
        {
        }

        static PersonnelMessageTypeRuntimeEnum()
        {
            _values = new[]
            {
                new PersonnelMessageTypeRuntimeEnum(JournalLogMessageTypes.PersonnelCardholder.ToString()),
                new PersonnelMessageTypeRuntimeEnum(JournalLogMessageTypes.PersonnelEmail.ToString())
            };
        }

        /// <summary>
        /// Returns the same shared array each time.
        /// </summary>
        public override IEnumerable<RuntimeEnum> GetValues()
        {
            return _values;
        }
    }
}
