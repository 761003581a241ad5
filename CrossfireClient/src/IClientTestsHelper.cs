/*
 * Declares test-only operations on a client: acknowledging, activating and deactivating events,
 * journal state changes, schedule intervals, controller online state, partition setup and cleanup,
 * and collected test messages.
 */
using System.Collections.Generic;
using LanneDex.NextGen.Common.SecurityObjects;

namespace CrossfireClient
{
	public interface IClientTestsHelper
	{
		void AcknowledgeEvent(int objectID);

		void ActivateEvent(int objectID);

		void DeactivateEvent(int objectID);

		void JournalStateChanged(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject obj, int code, int messageCode);

		void RemoveAndAddScheduleTimeIntervals(string scheduleType, int objectId);

		void SetIStarOffLine(iStarController controller);

		void SetIStarOnLine(iStarController controller);

		IList<string> TestMessages { get; }

		void ToggleIStarControllerOnlineState(int objectID);

		void CreatePartition(int number);

		void CleanupPartitions();

		/// <summary>
		/// Reports a problem through the out error string rather than through a return value.
		/// </summary>
		void CreateSQLStatementForType(string type, out string error);
	}
}
