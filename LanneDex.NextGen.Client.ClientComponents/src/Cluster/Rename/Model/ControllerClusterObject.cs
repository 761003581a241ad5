namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// A controller of the cluster, with the network settings that the rename controller dialog
    /// edits, read and written on the controller's own properties of the same names.
    /// </summary>
    public class ControllerClusterObject : ClusterObject
    {
        public string MACAddress
        {
            get { return GetProperty<string>("MACAddress"); }
            set { SetProperty("MACAddress", value); }
        }

        public string IPAddress
        {
            get { return GetProperty<string>("IPAddress"); }
            set { SetProperty("IPAddress", value); }
        }

        public bool UseDHCP
        {
            get { return GetProperty<bool>("UseDHCP"); }
            set { SetProperty("UseDHCP", value); }
        }

        public bool UseDHCP2
        {
            get { return GetProperty<bool>("UseDHCP2"); }
            set { SetProperty("UseDHCP2", value); }
        }

        public string PCMCIAIPAddress
        {
            get { return GetProperty<string>("PCMCIAIPAddress"); }
            set { SetProperty("PCMCIAIPAddress", value); }
        }

        public bool PCMCIAUseDHCP
        {
            get { return GetProperty<bool>("PCMCIAUseDHCP"); }
            set { SetProperty("PCMCIAUseDHCP", value); }
        }
    }
}
