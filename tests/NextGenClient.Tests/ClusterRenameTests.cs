using CommonServiceLocator;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;
using Xunit;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The cluster rename dialogs' view model locator: each open dialog looks its services up by its
    /// own key, so a dialog opened after another one closed does not get the window identifiers of a
    /// dialog that is still open (the cluster service itself holds WPF view models, which Mono
    /// cannot load).
    /// </summary>
    public class ClusterRenameTests
    {
        [Fact]
        public void ADialogOpenedAfterAnotherClosedGetsWindowsOfItsOwn()
        {
            // what each dialog's rename control does: it takes the current key, and handing it its
            // cluster moves the key on for the next dialog
            ViewModelLocator.ClusterServiceID++;
            string second = ViewModelLocator.ClusterServiceID.ToString();
            ViewModelLocator.ClusterServiceID++;
            int secondRenameWindow = ServiceLocator.Current.GetInstance<IDialogWindowIdentifierService>(second).GetRenameControllerWindowId();

            // the first dialog closes while the second stays open; then a third one opens
            ViewModelLocator.Cleanup();
            string third = ViewModelLocator.ClusterServiceID.ToString();
            ViewModelLocator.ClusterServiceID++;

            Assert.NotEqual(secondRenameWindow, ServiceLocator.Current.GetInstance<IDialogWindowIdentifierService>(third).GetRenameControllerWindowId());
        }
    }
}
