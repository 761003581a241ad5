/*
 * Collects the synchronization work for one owner as a list of connection-string and scope pairs,
 * leaving out scopes that SyncSchemaManagement reports as one-sided. The collection is its own
 * enumerator: GetEnumerator returns the same object, so all enumerations share one position, and
 * Reset must be called before the list can be walked again. Each SynchronizationArgumentTask ties
 * a local connection string to a SynchronizationScope and exposes that scope's name.
 */
using Microsoft.Synchronization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    public class SynchronizationTasks : IEnumerable<SynchronizationArgumentTask>, IEnumerator<SynchronizationArgumentTask>
    {
        private SyncDirectionOrder _currentDirection;
        private int _enumeratorPosition = -1;

        public SynchronizationTasks()
        {
            this.SynchronizationTaskList = new List<SynchronizationArgumentTask>();
        }

        internal SyncDirectionOrder CurrentDirection
        {
            get
            {
                return this._currentDirection;
            }
            set
            {
                // A value equal to Download or Upload is traced at error level and rejected with
                // ArgumentException. Any other value is stored.
                if ((value == SyncDirectionOrder.Download) || (value == SyncDirectionOrder.Upload))
                {
                    string message = string.Format("Sync Services does not support combined directions.  The direction {0} is not allowed.", Enum.GetName(typeof(SyncDirectionOrder), value));
                    if (SynchronizationServices.TraceSwitch.TraceError)
                    {
                        Trace.WriteLine(message);
                    }
                    throw new ArgumentException(message);
                }
                this._currentDirection = value;
            }
        }

        internal List<SynchronizationArgumentTask> SynchronizationTaskList { get; private set; }

        internal SynchronizationItem TaskOwner { get; set; }

        internal void AddTask(string connectionString, SynchronizationScope scope)
        {
            // Scopes reported as one-sided are dropped without notice, so the task count can be
            // lower than the number of AddTask calls.
            if (SyncSchemaManagement.OneSidedScope(scope.ScopeName))
                return;
            this.SynchronizationTaskList.Add(new SynchronizationArgumentTask(connectionString, scope));
        }



        #region IEnumerable<SynchronizationArgumentTask> Members

        public IEnumerator<SynchronizationArgumentTask> GetEnumerator()
        {
            // Returns this instance without resetting the position. A second foreach after a
            // complete one yields nothing, and nested loops over the same object move one shared
            // position.
            return this;
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this;
        }

        #endregion

        #region IEnumerator<SynchronizationArgumentTask> Members

        public SynchronizationArgumentTask Current
        {
            get
            {
                // Null before the first MoveNext, while the position is still -1, and whenever the
                // list is empty.
                if (0 <= _enumeratorPosition && _enumeratorPosition < SynchronizationTaskList.Count)
                    return SynchronizationTaskList[_enumeratorPosition];
                return null;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only suppresses finalization and keeps the position, so the Dispose that foreach calls
        /// does not rewind the enumerator.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IEnumerator Members

        object IEnumerator.Current
        {
            get { return this.Current; }
        }

        public bool MoveNext()
        {
            // Advances only while a next item exists. With three tasks it moves to 0, 1 and 2, and
            // the fourth call returns false. With no tasks the first call returns false.
            if (_enumeratorPosition < (SynchronizationTaskList.Count - 1))
            {
                _enumeratorPosition++;
                return true;
            }
            return false;
        }

        public void Reset()
        {
            _enumeratorPosition = -1;
        }

        #endregion
    }

    public class SynchronizationArgumentTask
    {
        internal SynchronizationArgumentTask(String connectionString,
                                             SynchronizationScope scope)
        {
            this.LocalConnectionString = connectionString;
            this.Scope = scope;
        }

        internal string LocalConnectionString { get; set; }

        internal SynchronizationScope Scope { get; set; }


        internal string ScopeName
        {
            get
            {
                // Throws NullReferenceException if Scope is null, and ToString does the same
                // because it reads this property.
                return this.Scope.ScopeName;
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("SynchronizationArgumentTask");
            sb.AppendFormat("{0} {1}", "LocalConnectionString is", this.LocalConnectionString);
            sb.AppendLine();
            sb.AppendFormat("{0} {1}", "ScopeName is", this.ScopeName);
            sb.AppendLine();
            return sb.ToString();
        }

    }
}
