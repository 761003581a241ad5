/*
 * Carries the details of a broadcast to executors: a required verb, plus an optional target type
 * and source key that stay null or default when a shorter constructor is used. Verb, type and key
 * are fixed at construction. Only Response can be set afterwards, so a handler can hand a result
 * back to the code that raised the event.
 */
namespace LanneDex.CrossFire.Client.Core
{
    using System;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Core;


    public class BroadcastExecutorEventArgs : EventArgs
    {
        private Type _targetType;
        private string _verb;
        private ObjectKey _sourceKey;

        public BroadcastExecutorEventArgs(string verb)
        {
            // An empty verb is rejected here; the check reads Length, so a null verb throws
            // NullReferenceException rather than this exception.
            if (verb.Length == 0)
            {
                throw new ArgumentNullException("verb");
            }
            this._verb = verb;
        }

        public BroadcastExecutorEventArgs(string verb, Type targetType)
        {
            if (verb.Length == 0)
            {
                throw new ArgumentNullException("verb");
            }
            this._verb = verb;
            this._targetType = targetType;
        }

        public BroadcastExecutorEventArgs(string verb, Type targetType, ObjectKey sourceKey)
        {
            if (verb.Length == 0)
            {
                throw new ArgumentNullException("verb");
            }
            this._verb = verb;
            this._targetType = targetType;
            this._sourceKey = sourceKey;
        }

        public string VerbName
        {
            get { return _verb; }
        }

        public Type TargetType
        {
            get { return _targetType; }
        }

        public ObjectKey SourceKey
        {
            get { return _sourceKey; }
        }

        public object Response { get; set; }
    }
}
