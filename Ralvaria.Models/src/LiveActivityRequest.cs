using System.Linq;

namespace Ralvaria.Models
{
    /// <summary>
    /// A LiveActivity Request object that is sent/received via the WCF operations for RetrieveLiveActivity.
    /// This object defines the type of entry, the badge number, and where the activity came from (door or gate)
    /// </summary>
    public class LiveActivityRequest
    {
        private string _badge_no;
        private int _door_id;
        private LiveActivityType _type;

        /// <summary>
        /// Constructor for LiveActivityRequest object.
        /// </summary>
        public LiveActivityRequest()
        { }

        /// <summary>
        /// The badge number being requested.  Typically this would be empty for "Events", and populated for "Badge" grid labels
        /// </summary>
        public string badge_no
        {
            // Typically empty for "Events" and filled for "Badge" grid labels.
            get { return _badge_no; }
            set { _badge_no = value; }
        }

        /// <summary>
        /// The door id that the log entry CAME FROM.  Typically this could be -2050 ("Gate") instead of an actualy door
        /// </summary>
        public int door_id
        {
            // May hold a value such as -2050 for a gate rather than a real door id.
            get { return _door_id; }
            set { _door_id = value; }
        }

        /// <summary>
        /// The LiveActivityType for the transaction.  Types are ENTRY, EXIT, MUSTER, and VERIFY
        /// </summary>
        public LiveActivityType type
        {
            get { return _type; }
            set { _type = value; }
        }


        /// <summary>
        /// LiveActivityType Enumerator.  Types are ENTRY, EXIT, MUSTER, and VERIFY
        /// </summary>
        public enum LiveActivityType
        {
            /// <summary>
            /// Values are explicit from 0 upward, so inserting a member before VERIFY shifts the
            /// numbers seen by the other side of the exchange.
            /// </summary>
            ENTRY = 0,
            EXIT,
            MUSTER,
            VERIFY
        };
    }
}
