/*
 * Edits the server and port of each WCF client endpoint found in an application config file beside
 * the executable, then saves them back. On load, GetNodeList parses the file into _doc, and
 * ReadAdminConfig caches each endpoint node and address and fills one grid row per endpoint.
 * ReadAdminConfig uses ParseAppString, which returns its result through the shared _sServer and
 * _sPort fields. On save, ValidateCells checks the grid, UpdateClientNode rewrites the address
 * attributes inside _doc, WriteConfigFile writes _doc and copies the file over three other config
 * files, and WriteRegistryEntries stores the first row's values in the registry. Errors are
 * reported through the error provider on btnSave, and later steps read that error text to decide
 * whether to go on.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.Navigation.Properties;

namespace LanneDex.NextGen.Client.Navigation
{
    public partial class Configure : Form
    {
        /// <summary>
        /// Trace output from this form goes through this switch, whose level is taken from
        /// configuration under the name "Client Configure".
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch("Client Configure", "Configure Trace Switch");
        /// <summary>
        /// Endpoint names and addresses as currently edited, indexed like _nodeListClient;
        /// UpdateClientNode rewrites the addresses in place.
        /// </summary>
        private string[] _clientEndPointName;
        private string[] _clientEndPointAddress;
        /// <summary>
        /// Copies of the names and addresses taken right after loading, which Configure_FormClosing
        /// compares against before asking about unsaved changes.
        /// </summary>
        private string[] _clientSavName;
        private string[] _clientSavAddress;
        /// <summary>
        /// Number of endpoint nodes found at load. Every per-endpoint loop and array uses it, and
        /// it stays 0 when none were found.
        /// </summary>
        private int _clientLength;
        /// <summary>
        /// Output of ParseAppString: the host and port of the last parsed address, both empty when
        /// that address had no "//".
        /// </summary>
        private string _sServer = "";
        private string _sPort = "";
        /// <summary>
        /// Directory of the running executable; every config file path is built from it.
        /// </summary>
        private string _filePath = Application.StartupPath.ToString();
        /// <summary>
        /// Set once any row's server or port differs from its parsed address. btnSave_Click writes
        /// files and registry only when one of them is true, and neither is cleared again.
        /// </summary>
        private bool _isServerChanged = false;
        private bool _isPortChanged = false;
        /// <summary>
        /// Result of the last ValidateCells run; true when any row failed.
        /// </summary>
        private bool _error = false;
        /// <summary>
        /// Set by any cell value change after loading; Configure_FormClosing only checks and
        /// prompts when it is true.
        /// </summary>
        private bool _dataGridChanged = false;
        /// <summary>
        /// Set just before a successful save closes the form, so Configure_FormClosing does not
        /// prompt on that close.
        /// </summary>
        private bool _saved = false;
        /// <summary>
        /// The first file is the one read and written; the other three only receive copies of it in
        /// WriteConfigFile.
        /// </summary>
        private const string _fileNameAdmin = "LanneDex.NextGen.Client.AdminWorkstation.exe.config";
        private const string _fileNameMonitor = "LanneDex.NextGen.Client.MonitoringStation.exe.config";
        private const string _fileNameCCureIDPrint = "CCUREIDPrintQueueManager.exe.config";
        private const string _fileNameWinShell = "LanneDex.Nextgen.AutoUpdate.WinShell.exe.config";
        private string _fileURLAdmin;
        private string _fileURLMonitor;
        private string _fileURLCCureIDPrint;
        private string _fileURLWinShell;
        /// <summary>
        /// The parsed document and the endpoint nodes inside it. Editing an attribute of a
        /// _nodeClient entry changes _doc, and _doc is what WriteConfigFile writes.
        /// </summary>
        private XmlNodeList _nodeListClient = null;
        private XmlDocument _doc = null;
        private XmlNode[] _nodeClient = null;
        /// <summary>
        /// Column indexes, matching the order columnKey, columnServer, columnPort in which
        /// InitializeComponent adds the grid columns.
        /// </summary>
        private const int KEY = 0;
        private const int SERVER = 1;
        private const int PORT = 2;
        private const int ATTR_KEY = 0;
        private const int ATTR_VALUE = 1;
        /// <summary>
        /// Highest valid TCP port. The port column limits input to 5 characters, so entries up to
        /// 99999 can reach this check.
        /// </summary>
        private const int MAXPORTNUMBER = 65535;
        private const int MAIN_DEFAULTPORT = 8999;
        /// <summary>
        /// Default port per endpoint name, used by btnDefault_Click. Any name not listed falls back
        /// to MAIN_DEFAULTPORT; for example "ClientStream" gets 8997 and an unlisted name gets
        /// 8999.
        /// </summary>
        private static readonly Dictionary<string, int?> DEFAULTPORTS = new Dictionary<string, int?>() { { "ClientSession", MAIN_DEFAULTPORT }, { "ClientStream", 8997 } };

        public Configure()
        {
            _fileURLAdmin = _filePath + "\\" + _fileNameAdmin;
            InitializeComponent();

            // Help settings are applied after InitializeComponent so that every designer-created
            // control already exists; the config file itself is read later, in Configure_Load.
            this.InitializeControls(this);
            Utilities.HandleRightToLeftLayout(this);
            this.Load += new EventHandler(Configure_Load);
        }
        #region Online Help

        /// <summary>
        /// Walks the control tree depth first, giving every control, however deeply nested, the
        /// form's help file, keyword and topic navigator. Controls implementing
        /// ICrossfireUserControl also receive the provider and are told to finish their
        /// initialization.
        /// </summary>
        private void InitializeControls(Control container)
        {
            foreach (Control ctrl in container.Controls)
            {
                if (this.ConfigureHelpProvider != null)
                {
                    this.ConfigureHelpProvider.HelpNamespace = this.HelpNameSpace;
                    this.ConfigureHelpProvider.SetHelpKeyword(ctrl, this.HelpKeyWord);  //Set Help File for the current control
                    this.ConfigureHelpProvider.SetHelpNavigator(ctrl, HelpNavigator.Topic);
                    this.ConfigureHelpProvider.SetShowHelp(ctrl, true);
                }

                ICrossfireUserControl generic = ctrl as ICrossfireUserControl;

                if (generic != null)
                {
                    generic.FormHelpProvider = this.ConfigureHelpProvider;
                    generic.Initialized();
                }

                if (ctrl.Controls.Count > 0)
                {
                    this.InitializeControls(ctrl);
                }
            }
        }

        /// <summary>
        /// This property indicates the location of the help file containing the Help associated with the control
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// This property indicates the Help Keywork that is used to recognize the HTML page
        /// within the HTML Help file 
        /// </summary> 
        public string HelpKeyWord
        {
            get
            {
                return "Configure.htm";
            }
        }

        #endregion
        private void Configure_Load(object sender, System.EventArgs e)
        {
            // If the file is missing or unreadable, or has no client endpoints, the form stays
            // open with an empty grid and the arrays left null; Configure_FormClosing checks for
            // that null.
            this.GetNodeList();
            if (this._nodeListClient == null || this._nodeListClient.Count == 0)
            {
                return;
            }
            // All arrays are sized to the endpoint count, so index i in each of them refers to the
            // same endpoint node and grid row.
            this._clientLength = _nodeListClient.Count;
            this._clientSavName = new string[_clientLength];
            this._clientSavAddress = new string[_clientLength];
            _clientEndPointName = new string[_nodeListClient.Count];
            _clientEndPointAddress = new string[_nodeListClient.Count];
            _nodeClient = new XmlNode[_nodeListClient.Count];
            this.ReadAdminConfig();
            // Filling the grid raises CellValueChanged for each cell, so the flag is cleared
            // afterwards; otherwise closing an untouched form would be treated as having changes.
            this._dataGridChanged = false;
        }

        /// <summary>
        /// Loads the config file into a fresh _doc and selects its client endpoint nodes. Any
        /// failure is traced and shown as an error on btnSave rather than thrown. A missing file
        /// clears _nodeListClient, so Configure_Load stops early.
        /// </summary>
        private void GetNodeList()
        {
            // Clears any earlier error, so that only a failure from this load is shown.
            errorProviderConfig.SetError(btnSave, string.Empty);
            _fileURLAdmin = _filePath + "\\" + _fileNameAdmin;
            _doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            _doc.XmlResolver = null;
            if (File.Exists(_fileURLAdmin))
            {
                try
                {
                    if (_doc == null)
                    {
                        return;
                    }
                    _doc.Load(_fileURLAdmin);
                    // The node list is taken only when at least one endpoint exists; otherwise
                    // _nodeListClient keeps its earlier value.
                    if (_doc.SelectSingleNode("configuration/system.serviceModel/client/endpoint") != null)
                    {
                        this._nodeListClient = _doc.SelectNodes("configuration/system.serviceModel/client/endpoint");
                    }
                }
                catch (XmlException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Xml document loading exception found in GetNodeList.");
                    string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.LoadXmlException);
                    errorProviderConfig.SetError(btnSave, excMsg);
                }
                catch (ArgumentNullException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ArgumentException found in GetNodeList.");
                    string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteArgumentNullError);
                    errorProviderConfig.SetError(btnSave, excMsg);
                }
                catch (DirectoryNotFoundException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "IO.DirectoryNotFoundException found in GetNodeList.");
                    string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteDirectoryNotFoundException);
                    errorProviderConfig.SetError(btnSave, excMsg);
                }
                catch (FileNotFoundException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "IO.FileNotFoundException found in GetNodeList.");
                    string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.FileNotFoundException);
                    errorProviderConfig.SetError(btnSave, excMsg);
                }
                catch (PathTooLongException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "IO.PathTooLongException found in GetNodeList.");
                    string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.PathTooLongException);
                    errorProviderConfig.SetError(btnSave, excMsg);
                }
                catch (UnauthorizedAccessException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "UnauthorizedAccessException found in GetNodeList.");
                    string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteUnauthorizedAccessError);
                    errorProviderConfig.SetError(btnSave, excMsg);
                }
                catch (IOException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "IOException found in GetNodeList.");
                    string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteIOExceptionError);
                    errorProviderConfig.SetError(btnSave, excMsg);
                }
                catch (Exception)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Exception found in GetNodeList");
                    string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteExceptionError);
                    errorProviderConfig.SetError(btnSave, excMsg);
                }
            }
            else
            {
                _nodeListClient = null;
            }
        }
        
        private void GetClientEndpoint()
        {
            if (_doc != null)
            {
                this._nodeListClient = _doc.SelectNodes("configuration/system.serviceModel/client/endpoint");
            }
        }

        /// <summary>
        /// Reads the name and address attribute of each endpoint, snapshots them, then adds one
        /// grid row per endpoint showing name, host and port. A missing attribute becomes an empty
        /// string. A ConfigurationErrorsException is rethrown, while any other failure is only
        /// traced, leaving whatever rows were added so far.
        /// </summary>
        private void ReadAdminConfig()
        {
            try
            {
                for (int i = 0; i < _clientLength; i++)
                {
                    this._nodeClient[i] = this._nodeListClient.Item(i);
                    if (_nodeClient[i].Attributes["name"] != null)
                    {
                        _clientEndPointName[i] = _nodeClient[i].Attributes["name"].Value.ToString();
                    }
                    else
                    {
                        _clientEndPointName[i] = "";
                    }
                    if (_nodeClient[i].Attributes["address"] != null)
                    {
                        this._clientEndPointAddress[i] = _nodeClient[i].Attributes["address"].Value.ToString();
                    }
                    else
                    {
                        this._clientEndPointAddress[i] = "";
                    }
                }

                // The snapshot is taken before any edit, so Configure_FormClosing compares against
                // the loaded values.
                this._clientEndPointName.CopyTo(_clientSavName, 0);
                this._clientEndPointAddress.CopyTo(_clientSavAddress, 0);

                for (int i = 0; i < _clientLength; i++)
                {
                    dataGridViewAppSet.Rows.Add();
                    // ParseAppString returns through _sServer and _sPort, so it has to run before
                    // those fields are read for row i.
                    this.ParseAppString(this._clientEndPointAddress[i]);

                    dataGridViewAppSet.Rows[i].Cells[KEY].Value = (this._clientEndPointName[i]);
                    dataGridViewAppSet.Rows[i].Cells[SERVER].Value = _sServer;
                    dataGridViewAppSet.Rows[i].Cells[PORT].Value = _sPort;
                }
            }
            catch (ConfigurationErrorsException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ConfigurationErrorsException found in read config file.");
                throw new ConfigurationErrorsException();
            }
            catch (Exception)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In Config admin workstation info");
            }
        }

        private void ParseAppString(string address)
        {
            _sServer = "";
            _sPort = "";
            int index = address.IndexOf("//");
            if (index < 0)
            {
                return;
            }

            string afterSlashes = address.Substring(index + 2);

            int pathIndex = afterSlashes.IndexOf('/');
            string authority = pathIndex < 0 ? afterSlashes : afterSlashes.Substring(0, pathIndex);

            int colon = authority.LastIndexOf(':');
            // A colon inside an IPv6 host's brackets is no port separator.
            if (colon < 0 || colon < authority.LastIndexOf(']'))
            {
                _sServer = authority;
                return;
            }
            // For "[::1]:8999" the last colon (index 5) follows "]" (index 4), so the host keeps
            // its brackets and the port is "8999".
            _sServer = authority.Substring(0, colon);
            _sPort = authority.Substring(colon + 1);
        }
        
        /// <summary>
        /// For each row, compares the host and port parsed from the current address with the
        /// trimmed grid values, and rewrites both the address string and the node's address
        /// attribute where they differ. The server is replaced first, because the port step
        /// searches the address for the new host. Failures are traced and set as the error on
        /// btnSave, which btnSave_Click checks afterwards.
        /// </summary>
        private void UpdateClientNode()
        {
            errorProviderConfig.SetError(btnSave, string.Empty);
            string newServer;
            string oldServer;
            string oldPort;
            string newPort;
            for (int i = 0; i < _clientLength; i++)
            {
                this.ParseAppString(this._clientEndPointAddress[i]);
                oldServer = _sServer;
                oldPort = _sPort;
                newServer = dataGridViewAppSet.Rows[i].Cells[SERVER].Value.ToString().Trim();
                newPort = dataGridViewAppSet.Rows[i].Cells[PORT].Value.ToString().Trim();

                //Handle IPV6 addresses
                IPAddress ip;
                // A bare IPv6 address typed as "::1" is wrapped as "[::1]", the form
                // ParseAppString returns, so an unchanged bracketed host compares equal and the
                // rewritten address keeps its brackets.
                if (IPAddress.TryParse(newServer, out ip)
                    && ip.AddressFamily == AddressFamily.InterNetworkV6 && !newServer.Contains("[") && newServer.Contains(":"))
                {
                    newServer = "[" + newServer + "]";
                }

                if (!oldServer.Equals(newServer))
                {
                    _isServerChanged = true;
                    try
                    {
                        // String.Replace changes every occurrence of the old host in the whole
                        // address. If the address had no "//", oldServer is empty, and Replace
                        // throws an ArgumentException that the catch below handles.
                        this._clientEndPointAddress[i] = this._clientEndPointAddress[i].Replace(oldServer, newServer);
                        this._nodeClient[i].Attributes["address"].Value = this._clientEndPointAddress[i];
                        errorProviderConfig.SetError(btnSave, null);
                    }
                    catch (ArgumentException)
                    {
                        Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ArgumentException found in UpdateNode.");
                        string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.ServerArgumentError);
                        errorProviderConfig.SetError(btnSave, excMsg);
                    }
                    catch (Exception)
                    {
                        Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Exception found in UpdateNode.");
                        string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.ServerValueError);
                        errorProviderConfig.SetError(btnSave, excMsg);
                    }
                }
                if (!oldPort.Equals(newPort))
                {
                    _isPortChanged = true;
                    try
                    {
                        // Only the host:port after "//" is rewritten; an address without a port
                        // gets one after its host.
                        string authority = oldPort.Length > 0 ? newServer + ":" + oldPort : newServer;
                        int pos = this._clientEndPointAddress[i].IndexOf(authority, this._clientEndPointAddress[i].IndexOf("//") + 2, StringComparison.Ordinal);
                        this._clientEndPointAddress[i] = this._clientEndPointAddress[i].Substring(0, pos) + newServer + ":" + newPort + this._clientEndPointAddress[i].Substring(pos + authority.Length);
                        this._nodeClient[i].Attributes["address"].Value = this._clientEndPointAddress[i];
                        errorProviderConfig.SetError(btnSave, null);
                    }
                    catch (ArgumentException)
                    {
                        Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ArgumentException found in UpdateNode.");
                        string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.PortArgumentError);
                        errorProviderConfig.SetError(btnSave, excMsg);
                    }
                    catch (Exception)
                    {
                        Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Exception found in UpdateNode.");
                        string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.PortValueError);
                        errorProviderConfig.SetError(btnSave, excMsg);
                    }
                }
            }
        }

        /// <summary>
        /// Writes _doc back over the config file as indented UTF-8, then copies that file over
        /// three other config files, one of them in an AutoUpdate subfolder, overwriting them. Any
        /// failure sets an error on btnSave and returns false, so a failure during the copies can
        /// leave some files updated and others not.
        /// </summary>
        private bool WriteConfigFile()
        {
            try
            {
                // The parameterless UTF8Encoding writes no byte order mark.
                XmlTextWriter configWriter = new XmlTextWriter(_fileURLAdmin, new UTF8Encoding());
                configWriter.Formatting = Formatting.Indented;

                _doc.WriteContentTo(configWriter);
                configWriter.Flush();
                configWriter.Close();
                configWriter = null;
                errorProviderConfig.SetError(btnSave, null);

                this._fileURLMonitor = _filePath + "\\" + _fileNameMonitor;
                this._fileURLCCureIDPrint = _filePath + "\\" + _fileNameCCureIDPrint;
                this._fileURLWinShell = _filePath + "\\AutoUpdate\\" + _fileNameWinShell;

                // The copies are taken from the file just written, so all four files end up with
                // the same content.
                if (File.Exists(_fileURLAdmin))
                {
                    File.Copy(_fileURLAdmin, _fileURLMonitor, true);
                    File.Copy(_fileURLAdmin, _fileURLCCureIDPrint, true);
                    File.Copy(_fileURLAdmin, _fileURLWinShell, true);
                }
                else
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "AdminConfigFileNotExist in WriteConfigFile.");
                    string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.AdminConfigFileNotExist);
                    errorProviderConfig.SetError(btnSave, excMsg);
                    return false;
                }
            }
            catch (ArgumentNullException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ArgumentException found in WriteConfigFile.");
                string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteArgumentNullError);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "IO.DirectoryNotFoundException found in WriteConfigFile.");
                string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteDirectoryNotFoundException);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
            catch (FileNotFoundException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "IO.FileNotFoundException found in WriteConfigFile.");
                string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.FileNotFoundException);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
            catch (PathTooLongException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "IO.PathTooLongException found in WriteConfigFile.");
                string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.PathTooLongException);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
            catch (ArithmeticException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ArithmeticException found in WriteConfigFile.");
                string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteArithmeticError);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
            catch (SecurityException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "SecurityException found in WriteConfigFile.");
                string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteSecurityError);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "UnauthorizedAccessException found in WriteConfigFile.");
                string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteUnauthorizedAccessError);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
            catch (IOException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "IOException found in WriteConfigFile.");
                string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteIOExceptionError);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
            catch (Exception)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Exception found in WriteConfigFile.");
                string excMsg = string.Format(CultureInfo.CurrentCulture, Resources.WriteExceptionError);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks every row's port and host as currently shown in the editor, puts a message in the
        /// row's ErrorText for a problem, and sets _error if any row fails. Ports must parse as
        /// unsigned integers in the current culture and be at most 65535, so "70000" gets the
        /// out-of-range message, while "-1" or "abc" throws and gets the invalid one.
        /// </summary>
        private void ValidateCells()
        {
            _error = false;

            foreach (DataGridViewRow r in dataGridViewAppSet.Rows)
            {
                object testValue = r.Cells[PORT].EditedFormattedValue;

                try
                {
                    uint parsed = System.Convert.ToUInt32(testValue, System.Globalization.CultureInfo.CurrentCulture);
                    // A row that passes the port parse has its earlier error text cleared here.
                    dataGridViewAppSet.Rows[r.Index].ErrorText = null;
                    if (parsed < 0 || parsed > MAXPORTNUMBER)
                    {
                        string msg = string.Format(CultureInfo.CurrentCulture, LanneDex.NextGen.Client.Navigation.Properties.Resources.PortNumberOutRange);
                        dataGridViewAppSet.Rows[r.Index].ErrorText = msg;
                        _error = true;
                    }
                }
                catch
                {
                    string msg = string.Format(CultureInfo.CurrentCulture, LanneDex.NextGen.Client.Navigation.Properties.Resources.InvalidPortNumber);
                    dataGridViewAppSet.Rows[r.Index].ErrorText = msg;
                    _error = true;
                }

                // The host check runs only while no row checked so far has failed.
                if (!_error)
                {
                    string stringValue = (string)r.Cells["columnServer"].EditedFormattedValue;
                    // CheckHostName returns Unknown for an empty string or for text that is not a
                    // valid DNS name, IPv4 address or IPv6 address.
                    if (Uri.CheckHostName(stringValue.Trim()) == UriHostNameType.Unknown)
                    {
                        string msg = string.Format(CultureInfo.CurrentCulture, LanneDex.NextGen.Client.Navigation.Properties.Resources.InvalidHostName, stringValue);
                        dataGridViewAppSet.Rows[r.Index].ErrorText = msg;
                        _error = true;
                    }
                }
            }
        }

        #region Button handlers
        /// <summary>
        /// Validates, rewrites _doc and stops on any error from that step. Files and registry are
        /// written only when something changed, and then the form is marked saved and closed. An
        /// unchanged grid closes without writing anything.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            this.ValidateCells();

            if (this._error)
            {
                return;
            }

            this.UpdateClientNode();
            // UpdateClientNode cleared this error at its start, so any text here comes from its
            // own failures.
            if (!errorProviderConfig.GetError(btnSave).Equals(string.Empty))
            {
                return;
            }

            if (_isPortChanged || _isServerChanged)
            {
                if (!this.WriteConfigFile())
                {
                    return;
                }
                if (!this.WriteRegistryEntries())
                {
                    return;
                }
            }

            // _saved is set before Close so that Configure_FormClosing skips its unsaved-changes
            // prompt.
            this._saved = true;
            this._doc = null;
            this.Close();
        }

        /// <summary>
        /// Stores the first row's server and port as ServerName and Port under a Setup key in
        /// HKEY_LOCAL_MACHINE, opened writable. A missing key along the path makes OpenSubKey
        /// return null, so the next call throws, the message is shown on btnSave and false is
        /// returned. A SecurityException, which OpenSubKey raises when write access is denied,
        /// returns true, so the config files stay saved and the form still closes.
        /// </summary>
        private bool WriteRegistryEntries()
        {
            try
            {
                RegistryKey lormezaSetupKey = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Ralsavio Electronics Corporation").OpenSubKey("LORMEZASystem").OpenSubKey("Setup", true);
                // Only row 0 is written here; the values of other endpoints go to the config files
                // alone.
                string newServer = dataGridViewAppSet.Rows[0].Cells[SERVER].Value.ToString().Trim();
                lormezaSetupKey.SetValue("ServerName", newServer);

                lormezaSetupKey = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Ralsavio Electronics Corporation").OpenSubKey("LORMEZASystem").OpenSubKey("Setup", true);
                string newPort = dataGridViewAppSet.Rows[0].Cells[PORT].Value.ToString().Trim();
                lormezaSetupKey.SetValue("Port", newPort);

                return true;
            }
            catch (SecurityException)
            {
                return true;
            }
            catch (Exception exc)
            {
                string excMsg = string.Format(CultureInfo.CurrentCulture, "{0} - {1}", Resources.SysInfoRegKeyExcept, exc.Message);
                errorProviderConfig.SetError(btnSave, excMsg);
                return false;
            }
        }
        #endregion

        #region Grid Event Handlers

        /// <summary>
        /// Sets each row's port to the default for its endpoint name from DEFAULTPORTS. The new
        /// values are boxed ints rather than strings, which the ToString and EditedFormattedValue
        /// reads elsewhere still handle. Each assignment raises CellValueChanged, so the form
        /// counts as changed.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            for (int rowIndex = 0; rowIndex < dataGridViewAppSet.Rows.Count; rowIndex++)
            {
                DataGridViewCell resultCell = dataGridViewAppSet.Rows[rowIndex].Cells[PORT];
                int? defaultPort;
                // TryGetValue leaves defaultPort null for an unlisted name, so the ?? operator
                // picks MAIN_DEFAULTPORT.
                DEFAULTPORTS.TryGetValue((string)dataGridViewAppSet.Rows[rowIndex].Cells[KEY].Value, out defaultPort);
                resultCell.Value = defaultPort ?? MAIN_DEFAULTPORT;
            }
        }

        private void dataGridViewAppSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this._dataGridChanged = true;
        }

        #endregion


        /// <summary>
        /// Runs on every close, including the one from btnSave_Click. It validates and asks only
        /// when nothing was saved, the grid was edited and no error is shown on btnSave. Invalid
        /// cells cancel the close so the row errors stay visible.
        /// </summary>
        private void Configure_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this._saved && this._dataGridChanged && errorProviderConfig.GetError(btnSave).Equals(string.Empty))
            {
                this.ValidateCells();

                if (this._error)
                {
                    e.Cancel = true;
                    return;
                }

                // When no endpoints were loaded the arrays stay null, and the form closes without
                // asking.
                if (this._clientEndPointName == null || this._clientEndPointAddress == null)
                {
                    return;
                }
                if (!this._clientEndPointName.Equals(this._clientSavName) || !this._clientEndPointAddress.Equals(this._clientSavAddress))
                {
                    // OK lets the form close without writing anything; any other answer cancels
                    // the close and keeps the edits on screen.
                    DialogResult result = MessageBox.Show(Resources.VerifySaveItems, Resources.ClientConfigPaneName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    
                    if (result != DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                }
            }            
        }

     }
}
