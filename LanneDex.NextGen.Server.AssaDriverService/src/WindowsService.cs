/*
 * Runs as a Windows service that waits for the CrossFireServerComponentFramework service, connects
 * through the shared ClientServerConnection, and then creates and connects a Driver. OnStart
 * checks that dependency and starts two thread-pool timers: one calls ConnectToServer every second
 * until a connection succeeds and StartProcess sets _loaded, the other calls CheckServer every 20
 * seconds. A lost connection starts a reconnect timer, and a loss lasting past five minutes stops
 * the service. Entry points share one lock, and a config-file watcher reapplies the diagnostic log
 * filter.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using LanneDex.NextGen.Server.GalveLio;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Server.AssaDriverService
{
	public class WindowsService : ServiceBase
	{
		/// <summary>
		/// Serializes OnStart, OnStop, StartProcess and the timer callbacks, which run on
		/// thread-pool threads and could otherwise overlap.
		/// </summary>
		private readonly object _lockObject = new object();

		private ErrorLogger _traceLogger = null;
		/// <summary>
		/// Set only after StartProcess creates and connects the driver; while false, each
		/// ConnectToServer tick tries to connect.
		/// </summary>
		private bool _loaded = false;
		/// <summary>
		/// Shared by the initial connect loop and the reconnect loop; null means neither is
		/// running, which the lost-communication handler checks before creating a reconnect timer.
		/// </summary>
		private Timer _commTimer = null;
		private Timer _checkServiceTimer = null;
		private Driver _driverInstance = null;
		private FileSystemWatcher _appConfigFileWatcher = null;
		/// <summary>
		/// Time of the first lost-communication event in the current outage; DateTime.MinValue
		/// means no outage is being timed.
		/// </summary>
		private DateTime _lostCommunication = DateTime.MinValue;
		private IContainer components = null;
		public WindowsService()
		{
			InitializeComponent();
		}

		protected override void OnStart(string[] args)
		{
			lock (this._lockObject)
			{
				try
				{
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Enter:  GalveLioWindowsService.OnStart()"));

					// Watches only last-write changes to this executable's own config file, e.g.
					// Service.exe.config for an assembly named Service, in the directory the
					// service runs from.
					_appConfigFileWatcher = new FileSystemWatcher
					{
						Path = AppDomain.CurrentDomain.BaseDirectory,
						Filter = Assembly.GetExecutingAssembly().GetName().Name + ".exe.config",
						EnableRaisingEvents = true,
						NotifyFilter = NotifyFilters.LastWrite
					};
					_appConfigFileWatcher.Changed += AppConfigFileChanged;
					NameValueCollection appSettings = ConfigurationManager.AppSettings;
					foreach (string key in appSettings.AllKeys)
					{
						switch (key)
						{
							case "LaunchDebugger":
								if (appSettings[key] == "1")
								{
									// Only the exact value 1 launches the debugger; any other
									// value is ignored.
									Debugger.Launch();
								}
								break;
							case "WriteDiagnosticLogForDSRWithIPAddress":
								// This applies the filter setting if it was specified in App.config
								AppConfigFileChanged(null, null);
								break;
						}
					}

					// Note: ClientServerConnection_LostServerCommunication will be invoked if the Crossfire service (which is a dependency) stops
					//   so we have to check if it's running. If it's not then just exit cleanly without setting anything up.
					bool crossfireServerComponentFrameworkIsRunning = false;
					// The name must match exactly; if that service is absent or in any state other
					// than Running, the service stops without creating either timer.
					ServiceController[] services = ServiceController.GetServices();
					foreach (ServiceController service in services)
					{
						if (service.ServiceName == "CrossFireServerComponentFramework")
						{
							if (service.Status == ServiceControllerStatus.Running)
							{
								crossfireServerComponentFrameworkIsRunning = true;
								break;
							}
						}
					}
					if (crossfireServerComponentFrameworkIsRunning)
					{
						// Due time 0 makes the first connection attempt immediately, then once a
						// second until ConnectToServer disposes the timer.
						_commTimer = new Timer(this.ConnectToServer, null, 0, 1000);
						// Invoke the server component's CheckServer method every 20 seconds
						//   with a specific startup delay of zero.
						this._checkServiceTimer = new Timer(this.CheckServer, null, 0, 20000);
					}
					else
					{
						base.Stop();
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Exception:  GalveLioWindowsService.OnStart().  Exception Details: {0}", ex.Message));
				}
			}
		}

		/// <summary>
		/// Compares the cached appSettings value, read before RefreshSection, with the value reread
		/// from disk, so filters are rebuilt only when that key changed. OnStart passes null
		/// arguments to force the filter to be applied once.
		/// </summary>
		private void AppConfigFileChanged(object sender, FileSystemEventArgs e)
		{
			// Suppress event raising to avoid recursion
			_appConfigFileWatcher.EnableRaisingEvents = false;
			try
			{
				string oldFilter = ConfigurationManager.AppSettings["WriteDiagnosticLogForDSRWithIPAddress"];

				ConfigurationManager.RefreshSection("appSettings");

				// Set the filter value again if it has changed
				string valueInConfig = ConfigurationManager.AppSettings["WriteDiagnosticLogForDSRWithIPAddress"];

				// Example: cached value A, file now holds B, so all filters are removed and B is
				// added; if both are A and the call came from the watcher, nothing changes.
				if (e == null || valueInConfig != oldFilter)
				{
					Loggers.RemoveAllFilters();
					Loggers.AddFilter(valueInConfig);
				}
			}
			finally
			{
				// Restored in finally so an exception from the reload does not leave the watcher
				// disabled.
				_appConfigFileWatcher.EnableRaisingEvents = true;
			}
		}
		/// <summary>
		/// Tears down in order: logger, health-check timer, driver, then the shared server
		/// connection.
		/// </summary>
		protected override void OnStop()
		{
			lock (this._lockObject)
			{
				try
				{
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Enter:  AssaService.WindowsService.OnStop()"));
					if (_traceLogger != null)
					{
						_traceLogger.Dispose();
					}
					if (this._checkServiceTimer != null)
					{
						this._checkServiceTimer.Dispose();
						this._checkServiceTimer = null;
					}
					if (this._driverInstance != null)
					{
						// Calling Shutdown closes the persistent DSR connections so the display will go back to indicating that the driver is not communicating.
						_driverInstance.Shutdown();

						_driverInstance = null;
					}

					// Stopping the Crossfire GalveLio service needs to close the TCP/IP connection to Crossfire itself
					ClientServerConnection.Instance.Dispose();
				}
				catch (Exception ex)
				{
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Exception:  AssaService.WindowsService.OnStop().  Exception Details: {0}", ex.Message));
				}
			}
		}

		/// <summary>
		/// Runs only from ConnectToServer after a successful connection; it re-enters the same
		/// lock, which Monitor allows on the same thread.
		/// </summary>
		private void StartProcess()
		{
			lock (this._lockObject)
			{
				try
				{
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Enter:  AssaService.WindowsService.StartProcess()"));

					//initialize the switch
					this._traceLogger = new ErrorLogger(true);
					// Lets trace-level changes reported by the logger reach the driver's
					// TraceSwitch fields through TraceSwitchEventHandler.
					_traceLogger.TraceLevelUpdatedEvent += new ErrorLoggerBase.TraceLevelUpdatedEventHandler(this.TraceSwitchEventHandler);

					//initialize error logger
					AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.UnhandledExceptionEventHandler);

					//start process.
					this._driverInstance = new Driver();
					_driverInstance.Connect();
					// Set last, so _loaded stays false if Driver construction or Connect throws.
					this._loaded = true;
				}
				catch (Exception ex)
				{
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Exception:  AssaService.WindowsService.StartProcess().  Exception Details: {0}", ex.Message));
					// Nothing starts the driver again, so the service stops rather than run idle.
					base.Stop();
				}
			}
		}

		/// <summary>
		/// Applies a reported level to the driver's static TraceSwitch fields by reflection, only
		/// when assemblyName equals the full name of the driver's assembly and a switch's
		/// DisplayName equals switchName. DeclaredOnly means fields of base types are not searched.
		/// The int is cast straight to TraceLevel, so 4 becomes Verbose and 0 becomes Off.
		/// </summary>
		private void TraceSwitchEventHandler(string assemblyName, string switchName, int level)
		{
			try
			{
				// Update trace switch value
				if (this._driverInstance != null)
				{
					Type type = this._driverInstance.GetType();
					if (type.Assembly.FullName == assemblyName)
					{
						// Find TraceSwitch in type's fields
						FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly | BindingFlags.GetField);
						foreach (FieldInfo fieldInfo in fieldInfos)
						{
							// Find fields typed to TraceSwitch
							if (fieldInfo.FieldType == typeof(TraceSwitch))
							{
								// Try to get the object, may not be initialized but will have filled in the member
								TraceSwitch traceSwitch = null;
								try
								{
									traceSwitch = (TraceSwitch)type.InvokeMember(fieldInfo.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetField, null, null, null, CultureInfo.InvariantCulture);
								}
								catch
								{
									throw;
								}

								if ((traceSwitch != null) && (traceSwitch.DisplayName == switchName))
								{
									traceSwitch.Level = (TraceLevel)level;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Exception:  AssaService.WindowsService.TraceSwitchEventHandler().  Exception Details: {0}", ex.Message));
			}
		}

		/// <summary>
		/// Callback of the reconnect timer; on success it stops its own timer and clears
		/// _lostCommunication so the next outage starts a fresh five-minute window. A failure only
		/// traces, and the timer tries again a second later.
		/// </summary>
		private void ReconnectToServer(object state)
		{
			lock (this._lockObject)
			{
				try
				{
					if (ClientServerConnection.Instance.ConnectToServer())
					{
						Trace.WriteLine("AssaAbloyWindowsService.ReconnectToServer okay at  " + DateTime.Now.ToString());
						ClientServerConnection.Instance.HeartBeat = true;
						// Removing before adding keeps exactly one subscription of this handler
						// however many times a connection succeeds.
						ClientServerConnection.LostServerCommunication -= new EventHandler(this.ClientServerConnection_LostServerCommunication);
						ClientServerConnection.LostServerCommunication += new EventHandler(this.ClientServerConnection_LostServerCommunication);
						if (_commTimer != null)
						{
							_commTimer.Dispose();
							_commTimer = null;
						}
						this._lostCommunication = DateTime.MinValue;
					}
					else
					{
						Trace.WriteLine("AssaAbloyWindowsService.ReconnectToServer failed at  " + DateTime.Now.ToString());
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine("AssaAbloyWindowsService.ReconnectToServer got exception as " + ex.Message);
				}
			}
		}

		private void ConnectToServer(object state)
		{
			lock (this._lockObject)
			{
				try
				{
					// Once the driver is loaded, further ticks do nothing, which covers a tick
					// already queued before the timer was disposed.
					if (this._loaded == false)
					{
						Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Enter:  GalveLioWindowsService.ConnectToServer()"));
						if (ClientServerConnection.Instance.ConnectToServer())
						{
							ClientServerConnection.Instance.HeartBeat = true;
							ClientServerConnection.LostServerCommunication -= new EventHandler(this.ClientServerConnection_LostServerCommunication);
							ClientServerConnection.LostServerCommunication += new EventHandler(this.ClientServerConnection_LostServerCommunication);
							if (_commTimer != null)
							{
								_commTimer.Dispose();
								_commTimer = null;
							}
							// Server connection established, start the GalveLio Service's work
							StartProcess();
						}
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Exception:  AssaService.WindowsService.ConnectToServer().  Exception Details: {0}", ex.Message));
				}
			}
		}

		/// <summary>
		/// Stops this service when the CrossFireServerComponentFramework service is listed but not
		/// Running; if it is Running, or not listed at all, isRunning stays false and nothing
		/// happens.
		/// </summary>
		private void CheckServer(object state)
		{
			lock (this._lockObject)
			{
				try
				{
					// Check for the server component service
					bool isRunning = false;
					ServiceController[] services = ServiceController.GetServices();
					foreach (ServiceController service in services)
					{
						if (service.ServiceName == "CrossFireServerComponentFramework")
						{
							if (service.Status == ServiceControllerStatus.Running)
							{
								break;
							}
							isRunning = true;
							break;
						}
					}

					// if not in the set state, stop this service
					if (isRunning)
					{
						base.Stop();
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Exception:  AssaService.WindowsService.CheckServer().  Exception Details: {0}", ex.Message));
				}
			}
		}
		/// <summary>
		/// Runs without taking the lock. The first event of an outage records its time; later
		/// events within five minutes make sure a reconnect timer exists, starting after 100 ms and
		/// retrying every second. Example: first loss at minute 0, an event at minute 3 keeps
		/// retrying, an event at minute 5.5 shuts down and stops the service.
		/// </summary>
		private void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
		{
			if (_lostCommunication == DateTime.MinValue)
			{
				_lostCommunication = DateTime.Now;
			}
			DateTime fiveMinutesAfter = _lostCommunication.AddMinutes(5);
			if (DateTime.Now < fiveMinutesAfter)
			{
				Trace.WriteLine("AssaDriverWindowsService.ClientServerConnection_LostServerCommunication reconnect Crossfire server at " + DateTime.Now.ToString());
				if (_commTimer == null)
				{
					_commTimer = new Timer(this.ReconnectToServer, null, 100, 1000);
				}
			}
			else
			{
				Trace.WriteLine("AssaDriverWindowsService.ClientServerConnection_LostServerCommunication lost communication with Crossfire server at " + DateTime.Now.ToString());
				// OnStop is called directly so the driver and server connection are shut down
				// before the stop request.
				this.OnStop();
				base.Stop();
			}
		}
		/// <summary>
		/// Writes the whole exception chain to the Application event log, outermost exception
		/// first, then stops the service.
		/// </summary>
		private void UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e)
		{
			string source = string.Format(CultureInfo.InvariantCulture, "AssaAbloyServerComponent");
			// Retrieve appId
			string appId = null;
			StringBuilder entryText = new StringBuilder("\r\n\r\n" +
			"UnhandledException logged by UnhandledExceptionModule.dll:" +
			"\r\n\r\n" +
			"appId=");

			// If this AppDomain data slot is unset, the appId= label is written with no value.
			object objAppId = AppDomain.CurrentDomain.GetData(".appId");
			appId = (string)objAppId;

			if (appId != null)
				entryText.Append(appId);

			Exception exception = null;
			exception = (Exception)e.ExceptionObject;
			while (exception != null)
			{
				string exceptionType = exception.GetType().FullName;
				entryText.AppendFormat("\r\n\r\n" +
						"type={0}" +

						"\r\n\r\n" +

						"message={1}" +

						"\r\n\r\n" +

						"stack=" +
						"\r\n{2}" +
						"\r\n\r\n",

						exceptionType,
						exception.Message,
						exception.StackTrace);
				// Walking InnerException appends one type, message and stack block per level until
				// the chain ends.
				exception = exception.InnerException;
			}

			EventLog eventLog = new EventLog();
			// Registers the event source in the Application log the first time it is missing.
			if (!EventLog.SourceExists(source))
				EventLog.CreateEventSource(source, "Application");

			eventLog.Source = source;
			eventLog.WriteEntry(entryText.ToString(), EventLogEntryType.Error);
			base.Stop();
		}

		/// <summary>
		/// Disposes only the component container created in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Matches the ServiceName the installer registers the service under.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			this.ServiceName = "CrossFireGalveLioService";
		}

	}
}
