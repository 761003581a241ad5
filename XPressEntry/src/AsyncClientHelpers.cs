#pragma warning disable IDE1006 // Naming Styles

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace XPressEntry
{
/// <summary>
/// Helper class to properly handle async calls with operation IDs
/// </summary>
public class AsyncClientHelpers
{
    /// <summary>
    /// Executes an async operation with proper operation ID management and cleanup
    /// </summary>
    /// <typeparam name="T">Return type of the operation</typeparam>
    /// <param name="cancellationContext">Manager for operation cancellation</param>
    /// <param name="asyncFunc">Function that takes operation ID and returns Task&lt;T&gt;</param>
    /// <param name="onError">Optional error handler</param>
    /// <param name="errorContext">Context description for error logging</param>
    /// <returns>Result of the async operation or null on error</returns>
    public static async Task<T?> ExecuteWithOperationIdAsync<T>(
        OperationContextCollection cancellationContext,
        Func<Guid, Task<T?>> asyncFunc,
        Action<Exception, string>? onError = null,
        string errorContext = "async operation")
    {
        // The ID is registered before the call starts so a CancelAll issued while it runs includes
        // it.
        Guid operationId = cancellationContext.CreateOperationId();
        try
        {
            // The operation ID is handed to the delegate, which is expected to pass it to the
            // server so the server can match a cancel request to this call.
            return await asyncFunc(operationId);
        }
        catch (TaskCanceledException)
        {
            // Cancellation is treated as a normal outcome: it returns default and never reaches
            // onError.
            return default;
        }
        catch (OperationCanceledException)
        {
            // TaskCanceledException derives from OperationCanceledException, so this catch also
            // covers it; the separate catch above only makes the case explicit.
            return default;
        }
        catch (Exception ex)
        {
            // Any other failure is swallowed here; with no onError supplied, the caller sees only
            // a default result and cannot tell failure from a genuine default value.
            onError?.Invoke(ex, errorContext);
            return default;
        }
        finally
        {
            // Runs on success, cancellation and failure alike, so the collection never keeps the
            // IDs of finished calls. If CancelAll already removed the ID, this does nothing.
            cancellationContext.ClearOperationId(operationId);
        }
    }

    /// <summary>
    /// Shorthand method with built-in error handling and default error context
    /// </summary>
    /// <typeparam name="T">Return type of the operation</typeparam>
    /// <param name="operationId">Operation ID for tracking</param>
    /// <param name="asyncFunc">Function that takes operation ID and returns Task&lt;T&gt;</param>
    /// <param name="onError">Optional error handler</param>
    /// <param name="errorContext">Context description for error logging</param>
    /// <returns>Result of the async operation or null on error</returns>
    public static async Task<T?> ExecuteWithOperationIdAsync<T>(
        Guid operationId,
        Func<Guid, Task<T?>> asyncFunc,
        Action<Exception, string>? onError = null,
        string errorContext = "async operation")
    {
        // This overload never registers or clears the ID; the caller owns its lifecycle in the
        // OperationContextCollection.
        try
        {
            return await asyncFunc(operationId);
        }
        catch (TaskCanceledException)
        {
            return default;
        }
        catch (OperationCanceledException)
        {
            return default;
        }
        catch (Exception ex)
        {
            onError?.Invoke(ex, errorContext);
            return default;
        }
    }

    /// <summary>
    /// Executes multiple async operations in parallel with proper operation ID management
    /// </summary>
    /// <typeparam name="T">Return type of the operations</typeparam>
    /// <param name="cancellationContext">Manager for operation cancellation</param>
    /// <param name="asyncFuncs">Array of functions that take operation ID and return Task&lt;T&gt;</param>
    /// <param name="onError">Optional error handler</param>
    /// <param name="errorContext">Context description for error logging</param>
    /// <returns>Array of results from the async operations</returns>
    public static async Task<T?[]?> ExecuteParallelWithOperationIdsAsync<T>(
        OperationContextCollection cancellationContext,
        Func<Guid, Task<T?>>[] asyncFuncs,
        Action<Exception, string>? onError = null,
        string errorContext = "parallel async operations")
    {
        // The IDs are kept apart from the tasks so the finally block can clear every ID created
        // before a delegate threw synchronously.
        var operationIds = new List<Guid>();
        var tasks = new List<Task<T?>>();

        try
        {
            // Create operation IDs and start all tasks
            foreach (Func<Guid, Task<T?>> asyncFunc in asyncFuncs)
            {
                Guid operationId = cancellationContext.CreateOperationId();
                operationIds.Add(operationId);
                // Each delegate is invoked immediately, so all calls run concurrently. If one
                // throws while being invoked, the later delegates are never started, while the
                // earlier ones keep running unobserved.
                tasks.Add(asyncFunc(operationId));
            }

            // WhenAll rethrows only the first inner exception through await. One failed or
            // cancelled call makes the whole batch return null, and the results of the other calls
            // are discarded.
            await Task.WhenAll(tasks);

            // Return results
            var results = new T?[tasks.Count];
            for (int i = 0; i < tasks.Count; i++)
            {
                // Reading Result is non-blocking here because WhenAll has completed; result order
                // matches asyncFuncs order.
                results[i] = tasks[i].Result;
            }
            // An empty asyncFuncs array yields an empty array, not null.
            return results;
        }
        catch (TaskCanceledException)
        {
            // A null return means the batch was cancelled or failed; a non-null array always has
            // one entry per delegate.
            return null;
        }
        catch (OperationCanceledException)
        {
            return null;
        }
        catch (Exception ex)
        {
            onError?.Invoke(ex, errorContext);
            return null;
        }
        finally
        {
            // This clears the IDs even for tasks still running after an early synchronous throw,
            // so a later CancelAll will not reach them.
            foreach (Guid id in operationIds)
            {
                cancellationContext.ClearOperationId(id);
            }
        }
    }

    /// <summary>
    /// Executes multiple named async operations with proper operation ID management
    /// </summary>
    /// <typeparam name="T">Return type of the operations</typeparam>
    /// <param name="cancellationContext">Manager for operation cancellation</param>
    /// <param name="operations">Dictionary of named operations that take operation ID and return Task&lt;T&gt;</param>
    /// <param name="onError">Optional error handler</param>
    /// <param name="errorContext">Context description for error logging</param>
    /// <returns>Dictionary of named results from the async operations</returns>
    public static async Task<Dictionary<string, T?>?> ExecuteParallelNamedAsync<T>(
        OperationContextCollection cancellationContext,
        Dictionary<string, Func<Guid, Task<T?>>> operations,
        Action<Exception, string>? onError = null,
        string errorContext = "parallel async operations")
    {
        var operationIds = new Dictionary<string, Guid>();
        var tasks = new Dictionary<string, Task<T?>>();

        try
        {
            // Create operation IDs and start all tasks
            foreach (var kvp in operations)
            {
                Guid operationId = cancellationContext.CreateOperationId();
                // The keys come from a Dictionary and are unique, so no ID or task is overwritten.
                operationIds[kvp.Key] = operationId;
                tasks[kvp.Key] = kvp.Value(operationId);
            }

            // As in the array version, any single failure or cancellation discards all results and
            // returns null.
            await Task.WhenAll(tasks.Values);

            // Return results
            var results = new Dictionary<string, T?>();
            foreach (var kvp in tasks)
            {
                // The keys match the input dictionary; enumeration order is not guaranteed by
                // Dictionary.
                results[kvp.Key] = kvp.Value.Result;
            }
            return results;
        }
        catch (TaskCanceledException)
        {
            return null;
        }
        catch (OperationCanceledException)
        {
            return null;
        }
        catch (Exception ex)
        {
            onError?.Invoke(ex, errorContext);
            return null;
        }
        finally
        {
            foreach (var operationId in operationIds.Values)
            {
                cancellationContext.ClearOperationId(operationId);
            }
        }
    }

    /// <summary>
    /// Helper class for named parallel operations
    /// </summary>
    /// <typeparam name="T">Return type of the operation</typeparam>
    public class NamedAsyncOperation<T>
    {
        /// <summary>
        /// The fields are set only in the constructor, so instances are effectively immutable; no
        /// null checks are made.
        /// </summary>
        private string _Name;
        private Func<Guid, Task<T?>> _AsyncFunc;

        public string Name
        {
            get => _Name;
        }

        public Func<Guid, Task<T?>> AsyncFunc
        {
            get => _AsyncFunc;
        }

        /// <summary>
        /// Constructor for named async operation
        /// </summary>
        /// <param name="name">Name of the operation</param>
        /// <param name="asyncFunc">Function that takes operation ID and returns Task&lt;T&gt;</param>
        public NamedAsyncOperation(string name, Func<Guid, Task<T?>> asyncFunc)
        {
            _Name = name;
            _AsyncFunc = asyncFunc;
        }
    }
}
}
