using System.Reflection;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.AssaAbloyClient;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using Xunit;
using Button = System.Windows.Forms.Button;

namespace NextGenPanes.Tests
{
    /// <summary>
    /// 046, the AssaAbloy client: where its objects sit in the hardware tree, and the DSR download
    /// options dialog. Its editors host 068's SelectionControl, which cannot be created under Mono.
    /// </summary>
    public class AssaAbloyClientTests
    {
        // routers in hardware folders, doors and readers under a router, readers never created there
        [Fact]
        public void TreeNestsRoutersInFoldersAndDoorsAndReadersInRouters()
        {
            var tree = new AssaAbloyHardwareTree();

            Assert.Contains(typeof(HardwareFolder), tree.SupportedTypesForNode(null));
            Assert.Contains(typeof(AssaAbloyScheduler), tree.SupportedTypesForCreation(null));
            Assert.Equal(new[] { typeof(DoorServiceRouter) }, tree.SupportedTypesForCreation(typeof(HardwareFolder)));
            Assert.Equal(new[] { typeof(AssaAbloyDoor), typeof(AssaAbloyReader) }, tree.SupportedTypesForNode(typeof(DoorServiceRouter)));
            Assert.Equal(new[] { typeof(AssaAbloyDoor) }, tree.SupportedTypesForCreation(typeof(DoorServiceRouter)));
            Assert.Null(tree.SupportedTypesForNode(typeof(AssaAbloyDoor)));

            Assert.Equal("AssaAbloy_Readers", tree.DisplayTextForClassFolder(typeof(AssaAbloyReader)));
            Assert.Equal(string.Empty, tree.DisplayTextForClassFolder(typeof(DoorServiceRouter)));
        }

        private static CheckBox Box(Form form, string name)
        {
            return (CheckBox)typeof(AssaAbloyDSRDownloadOptionsForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // the download asked of a DSR: while one runs only a delete may be asked, a delete takes the
        // full download with it and no door causes, default door causes take the active ones
        [Fact]
        public void DownloadOptionsFollowTheRoutersDownloadState()
        {
            using (var busy = new AssaAbloyDSRDownloadOptionsForm(DSRDownloadStatus.InProgress))
            {
                var ok = (Button)typeof(AssaAbloyDSRDownloadOptionsForm).GetField("_okButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(busy);
                Assert.False(ok.Enabled);
                Assert.False(Box(busy, "_downloadActiveDoorLockedCausesCheckBox").Enabled);

                Box(busy, "_downloadAllProvisioningDataCheckBox").Checked = false;
                Box(busy, "_deleteAllProvisioningDataCheckBox").Checked = true;
                Assert.True(ok.Enabled);
                Assert.False(Box(busy, "_downloadAllProvisioningDataCheckBox").Enabled);
                Assert.Equal(AssaAbloyDSRDownloadOptions.DeleteAllProvisioningData | AssaAbloyDSRDownloadOptions.DownloadAllProvisioningData, busy.Result);
            }

            using (var idle = new AssaAbloyDSRDownloadOptionsForm(DSRDownloadStatus.Idle))
            {
                Box(idle, "_downloadAllProvisioningDataCheckBox").Checked = false;
                Box(idle, "_downloadDefaultDoorLockedCausesCheckBox").Checked = true;
                Assert.False(Box(idle, "_downloadActiveDoorLockedCausesCheckBox").Enabled);
                Assert.Equal(AssaAbloyDSRDownloadOptions.DownloadActiveDoorCauses | AssaAbloyDSRDownloadOptions.DownloadDefaultDoorCauses, idle.Result);

                Box(idle, "_deleteAllProvisioningDataCheckBox").Checked = true;
                Assert.False(Box(idle, "_downloadDefaultDoorLockedCausesCheckBox").Checked);
                Assert.Equal(AssaAbloyDSRDownloadOptions.DeleteAllProvisioningData | AssaAbloyDSRDownloadOptions.DownloadAllProvisioningData, idle.Result);
            }
        }

        // the router editor loaded before it is given a router: its Load runs through and leaves
        // its tabs as they are (it is not disposed: its live status boxes would unregister from a
        // server)
        [Fact]
        public void RouterEditorLoadsWithoutARouter()
        {
            var editor = new DSREditControl();
            bool loaded = false;
            editor.Load += (s, e) => loaded = true;
            editor.CreateControl();
            Assert.True(loaded);
            Assert.Equal(2, editor.CrossfireControlTabControl.TabPages.Count);
        }
    }
}
