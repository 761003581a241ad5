using System;
using System.Collections.Generic;
using System.Linq;

namespace XPressEntry
{
/// <summary>
/// Thread-safe manager for operation IDs used to cancel server operations.
/// Automatically tracks operation lifecycle and cleans up completed operations.
/// </summary>
public class OperationContextCollection
{
    private List<Guid> _operationIds;
    private readonly object _lockObject;

    public OperationContextCollection()
    {
        _operationIds = new List<Guid>();
        _lockObject = new object();
    }

    /// <summary>
    /// Get all current operation IDs for cancellation
    /// </summary>
    public List<Guid> OperationIdsList
    {
        get
        {
            // Returns a snapshot copy, so callers may enumerate it while other threads add or
            // remove IDs.
            lock (_lockObject)
            {
                return _operationIds.ToList();
            }
        }
    }

    /// <summary>
    /// Create a new operation ID and track it for cancellation
    /// </summary>
    public Guid CreateOperationId()
    {
        // The ID is generated outside the lock, keeping the critical section to the list insertion
        // only.
        Guid operationID = Guid.NewGuid();
        lock (_lockObject)
        {
            _operationIds.Add(operationID);
        }
        return operationID;
    }

    /// <summary>
    /// Clear all tracked operation IDs
    /// </summary>
    public void ClearAllOperationIds()
    {
        lock (_lockObject)
        {
            _operationIds.Clear();
        }
    }

    /// <summary>
    /// Remove a specific operation ID from tracking (usually after completion)
    /// </summary>
    public void ClearOperationId(Guid operationID)
    {
        lock (_lockObject)
        {
            // The Contains check is redundant, since Remove on a missing item simply returns
            // false; clearing an unknown or already cancelled ID is harmless.
            if (_operationIds.Contains(operationID))
            {
                _operationIds.Remove(operationID);
            }
        }
    }

    /// <summary>
    /// Cancel all tracked operations on the server and clear the collection
    /// </summary>
    public void CancelAll(IXPressEntryAPI apiService)
    {
        List<Guid> idsToCancel;
        lock (_lockObject)
        {
            // The IDs are taken and cleared under one lock, so an ID created after this point is
            // not cancelled and not lost.
            idsToCancel = _operationIds.ToList(); // Create copy to avoid lock contention during server call
            // With nothing tracked, no server call is made.
            if (idsToCancel.Count == 0)
                return;
            _operationIds.Clear();
        }

        // Call server outside of lock to avoid blocking other threads
        apiService.CancelOperations(idsToCancel);
    }
}
}
