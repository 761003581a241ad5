/*
 * Persists a single Beep flag for a play-sound action.
 */
namespace TORLEVO.Enterprise.Common.EventManagement
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    [PersistentClass("PlaySoundAction", false)]
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    [CLSCompliant(false)]
    public class PlaySoundAction : CoreActionItem
    {
        public PlaySoundAction()
        {
        }

        /// <summary>
        /// A nullable boolean column that defaults to false. An unset value also reads as false, so
        /// unset and an explicit false look the same.
        /// </summary>
        [PersistentProperty("Beep", DbType.Boolean, DefaultValue = false, Nullable = true, IsIndex = false)]
        public virtual bool Beep
        {
            get { return this["Beep"] == null ? false : (bool)this["Beep"]; }
            set { this["Beep"] = value; }
        }
    }
}
