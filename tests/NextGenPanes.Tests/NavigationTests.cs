using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.NextGen.Client.Navigation;
using LanneDex.NextGen.Client.Navigation.Hardware;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using Button = System.Windows.Forms.Button;

namespace NextGenPanes.Tests
{
    /// <summary>
    /// 108, the admin client's navigation: the hardware tree's rules and the Configure dialog that
    /// points the client at its server.
    /// </summary>
    public class NavigationTests
    {
        // class folder labels (an Aperio door is no plain door, an Aperio reader is a reader), and
        // what each hardware node offers to create (what it shows depends on the server's version)
        [Fact]
        public void HardwareTreeLabelsClassFoldersAndOffersEachNodesChildren()
        {
            var tree = new HardwarePane.HardwareTreeExtender();
            Assert.Equal("Aperio Doors", tree.DisplayTextForClassFolder(typeof(iStarAperioDoor)));
            Assert.Equal("Doors", tree.DisplayTextForClassFolder(typeof(iStarDoor)));
            Assert.Equal("Readers", tree.DisplayTextForClassFolder(typeof(iSTARAperioReader)));
            Assert.Equal(string.Empty, tree.DisplayTextForClassFolder(typeof(Cluster)));

            Assert.Contains(typeof(HardwareFolder), tree.SupportedTypesForCreation(null));
            Assert.Contains(typeof(Cluster), tree.SupportedTypesForCreation(typeof(HardwareFolder)));
            Assert.Equal(new[] { typeof(iStarDoor), typeof(Elevator) }, tree.SupportedTypesForCreation(typeof(iStarController)));
            Assert.Equal(new[] { typeof(ISCDoor) }, tree.SupportedTypesForCreation(typeof(ISCBoard)));
            Assert.Empty(tree.SupportedTypesForCreation(typeof(iStarDoor)));
        }

        private const string AdminConfig = "LanneDex.NextGen.Client.AdminWorkstation.exe.config";

        private static Configure OpenConfigure(string folder, string endpoints = null)
        {
            Directory.CreateDirectory(Path.Combine(folder, "AutoUpdate"));
            File.WriteAllText(Path.Combine(folder, AdminConfig),
                "<configuration><system.serviceModel><client>" +
                (endpoints ??
                "<endpoint name=\"ClientSession\" address=\"net.tcp://oldhost:8999/ClientSession\" />" +
                "<endpoint name=\"ClientStream\" address=\"net.tcp://oldhost:8997/ClientStream\" />") +
                "</client></system.serviceModel></configuration>");
            var form = new Configure();
            // the program's own folder, where the dialog finds the admin workstation's config
            typeof(Configure).GetField("_filePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, folder);
            form.Show();
            return form;
        }

        private static T Field<T>(Configure form, string name)
        {
            return (T)typeof(Configure).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // the endpoints' servers and ports are shown and edited: a port out of range stops the save
        // with the row's error, Default gives each endpoint its own port, and a save writes them into
        // the admin config (a bare IPv6 address in brackets), copied to the other programs
        [Fact]
        public void ConfigureWritesTheEditedServerAndPortIntoEachEndpoint()
        {
            string folder = Path.Combine(Path.GetTempPath(), "configure-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (Configure form = OpenConfigure(folder))
                {
                    var grid = Field<DataGridView>(form, "dataGridViewAppSet");
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("ClientSession", grid.Rows[0].Cells[0].Value);
                    Assert.Equal("oldhost", grid.Rows[0].Cells[1].Value);
                    Assert.Equal("8997", grid.Rows[1].Cells[2].Value);

                    grid.Rows[0].Cells[2].Value = "70000";
                    grid.Rows[1].Cells[2].Value = "9000";
                    Field<Button>(form, "btnSave").PerformClick();
                    Assert.NotEmpty(grid.Rows[0].ErrorText);
                    Assert.Contains(":8997/ClientStream", File.ReadAllText(Path.Combine(folder, AdminConfig)));

                    Field<Button>(form, "btnDefault").PerformClick();
                    Assert.Equal(8999, grid.Rows[0].Cells[2].Value);
                    Assert.Equal(8997, grid.Rows[1].Cells[2].Value);

                    grid.Rows[0].Cells[1].Value = "fe80::5";
                    grid.Rows[1].Cells[2].Value = "9000";
                    Field<Button>(form, "btnSave").PerformClick();
                    Assert.Empty(grid.Rows[0].ErrorText);
                }

                string written = File.ReadAllText(Path.Combine(folder, AdminConfig));
                Assert.Contains("net.tcp://[fe80::5]:8999/ClientSession", written);
                Assert.Contains("net.tcp://oldhost:9000/ClientStream", written);
                Assert.Equal(written, File.ReadAllText(Path.Combine(folder, "LanneDex.NextGen.Client.MonitoringStation.exe.config")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // an address with no path after host:port is shown, and a new port replaces only the port,
        // not the same digits in the server's address (43)
        [Fact]
        public void ConfigureChangesOnlyThePortOfAnAddressWithoutPath()
        {
            string folder = Path.Combine(Path.GetTempPath(), "configure-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (Configure form = OpenConfigure(folder, "<endpoint name=\"ClientSession\" address=\"net.tcp://10.0.89.1:89\" />"))
                {
                    var grid = Field<DataGridView>(form, "dataGridViewAppSet");
                    Assert.Equal("10.0.89.1", grid.Rows[0].Cells[1].Value);
                    Assert.Equal("89", grid.Rows[0].Cells[2].Value);

                    grid.Rows[0].Cells[2].Value = "9000";
                    Field<Button>(form, "btnSave").PerformClick();
                }

                Assert.Contains("address=\"net.tcp://10.0.89.1:9000\"", File.ReadAllText(Path.Combine(folder, AdminConfig)));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
