/*
 * Contract for a logger that writes lines to log files added and removed by name, with a default
 * log file name, a bool result per write and a cleanup step.
 */
namespace UtilityLibrary
{
    public interface ILoggingService
    {
        string DefaultLoggingServiceLogFileName { get; set; }

        void RemoveLog(string logFileName);

        void AddLog(string logFileName);

        bool WriteLine(string message);

        void Cleanup();
    }
}
