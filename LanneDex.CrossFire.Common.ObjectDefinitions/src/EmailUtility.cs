/*
 * Lazily creates and caches one IEmailCommon implementation, found through TypeManager by its
 * interface, and forwards the two static email calls to it. The Instance getter locks on _lock, so
 * only one thread at a time searches for and builds the object. The first matching type is created
 * with no arguments and kept for the rest of the process. If no type is found or creation fails,
 * nothing is cached, null is returned, and the next access tries again.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    public class EmailUtility
    {
        #region FIELDS
        private static object _lock = new object();
        /// <summary>
        /// The level of this switch comes from configuration under the name "EmailUtility". The
        /// message below is written only when that level is Error or higher.
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("EmailUtility", "IEmailCommonMaker");
        static IEmailCommon _emailCommonInstance;
        #endregion

        #region PROPERTIES
        public static IEmailCommon Instance
        {
            get
            {
                lock (_lock)
                {
                    if (_emailCommonInstance == null)
                    {
                        // If no type implements IEmailCommon, the field stays null and the getter
                        // returns null. Later accesses search again.
                        Type[] emailCommonType = TypeManager.Instance.FindTypesByInterface(typeof(IEmailCommon));
                        if (emailCommonType != null && emailCommonType.Length > 0)
                        {
                            // CreateInstance with a null argument array calls the type's
                            // parameterless constructor. The as cast gives null if the object is
                            // not an IEmailCommon.
                            _emailCommonInstance = emailCommonType[0].InvokeMember(emailCommonType[0].FullName,
                                                                                      BindingFlags.CreateInstance,
                                                                                      null,
                                                                                      null,
                                                                                      null,
                                                                                      System.Globalization.CultureInfo.InvariantCulture) as IEmailCommon;
                            if (_emailCommonInstance == null)
                            {
                                string message = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                                               "Unable to invoke type {0}",
                                                               typeof(IEmailCommon).ToString());
                                Trace.WriteLineIf(_trace.TraceError, message);
                            }
                        }
                    }
                }

                return _emailCommonInstance;
            }
        }
        #endregion

        #region METHODS (PUBLIC)
        public static bool IsEmailConfigured(bool trace)
        {
            return Instance.IsEmailConfigured(trace);
        }

        public static bool SendEmail(string from, string to, string subject, string body, string[] attachments, bool persistence)
        {
            return Instance.SendEmail(from, to, subject, body, attachments, persistence);
        }
        #endregion

    }
}
