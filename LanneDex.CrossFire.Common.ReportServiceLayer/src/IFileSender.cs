/*
 * Sends a file through a service that reports its availability, activation and status.
 */
namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	public interface IFileSender
	{
		bool IsServiceAvailable { get;}
		bool IsActivated { get; }
		string Status { get; }
		object Properties { get; }

		void SendFile(string fileName);


	}
}
