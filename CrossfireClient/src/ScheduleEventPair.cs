/*
 * Holds a schedule ID paired with another ID, both settable integers.
 */
namespace CrossfireClient
{
    public class ScheduleEventPair
    {
        public int ScheduleID { get; set; }
        public int PairID { get; set; }
    }
}
