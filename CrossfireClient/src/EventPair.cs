/*
 * Keeps a record of each call with a description, three IDs and the local creation time.
 * AddEventPair files records in a static dictionary keyed by objectID under a shared lock.
 * DumpEventPair prints one key's records, oldest first.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Text;

namespace CrossfireClient
{
	public class EventPair
	{
		public DateTime CreatedAt { get; set; }
		public int ScheduleID { get; set; }
		public int SourceEventID { get; set; }
		public int PairID { get; set; }
		public string Description { get; set; }

		public EventPair() {
			CreatedAt = DateTime.Now;
		}

		public override string ToString() {
			// The time format is 12-hour with AM/PM, unpadded fields and six fractional-second
			// digits.
			return string.Format("{0}\t\tCreatedAt={1}\tPairID={2}\tScheduleID={3}\tSourceEventID={4}",
				Description, CreatedAt.ToString("M/d/y h:m:s.ffffff tt"), PairID, ScheduleID, SourceEventID);
		}

		/// <summary>
		/// Records are only ever added; nothing in this class removes them, so the lists grow for
		/// the life of the process.
		/// </summary>
		static IDictionary<int, IList<EventPair>> _eventPairRecords = new Dictionary<int, IList<EventPair>>();

		//Need lock key
		public static object eventPairRecordsObjectSync = new object();
		public static void AddEventPair(string description, int objectID, int scheduleID, int sourceEventID) {
			var newEP = new EventPair() {
				Description = description, PairID = objectID, ScheduleID = scheduleID, SourceEventID = sourceEventID
			};

			lock (eventPairRecordsObjectSync) {
				if (_eventPairRecords.ContainsKey(objectID)) {
					_eventPairRecords[objectID].Add(newEP);
				}
				else {
					_eventPairRecords.Add(objectID, new List<EventPair>() { newEP });
				}
			}
		}

		public static string DumpEventPair(int objectID) {
			var sb = new StringBuilder();
			lock (eventPairRecordsObjectSync) {
				// Throws KeyNotFoundException for an objectID that was never added. Records with
				// equal CreatedAt keep insertion order, because OrderBy is stable.
				foreach (var e in _eventPairRecords[objectID].OrderBy(e => e.CreatedAt)) {
					sb.Append(string.Format("{0}{1}", e.ToString(), System.Environment.NewLine));
				}
			}
			return sb.ToString();
		}
	}
}
