/*
 * Wraps a notification so it can be turned into three compressed byte forms on demand. The key
 * form is built from the sender's notification object, the optimized form from the sender's
 * optimized object, and the full form from the sender itself. Each form is built the first time
 * its property is read, under its own lock with a double null check, and is then cached for later
 * reads. The key and full forms use the non-interop compressor and log their size when verbose
 * tracing is on.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    internal class RemoteNotificationPackage : NotificationPackage, IDisposable
    {
        byte[] _keyArray;
        byte[] _optimizedArray;
        byte[] _actualArray;
        bool _priorityNotification = false;

        /// <summary>
        /// Each array has its own lock, so building one form does not block threads reading or
        /// building the other two.
        /// </summary>
        object _actualLock = new object();
        object _optimizedLock = new object();
        object _keyLock = new object();



        /// <summary>
        /// Copies sender, event args, async flag and notification type from the given package; all
        /// three arrays start null and are filled lazily.
        /// </summary>
        public RemoteNotificationPackage(NotificationPackage notificationPackage)
            : base(notificationPackage.Sender, notificationPackage.EventArgs,
            notificationPackage.IsAsynch, notificationPackage.NotificationType)
        {

        }

        public bool IsPriorityNotification
        {
            get { return _priorityNotification; }
        }

        public byte[] KeyArray
        {
            get
            {
                // The outer null check skips the lock once the array exists. The inner check stops
                // two threads that both saw null from compressing twice.
                if (_keyArray == null)
                {
                    lock (_keyLock)
                    {
                        if (_keyArray == null)
                        {
                            //If sender has a null notification object, we don't want this to occur.
                            //This kind of sender has no reference outside the call, which obviously defeats
                            //the purpose of the Key for Notification on Change.
                            if (Sender.NotificationObject == null)
                            {
                                if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceWarning)
                                {
                                    System.Diagnostics.Trace.WriteLine(
                                        string.Format(
                                        "Attempt to build KeyArray for object with NULL INotifier.NotificationObject. \n" +
                                        "Sender: {0}\nEventArgType: {1}",
                                        Sender.GetType().FullName, EventArgs.GetType().FullName));
                                }
                                // Nothing is cached here, so every later read repeats this check
                                // and writes the warning again.
                                return null;
                            }

                            // Uses the three-argument constructor, so the key package carries no
                            // notification type, and the notification object stands in for the
                            // sender.
                            NotificationPackage keyPackage =
                                new NotificationPackage(Sender.NotificationObject,
                                EventArgs, IsAsynch);

                            // Assigned only after compression finishes, so readers outside the
                            // lock see either null or the finished array.
                            _keyArray = CoreCompressionUtility.CompressNonInterop(keyPackage);

                            if (ClientInterfaceEngine.TraceClientSessionNotificationSize.TraceVerbose)
                            {
                                System.Diagnostics.Trace.WriteLine(
                                    string.Format("Built ObjectKey Array: \nMessageSize: {0}\nSender: {1}\nEventArgType: {2}",
                                    _keyArray.Length, Sender.GetType().FullName, EventArgs.GetType().FullName));
                            }

                        }
                    }
                }

                return _keyArray;
            }
        }


        public byte[] OptimizedArray
        {
            get
            {
                if (_optimizedArray == null)
                {
                    lock (_optimizedLock)
                    {
                        if (_optimizedArray == null)
                        {
                            // Same pattern as the key form, but the optimized object has no null
                            // check before packaging.
                            NotificationPackage optimizedPackage =
                                new NotificationPackage(Sender.OptimizedObject,
                                EventArgs, IsAsynch);

                            // Uses the plain compressor rather than the non-interop one, and no
                            // size is traced for this form.
                            _optimizedArray = CoreCompressionUtility.Compress(optimizedPackage);
                        }
                    }
                }

                return _optimizedArray;
            }
        }


        public byte[] ActualArray
        {
            get
            {
                if (_actualArray == null)
                {

                    lock (_actualLock)
                    {
                        if (_actualArray == null)
                        {
                            NotificationPackage actualPackage =
                                new NotificationPackage(Sender,
                                EventArgs, IsAsynch);

                            // The full sender is serialized here, so this form is usually the
                            // largest of the three.
                            _actualArray = CoreCompressionUtility.CompressNonInterop(actualPackage);

                            if (ClientInterfaceEngine.TraceClientSessionNotificationSize.TraceVerbose)
                            {

                                System.Diagnostics.Trace.WriteLine(
                                    string.Format("Built Actual Array: \nMessageSize: {0}\nSender: {1}\nEventArgType: {2}",
                                    _actualArray.Length, Sender.GetType().FullName, EventArgs.GetType().FullName));
                            }

                        }
                    }
                }

                return _actualArray;
            }
        }


        #region IDisposable Members

        /// <summary>
        /// Releases nothing, since the body of the Dispose overload is empty.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }


        void Dispose(bool disposing)
        {

        }

        #endregion
    }
}
