/*
 * Static entry points for database logging that pass each call's arguments on to LogQueueHandler,
 * one overload carrying the sender object and one without it.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Utilities.Logging
{
    [StandardModule]
    public sealed class DatabaseLogger
    {
        public static void AddToDatabaseLog(object sender, string sMsg, LOG_TYPE iType, LOG_SOURCE iSource)
        {
            LogQueueHandler.AddToDatabaseLog(sender, sMsg, iType, iSource);
        }

        public static void AddToDatabaseLog(string sMsg, LOG_TYPE iType, LOG_SOURCE iSource)
        {
            LogQueueHandler.AddToDatabaseLog(sMsg, iType, iSource);
        }
    }
}
