/*
 * Describes how one kind of manual action is written to the journal: its type name, journal action
 * code and whether it is momentary. Two further constructors chain to the basic one and add either
 * a display name or a custom journal builder.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ManualActionJournalInfo
    {
        public ManualActionJournalInfo(string actionTypeName, CrossFireJournalLogActionCode actionCode, bool isMomentaryAction)
        {
            ActionTypeName = actionTypeName;
            ActionCode = actionCode;
            IsMomentaryAction = isMomentaryAction;
        }

        public ManualActionJournalInfo(string actionTypeName, CrossFireJournalLogActionCode actionCode, bool isMomentaryAction, string displayName)
            : this(actionTypeName, actionCode, isMomentaryAction)
        {
            ActionDisplayName = displayName;
        }

        /// <summary>
        /// Use this overload when the default journal entry does not fit; the builder receives the
        /// manual action and its target object.
        /// </summary>
        public ManualActionJournalInfo(string actionTypeName, CrossFireJournalLogActionCode actionCode, bool isMomentaryAction, Func<ManualAction, DataServiceObject, Journaling4> buildCustomJournal)
            : this(actionTypeName, actionCode, isMomentaryAction)
        {
            BuildCustomJournal = buildCustomJournal;
        }

        public string ActionTypeName { get; set; }
        public CrossFireJournalLogActionCode ActionCode { get; set; }
        public string ActionDisplayName { get; set; }
        public bool IsMomentaryAction { get; set; }
        /// <summary>
        /// Stays null unless set by the builder constructor or by code in this assembly, and it can
        /// only be replaced from there.
        /// </summary>
        public Func<ManualAction, DataServiceObject, Journaling4> BuildCustomJournal { get; internal set; }
    }
}
