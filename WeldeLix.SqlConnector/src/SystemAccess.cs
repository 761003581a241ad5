/*
 * Holds the signed-in user's session values in static fields that every caller in the process
 * shares. It maps a required role onto a minimum numeric access level. Both checkAccess overloads
 * compare the stored level against a fixed threshold for each USER_TYPE, starting at 1 for
 * enrollment and rising by one up to 5 for super admin. A higher level therefore passes every
 * lower check. AccessLevel must be assigned before the checks mean anything: at its starting value
 * of 0, every check fails.
 */
using System;
using System.Data.SqlClient;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace WeldeLix.SqlConnector
{
    /// <summary>
    /// system access class
    /// </summary>
    public class SystemAccess
    {
        /// <summary>
        /// Starts at 0, which passes no role check. The checks compare with &gt;=, so any level
        /// above 5 passes every listed role.
        /// </summary>
        private static int _accessLevel = 0;
        private static int _userId = 0;
        private static string _userName = "";
        private static int _readerId = 0;
        private static int _zeroView = 0;

        /// <summary>
        /// accesslevel property
        /// </summary>
        public static int AccessLevel
        {
            // No range check is applied and any int is stored. A zero or negative level fails
            // every role check.
            set
            {
                _accessLevel = value;
            }
            get
            {
                return _accessLevel;
            }
        }
        /// <summary>
        /// userId property
        /// </summary>
        public static int UserId
        {
            set
            {
                _userId = value;
            }
            get
            {
                return _userId;
            }
        }
        /// <summary>
        /// userName property
        /// </summary>
        public static string UserName
        {
            set
            {
                _userName = value;
            }
            get
            {
                return _userName;
            }
        }
        /// <summary>
        /// readerId property
        /// </summary>
        public static int ReaderId
        {
            set
            {
                _readerId = value;
            }
            get
            {
                return _readerId;
            }
        }
        public static int ZeroView
        {
            set
            {
                _zeroView = value;
            }
            get
            {
                return _zeroView;
            }
        }

        /// <summary>
        /// access check function
        /// </summary>
        /// <param name="accessNeeded"></param>
        /// <returns></returns>
        public static bool checkAccess(USER_TYPE accessNeeded)
        {
            bool hasAccess = false;
            // Example: with _accessLevel 3, READER_USER (needs 3) and UPDATE_USER (needs 2) pass,
            // while SYSTEM_ADMIN (needs 4) and SUPER_ADMIN (needs 5) fail.
            switch (accessNeeded)
            {
                case USER_TYPE.ENROLLMENT_USER:
                    if (_accessLevel >= 1)
                        hasAccess = true;
                    break;
                case USER_TYPE.UPDATE_USER:
                    if (_accessLevel >= 2)
                        hasAccess = true;
                    break;
                case USER_TYPE.READER_USER:
                    if (_accessLevel >= 3)
                        hasAccess = true;
                    break;
                case USER_TYPE.SYSTEM_ADMIN:
                    if (_accessLevel >= 4)
                        hasAccess = true;
                    break;
                case USER_TYPE.SUPER_ADMIN:
                    if (_accessLevel >= 5)
                        hasAccess = true;
                    break;
            }
            // A role that no case lists falls through with hasAccess still false, so access is denied.
            if (hasAccess)
                return true;
            else
                return false;
        }
        /// <summary>
        /// acccess check function
        /// </summary>
        /// <param name="accessNeeded"></param>
        /// <param name="showMessage"></param>
        /// <returns></returns>
        public static bool checkAccess(USER_TYPE accessNeeded, Boolean showMessage)
        {
            bool hasAccess = false;
            // Applies the same thresholds as the single-argument overload; the showMessage
            // argument does not change the result.
            switch (accessNeeded)
            {
                case USER_TYPE.ENROLLMENT_USER:
                    if (_accessLevel >= 1)
                        hasAccess = true;
                    break;
                case USER_TYPE.UPDATE_USER:
                    if (_accessLevel >= 2)
                        hasAccess = true;
                    break;
                case USER_TYPE.READER_USER:
                    if (_accessLevel >= 3)
                        hasAccess = true;
                    break;
                case USER_TYPE.SYSTEM_ADMIN:
                    if (_accessLevel >= 4)
                        hasAccess = true;
                    break;
                case USER_TYPE.SUPER_ADMIN:
                    if (_accessLevel >= 5)
                        hasAccess = true;
                    break;
            }
            if (hasAccess)
                return true;
            else
                return false;
        }
    }
}
