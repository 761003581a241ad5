/*
 * Groups the user-interface feedback a service may need: three busy-state calls and simple or
 * error message boxes.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services
{
    public interface IUIServices
    {
        void SetBusyState();
        void SetBusyStateOn();
        void SetBusyStateOff();

        void DisplaySimpleMessageBox(string caption, string message);
        void DisplayErrorMessageBox(string caption, string message);
    }
}
