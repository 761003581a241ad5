using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Security.Principal;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Cross Fire error logger so that all applications that use this component will write 
    /// to the same event log.  Need to ensure that this component can be created in that it has no third 
    /// party dependencies.
    /// </summary>
    public class ErrorLogger : ErrorLoggerBase, ITraceLevelUpdate
    {
        #region Fields

        /// <summary>
        /// Read once per process. A missing setting means local time, and the value must parse as
        /// "True" or "False", ignoring case.
        /// </summary>
        private static readonly bool UseUtcDateTime = bool.Parse(CoreEnvironment.GetApplicationSetting("Loggging.UseUtcDateTime") ?? bool.FalseString);
        private static Thread TraceThread = null;
        private static int RefCount = 0;

        private bool _disposing = false;
        public const string TraceSwitchDescriptionFormat = "{0}\nWarning Level: {1}\nInfo Level: {2}\nVerbose Level: {3}";
        DuplexChannelFactory<ISystemTrace> _traceFactory = null;
        private bool _channelInfoNotFound = false;
        Timer _systemTraceChannelTimer = null;
        bool _firstTime = true;
        bool _inPing = false;
        private static BlockingCollection<TraceMessage> TraceCollection;
        #endregion

        #region Trace Switch Fields

        Hashtable _traceSwitchTable = null;

        /// <summary>
        /// dictionary of trace switch display name to assembly name that it's defined in
        /// </summary>
        Dictionary<String, String> _traceSwitchAssembly = null;

        #endregion

        #region ErrorLogger Class private instance fields

        EventLog _eventLog = null;
        ISystemTrace _systemTrace = null;
        System.Threading.Timer _listenerTimer = null;
        int _ignoreServerDefaultTraceLevel; //controls whether or not TraceSwitches are initialized with the server's DefaultTraceLevel
        private TraceLevel _defaultServerTraceLevel = TraceLevel.Off; //serves as the default trace level if _ignoreServerDefaultTraceLevel == 0
        #endregion

        #region ErrorLogger Constructors

        /// <summary>
        /// Default constructor.  By default the Source is set to the Application name
        /// </summary>
        public ErrorLogger()
        {
            Initialize();
        }

        /// <summary>
        /// Constructor that also registers a source with event viewer if the source does not already exist.  If 
        /// the log is registered successfully then the Source is set.
        /// </summary>
        /// <param name="source">String name of the event log source</param>
        public ErrorLogger(string source)
        {
            EstablishTraceListener();
            CreateEventLogSource(source, null);
            Initialize();
        }

        /// <summary>
        /// Constructor that also registers a source with event viewer if the source does not already exist.  If 
        /// the log is registered successfully then the Source is set.
        /// </summary>
        /// <param name="source">String name of the event log source</param>
        /// <param name="logName">String name of the event log name</param>
        public ErrorLogger(string source, string logName)
        {
            EstablishTraceListener();
            CreateEventLogSource(source, logName);
            Initialize();
        }

        /// <summary>
        /// Creates an error logger with optional control the the trace levels controlled by the server (centralized configuration)
        /// </summary>
        /// <param name="enableTraceSwitchUpdates">Determines whether or not the error logger supports centralized configuration</param>
        public ErrorLogger(bool enableTraceSwitchUpdates)
        {
            // A missing setting converts to 0. Only the value 1 skips asking the server for its
            // default trace level.
            _ignoreServerDefaultTraceLevel = Convert.ToInt32(ConfigurationManager.AppSettings["IgnoreServerDefaultTraceLevel"]);

            // The first read of SystemTraceChannel creates the factory, opens the channel and
            // starts the ping timer.
            if (_ignoreServerDefaultTraceLevel != 1 && SystemTraceChannel != null)
            {
                try
                {
                    _defaultServerTraceLevel = SystemTraceChannel.DefaultServerTraceLevel();
                }
                catch (Exception)
                {
                    _defaultServerTraceLevel = TraceLevel.Off;
                }
            }

            // Must run before RegisterTraceLevelUpdates so the switches are in the table when
            // server callbacks arrive. Only this constructor creates the table that
            // TraceLevelUpdated reads.
            LoadAppDomainTraceSwitches();
            Initialize();

            if (SystemTraceChannel != null)
            {
                try
                {
                    SystemTraceChannel.RegisterTraceLevelUpdates();
                }
                catch (CommunicationObjectFaultedException ex)
                {
                    Trace.WriteLine(ex.Message);
                    // A null assignment clears the faulted channel so the ping timer can rebuild
                    // it.
                    SystemTraceChannel = null;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Create Source and if successful set Source
        /// </summary>
        private bool CreateEventLogSource(string source, string logName)
        {
            bool registeredSource = true;

            try
            {
                // Both calls can throw when the process lacks the rights to read or create event
                // log sources. A null logName registers the source in the Application log.
                if (!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, logName);
                }
            }
            catch (Exception)
            {
                // Creation can fail while the source still exists, for example when another
                // process registered it first. A source counts as unregistered only when it is
                // confirmed absent or when the check itself fails.
                try
                {
                    if (!EventLog.SourceExists(source))
                    {
                        registeredSource = false;
                    }
                }
                catch (Exception)
                {
                    registeredSource = false;
                }
            }

            if (registeredSource)
            {
                // Source is set as a side effect. An overload that passes its own source therefore
                // leaves this logger writing to that source afterwards.
                Source = source;
            }

            return registeredSource;
        }

        /// <summary>
        /// Called to establish the Trace Listener if not already done so
        /// </summary>
        private void EstablishTraceListener()
        {
            // Only add this if the SystemTrace service is not already set it!
            if (Trace.Listeners["SystemTrace"] == null)
            {
                // Nothing here happens when a "SystemTrace" listener is already present. Otherwise
                // the timer keeps re-adding this listener if it is later removed.
                _listenerTimer = new System.Threading.Timer(CheckListenerCollection, null, 10000, 3000);
                // Set before the lookup below and before CheckListenerCollection runs, since both
                // find this listener by name.
                Name = "ErrorLogger";
                if (Trace.Listeners["ErrorLogger"] == null)
                {
                    Trace.Listeners.Add(this);
                    Trace.AutoFlush = true;
                }
            }
        }

        /// <summary>
        /// Attempts to find a name to give as source if not is not passed into the constructor.
        /// Perform the following actions:
        /// 
        ///     1) Retrieve the full application name if possible
        /// 
        /// If none of the above succeed then return "Application"
        /// </summary>
        private string GetSourceName()
        {
            if (Assembly.GetEntryAssembly() != null)
            {
                try
                {
                    var location = Assembly.GetEntryAssembly().Location;

                    var titleAttribute = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false).FirstOrDefault() as AssemblyTitleAttribute;
                    var title = Assembly.GetEntryAssembly().GetName().Name;
                    // A non-empty AssemblyTitle is preferred over the assembly's simple name.
                    if (titleAttribute != null && !string.IsNullOrEmpty(titleAttribute.Title))
                    {
                        title = titleAttribute.Title;
                    }

                    return title;
                }
                catch (Exception)
                {
                }
            }
            return "Application";
        }

        /// <summary>
        /// Write to default log using specified paramters.  
        /// </summary>
        /// <remarks>
        /// Specified parameters are:
        /// 
        /// message - String insert for event log message
        /// level   - The level of severity of the log entry, should be one of the following:
        ///             EventLogEntryType.Information
        ///             EventLogEntryType.Error
        ///             EventLogEntryType.Warning
        /// 
        /// </remarks>
        /// <param name="message">The message to log</param>
        /// <param name="level">The level of serverity (Information, Error, Warning)</param>
        public static void WriteToDefaultLog(string message, EventLogEntryType level)
        {
            ErrorLogger elog = null;

            try
            {
                // The default constructor registers no trace listener, but it counts toward the
                // shared reference count. Disposing it completes the shared queue when no other
                // logger is alive.
                elog = new ErrorLogger();

                elog.WriteLogEntry(message, level);

                if (message != null && message.Length > 0 && level == EventLogEntryType.Error)
                {
                    // The "*E*" marker is added only after the event log write, so only the trace
                    // output carries it.
                    message = message.Insert(0, "*E*");
                }

                Trace.WriteLine(message);

            }
            finally
            {
                if (elog != null)
                {
                    elog.Dispose();
                }
            }

        }

        /// <summary>
        /// Initialize the event log. 
        /// </summary>
        private void Initialize()
        {

            if (_eventLog == null)
            {
                _eventLog = new EventLog();
            }


            Name = "ErrorLogger";

            if (String.IsNullOrEmpty(Source))
            {
                // Source fallback order: the CrossFireVersion setting, then the entry assembly's
                // title or name, then "Application".
                string cfVer = ConfigurationManager.AppSettings["CrossFireVersion"];

                try
                {
                    if (String.IsNullOrEmpty(cfVer))
                    {
                        cfVer = GetSourceName();
                    }
                }
                catch
                {
                    cfVer = "Application";
                }

                Source = cfVer;
            }

            if (TraceThread == null || TraceCollection == null || TraceCollection.IsAddingCompleted)
            {
                // Created when none is running or the previous queue has been completed.
                // Messages are forwarded through the trace channel of the instance that queued
                // them. Being a background thread, it never keeps the process alive.
                TraceThread = new Thread(MonitorTraceCollection);
                TraceThread.IsBackground = true;
                TraceCollection = new BlockingCollection<TraceMessage>();
                TraceThread.Start();
            }

            // Every constructor passes through here, so each live instance holds one count, which
            // Dispose(true) gives back.
            RefCount++;
        }

        #endregion

        #region ErrorLogger Destructor

        /// <summary>
        /// Procesing when disposing object
        /// </summary>
        public void Dispose()
        {
            if (_disposing == false)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public void ForceShutdown()
        {
            // Completes the queue regardless of other live instances. Messages already queued are
            // still drained before the trace thread ends.
            if (TraceCollection != null) TraceCollection.CompleteAdding();
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Virtual implementation of the dispose pattern for this class
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposing == false)
            {
                // Set before any cleanup: base.Dispose() below calls back into this override, and
                // the flag makes that nested call do nothing. It also stops WriteLine from
                // queueing more messages from this instance.
                _disposing = true;

                if (disposing)
                {
                    // The trace thread and queue are shared by every instance. Only the instance
                    // that brings the count to zero completes the queue, which ends the consumer
                    // loop once the queued messages are drained.
                    if (--RefCount == 0)
                    {
                        if (TraceCollection != null) TraceCollection.CompleteAdding();
                    }
                    Close();
                    base.Dispose();
                    if (_listenerTimer != null)
                        _listenerTimer.Dispose();
                    Trace.Listeners.Remove(this);
                    if (_systemTraceChannelTimer != null)
                        _systemTraceChannelTimer.Dispose();
                    // close system trace proxy and factory
                    if (_systemTrace != null)
                    {
                        // Close waits up to 5 seconds; if it fails, the channel is aborted
                        // instead.
                        try
                        {
                            ((IClientChannel)this._systemTrace).Close(new TimeSpan(0, 0, 5));
                            ((IClientChannel)this._systemTrace).Dispose();
                        }
                        catch (Exception)
                        {
                            try
                            {
                                ((IClientChannel)this._systemTrace).Abort();
                                ((IClientChannel)this._systemTrace).Dispose();
                            }
                            catch (Exception)
                            {
                                // ignore
                            }
                        }
                        finally
                        {
                            _systemTrace = null;
                        }
                    }
                    try
                    {
                        // The factory is closed only when it is Opened; in any other state it is
                        // aborted only if closing throws.
                        if ((_traceFactory != null) && (_traceFactory.State == CommunicationState.Opened))
                        {
                            _traceFactory.Close();
                            _traceFactory = null;
                        }
                    }
                    catch (Exception)
                    {
                        try
                        {
                            if (_traceFactory != null)
                            {
                                _traceFactory.Abort();
                            }
                        }
                        catch (Exception)
                        {
                            // ignore
                        }
                    }
                    _eventLog.Dispose();
                }
            }
        }

        #endregion

        #region ErrorLogger properties

        /// <summary>
        /// Allows the Source to be changed if no parameter is initially passed to the event log constructor.
        /// </summary>
        public string Source
        {
            get
            {
                if (_eventLog != null)
                {
                    return _eventLog.Source;
                }
                return null;
            }

            set
            {
                if (_eventLog == null)
                {
                    _eventLog = new EventLog();
                }

                _eventLog.Source = value;
            }
        }

        #endregion

        #region ErrorLogger methods

        /// <summary>
        /// Method to write to the log.  Writes to the source with remote machine name specified
        /// in constructor if the source is able to be created.  If it is not able to be created 
        /// nothing is logged and the application continues.
        /// </summary>
        public void WriteLogEntry(string message)
        {
            if (_eventLog.Source == null) { return; }

            try
            {
                // The source check runs on every write. If the source cannot be registered, the
                // entry is dropped without even a trace line.
                if (!CreateEventLogSource(_eventLog.Source, null))
                {
                    return;
                }

                Trace.WriteLine(message);

                _eventLog.WriteEntry(message, EventLogEntryType.Information);
            }
            catch (Win32Exception we)
            {
                // Only Win32Exception and InvalidOperationException are handled; any other
                // exception from WriteEntry reaches the caller.
                Trace.WriteLine(we.Message);
                Trace.WriteLine(message);
            }
            catch (InvalidOperationException ioe)
            {
                Trace.WriteLine(ioe.Message);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Method to write to the log specifing the source
        /// </summary>
        public void WriteLogEntry(string message, string source)
        {
            try
            {
                if (!CreateEventLogSource(source, null))
                {
                    return;
                }
                Trace.WriteLine(message);

                // Changes the source for every later write by this instance.
                _eventLog.Source = source;
                _eventLog.WriteEntry(message, EventLogEntryType.Information);
            }
            catch (Win32Exception we)
            {
                Trace.WriteLine(we.Message);
            }
            catch (InvalidOperationException ioe)
            {
                Trace.WriteLine(ioe.Message);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Method to write to log with an entryType
        /// </summary>
        public void WriteLogEntry(string message, EventLogEntryType entryType)
        {
            if (_eventLog.Source == null) { return; }

            try
            {
                if (!CreateEventLogSource(_eventLog.Source, null))
                {
                    return;
                }

                _eventLog.WriteEntry(message, entryType);

                if (message != null && message.Length > 0 && entryType == EventLogEntryType.Error)
                {
                    message = message.Insert(0, "*E*");
                }

                Trace.WriteLine(message);
            }
            catch (Win32Exception we)
            {
                Trace.WriteLine(we.Message);
            }
            catch (InvalidOperationException ioe)
            {
                Trace.WriteLine(ioe.Message);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Method to write to log with an entryType, and print stack trace info...
        /// </summary>
        /// <remarks>
        /// If performStackTrace is set to true then each call to this method will print the call stack
        /// </remarks>
        public void WriteLogEntry(string message, EventLogEntryType entryType, bool performStackTrace)
        {
            if (_eventLog.Source == null) { return; }

            try
            {
                if (!CreateEventLogSource(_eventLog.Source, null))
                {
                    return;
                }

                try
                {
                    // Each event log write has its own handler. A failed message write still lets
                    // the stack trace be written and traced.
                    _eventLog.WriteEntry(message, entryType);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }

                if (performStackTrace)
                {
                    // Frame 0 is PerformStackTrace and frame 1 is this method. levelsToIgnore 3
                    // starts the loop at index 2, so the listing begins at this method's caller.
                    string stackTrace = PerformStackTrace(3);
                    try
                    {
                        _eventLog.WriteEntry(stackTrace, entryType);
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }

                    if (message != null && message.Length > 0 && entryType == EventLogEntryType.Error)
                    {
                        message = message.Insert(0, "*E*");
                    }

                    Trace.WriteLine(message);
                    Trace.WriteLine(stackTrace);
                }
                else
                {
                    // Unlike the other overloads, an empty message still gets the marker here and
                    // becomes "*E*".
                    if (message != null && entryType == EventLogEntryType.Error)
                    {
                        message = message.Insert(0, "*E*");
                    }
                    Trace.WriteLine(message);
                }
            }
            catch (Win32Exception we)
            {
                Trace.WriteLine(we.Message);
            }
            catch (InvalidOperationException ioe)
            {
                Trace.WriteLine(ioe.Message);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Method to write log entry specifing the log name
        /// </summary>
        public void WriteLogEntry(string message, string source, string logName)
        {
            try
            {
                if (!CreateEventLogSource(source, logName))
                {
                    return;
                }

                _eventLog.WriteEntry(message, EventLogEntryType.Information);
                Trace.WriteLine(message);
            }
            catch (Win32Exception we)
            {
                Trace.WriteLine(we.Message);
            }
            catch (InvalidOperationException ioe)
            {
                Trace.WriteLine(ioe.Message);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Overloaded version of WriteLogEntry that accepts an exception
        /// </summary>
        public void WriteLogEntry(Exception e, EventLogEntryType entryType)
        {
            WriteLogEntry(e, entryType, null);
        }

        /// <summary>
        /// Overloaded version of WriteLogEntry that accepts an exception
        /// </summary>
        public void WriteLogEntry(Exception e, EventLogEntryType entryType, string stackTrace)
        {
            if (_eventLog.Source == null) { return; }
            if (e == null) { return; }

            try
            {
                if (!CreateEventLogSource(_eventLog.Source, null))
                {
                    return;
                }

                // Messages are joined outermost first, each followed by a blank line. An outer "A"
                // with inner "B" gives "A\n\nB\n\n" before the stack trace.
                StringBuilder errorMessageBuilder = new StringBuilder(e.Message).Append("\n\n");

                while (e.InnerException != null)
                {
                    e = e.InnerException;
                    errorMessageBuilder.Append(e.Message).Append("\n\n");
                }

                // overriding the stackTrace passed into this function as it is usually blank
                stackTrace = e.StackTrace;

                // After the loop, e is the innermost exception. A stack trace is appended for
                // every Error entry, and for other types only when that exception carries one. An
                // Error with no recorded trace gets the current call stack instead.
                if (entryType == EventLogEntryType.Error || !String.IsNullOrEmpty(stackTrace))
                {
                    if (String.IsNullOrEmpty(stackTrace))
                    {
                        stackTrace = PerformStackTrace(3);
                    }

                    errorMessageBuilder.Append(stackTrace);
                }

                _eventLog.WriteEntry(errorMessageBuilder.ToString(), entryType);

                if (errorMessageBuilder != null && errorMessageBuilder.Length > 0 && entryType == EventLogEntryType.Error)
                {
                    errorMessageBuilder = errorMessageBuilder.Insert(0, "*E*");
                }
                // The builder is passed as an object, and its ToString() is what gets written.
                Trace.WriteLine(errorMessageBuilder);
            }
            catch (Win32Exception we)
            {
                Trace.WriteLine(we.Message);
            }
            catch (InvalidOperationException ioe)
            {
                Trace.WriteLine(ioe.Message);
            }
        }

        /// <summary>
        /// Method to retrieve the current call stack as readable entries,
        /// skipping the specified number of levels.
        /// </summary>
        public static string PerformStackTrace(int levelsToIgnore)
        {
            // Always ignore at least this method!
            if (levelsToIgnore == 0)
            {
                // Zero and one both start the loop at frame 0.
                levelsToIgnore = 1;
            }

            string trace = "";

            // Capture the StackTrace
            StackTrace st = new StackTrace();

            // Decrease levelsToIgnore to take into account zero based arrays
            for (int i = levelsToIgnore - 1; i < st.FrameCount; i++)
            {
                var stackFrame = st.GetFrame(i);
                var stackFrameMethod = stackFrame.GetMethod();

                // Only allow information to be output for non anonymous types.
                if (stackFrameMethod.ReflectedType == null) continue;

                var typeName = stackFrameMethod.ReflectedType.FullName;

                if (stackFrame.GetMethod().ReflectedType != null)
                {
                    // BuildReadableStackEntry already ends with "\n", so entries are separated by
                    // a blank line: "Ns.Type.Run( Int32 id )\n\n".
                    trace += BuildReadableStackEntry(stackFrameMethod, typeName) + "\n";
                }
            }
            return trace;
        }

        #endregion

        #region ISystemTrace

        private ISystemTrace SystemTraceChannel
        {
            get
            {
                // Setup runs only on the first read. Every later read, and every read on the
                // CrossFire server, just returns the field, so on the server no channel is ever
                // created here.
                if (!_firstTime || CoreEnvironment.IsCrossFireServer) return _systemTrace;
                _firstTime = false;
                try
                {
                    try
                    {
                        // This instance is the duplex callback object, so level changes pushed by
                        // the server arrive at TraceLevelUpdated. The factory cannot be built
                        // without an endpoint named "SystemTraceURI"; that failure is recorded and
                        // no ping timer is started.
                        _traceFactory = new DuplexChannelFactory<ISystemTrace>(this, "SystemTraceURI");
                    }
                    catch (Exception)
                    {
                        _channelInfoNotFound = true;
                        return null;
                    }
                    if (_traceFactory != null)
                    {
                        _systemTrace = _traceFactory.CreateChannel();
                        ((IClientChannel)_systemTrace).Open(new TimeSpan(0, 0, 5));
                    }
                    else
                        _channelInfoNotFound = true;
                }
                catch // allow for debug messages on startup when service does not exist
                {
                }
                // The ping timer starts even when Open failed, so a trace service that becomes
                // reachable later is picked up within about 5 seconds.
                _systemTraceChannelTimer = new Timer(PingTraceChannel, null, 5000, 5000);
                return _systemTrace;
            }

            set
            {
                // Only a null assignment is acted on; any other value is ignored. The channel is
                // aborted only when it is not Opened, but the field is cleared in every case.
                if (value == null)
                {
                    try
                    {
                        if (((IClientChannel)this._systemTrace).State != CommunicationState.Opened)
                        {
                            ((IClientChannel)this._systemTrace).Abort();
                            _systemTrace = null;
                        }
                    }
                    catch (Exception)
                    {
                        // ignore
                    }
                    finally
                    {
                        _systemTrace = null;
                    }
                }
            }
        }

        /// <summary>
        /// Method called by a timer that pings the trace channel, and
        /// reestablishes the channel if it has faulted
        /// </summary>
        [DebuggerStepThrough]
        void PingTraceChannel(object state)
        {
            // Timer callbacks can overlap when a reconnect takes longer than the 5-second period.
            // With this flag, an overlapping tick returns at once.
            if (_inPing) return;
            _inPing = true;
            try
            {
                if (_systemTrace == null)
                {
                    if (_channelInfoNotFound)
                        return;
                    try
                    {
                        try
                        {
                            if (_traceFactory != null)
                            {
                                _traceFactory.Abort();
                            }
                        }
                        catch (CommunicationObjectFaultedException)
                        {
                            // ignore
                        }
                        _traceFactory = new DuplexChannelFactory<ISystemTrace>(this, "SystemTraceURI");
                    }
                    catch (Exception)
                    {
                        // If the factory cannot be built, the endpoint configuration is missing.
                        // The timer is stopped for good and no further reconnect is tried.
                        _channelInfoNotFound = true;
                        _systemTraceChannelTimer.Dispose();
                        return;
                    }
                    _systemTrace = _traceFactory.CreateChannel();
                    ((IClientChannel)_systemTrace).Open(new TimeSpan(0, 0, 5));
                }
                else if (((IClientChannel)_systemTrace).State != CommunicationState.Opened)
                {
                    ((IClientChannel)this._systemTrace).Abort();
                    // A channel in any state other than Opened is replaced by a new one from the
                    // existing factory.
                    _systemTrace = null;
                    _systemTrace = _traceFactory.CreateChannel();
                    ((IClientChannel)_systemTrace).Open(new TimeSpan(0, 0, 5));
                }
            }
            catch (Exception)
            {
                // Any failure leaves the channel null, so the next tick starts over from a fresh
                // factory.
                _systemTrace = null;
            }
            finally
            {
                _inPing = false;
            }
        }

        #endregion

        /// <summary>
        /// Each fragment passed to Write is queued as a complete line.
        /// </summary>
        public override void Write(string message)
        {
            WriteLine(message);
        }

        public override void WriteLine(string message, string category)
        {
            if (!_disposing && TraceCollection != null)
            {
                // new StackTrace() must run here, on the caller's thread. On the trace thread it
                // would hold only the consumer's frames, and FormatTraceMessage searches it for
                // the frame the message came from.
                TraceMessage traceMessage = new TraceMessage
                {
                    Message = message,
                    Category = category,
                    StackTrace = new StackTrace(),
                    EnhancedLogging = ThreadData.GetValue("EnhancedLoggingStack") as string,
                    Logger = this
                };

                try
                {
                    // Once the queue has been completed, Add throws. The exception is swallowed,
                    // so tracing after shutdown is dropped instead of failing the caller.
                    TraceCollection.Add(traceMessage);
                }
                catch (Exception) { }
            }
        }
        public static string Application { get; set; }
        public static string Caller { get; set; }

        public override void WriteLine(string message)
        {
            WriteLine(message, null);
        }

        public static string GetTraceInfo()
        {
            // Evaluated on the calling thread. Creating the message stores a ThreadGUID for that
            // thread if none exists yet.
            TraceMessage traceMessage = new TraceMessage();
            return traceMessage.ThreadInfo;
        }

        private void MonitorTraceCollection()
        {

            if (!_disposing && TraceCollection != null)
            {
                foreach (TraceMessage message in TraceCollection.GetConsumingEnumerable())
                {
                    // Each message is forwarded through the instance that queued it. Messages
                    // from an instance disposed since then are skipped.
                    if (message.Logger == null || message.Logger._disposing) continue;
                    message.Logger.ThreadWriteLine(message);
                }
            }
        }

        private void ThreadWriteLine(TraceMessage traceMessage)
        {
            try
            {
                if (SystemTraceChannel != null)
                {
                    try
                    {
                        if (String.IsNullOrEmpty(traceMessage.Category))
                        {
                            // ThreadInfo is evaluated here on the trace thread, so APPLICATION and
                            // CALLER are read from ThreadData at this point. Only ThreadID was
                            // fixed when the message was queued. A trace level of Off is reported
                            // as "Unknown".
                            SystemTraceChannel.SystemTraceLine(FormatTraceMessage(traceMessage.StackTrace, traceMessage.Message, traceMessage.ThreadInfo, traceMessage.EnhancedLogging, traceLevel: TraceLevel.Off));
                        }
                        else
                        {
                            SystemTraceChannel.SystemTraceLine(FormatTraceMessage(traceMessage.StackTrace, traceMessage.Message, traceMessage.ThreadInfo, traceMessage.EnhancedLogging, traceLevel: TraceLevel.Off));
                        }

                    }
                    catch (CommunicationObjectFaultedException)
                    {
                        // The setter clears the channel, and PingTraceChannel rebuilds it on a
                        // later tick. Messages dequeued while the channel is null are neither sent
                        // nor retried.
                        SystemTraceChannel = null;
                    }
                }
            }
            catch (Exception)
            {
                // in a thread - no place to go
            }
        }

        public static string[] FormatTraceMessage(StackTrace stackTrace, string message)
        {
            return FormatTraceMessage(stackTrace, message, "");
        }

        private static string BuildReadableStackEntry(MethodBase stackFrameMethod, string typeName)
        {
            var sb = new StringBuilder(typeName);

            // For the type names "Unknown" and "Diagnostics", only the name is written, with no
            // method, parameters or newline.
            if (typeName != "Unknown" && typeName != "Diagnostics")
            {
                sb.Append(".");
                sb.Append(stackFrameMethod.Name);
                sb.Append("( ");
                ParameterInfo[] pis = stackFrameMethod.GetParameters();
                for (int j = 0; j < pis.Length; j++)
                {
                    sb.Append(pis[j].ParameterType.Name);
                    sb.Append(" ");
                    sb.Append(pis[j].Name);
                    if (j + 1 != pis.Length)
                        sb.Append(", ");
                }
                // Bar(int id, string name) on Ns.Foo gives "Ns.Foo.Bar( Int32 id, String name
                // )\n". A method with no parameters gives "Ns.Foo.Bar(  )\n".
                sb.Append(" )").Append("\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// This function is the system wide function used to make the trace data more uniform
        /// </summary>
        public static string[] FormatTraceMessage(StackTrace stackTrace, string message, string threadInfo, string enhancedLoggingInfo = null, TraceLevel traceLevel = TraceLevel.Off)
        {
            MethodBase mInfo = null;
            string typeName = String.Empty;
            string typeFullName;
            string readableStackCall = "";
            string otherStackCalls = "";
            int i;
            // Frames are walked from the innermost outward. The first frame outside System
            // namespaces and outside the logging types listed below is taken as the origin of the
            // message.
            for (i = 0; i < stackTrace.FrameCount; i++)
            {
                try
                {
                    mInfo = stackTrace.GetFrame(i).GetMethod();
                    // Only allow information to be output for non anonymous types.
                    if (mInfo.ReflectedType == null) continue;
                    typeFullName = mInfo.ReflectedType.FullName;
                    // Messages traced by WCF's own diagnostics are filtered and trimmed. A null
                    // result drops the whole message, and this method then returns null.
                    if (typeFullName.Equals("System.ServiceModel.Diagnostics.DiagnosticTrace"))
                    {
                        message = ConvertWCFMessage(message);
                        if (String.IsNullOrEmpty(message))
                        {
                            return null;
                        }
                    }
                    //ignore framework calls and the logging classes themselves
                    if (!typeFullName.StartsWith("System") && !typeFullName.StartsWith("System.ServiceModel.Diagnostics") &&
                        !typeFullName.EndsWith("ErrorLogger") && !typeFullName.EndsWith("SqlProfileTrace") &&
                        !typeFullName.EndsWith("SystemTrace") && !typeFullName.EndsWith("SqlReadsProfileTrace") && !typeFullName.EndsWith("SqlWritesProfileTrace"))
                    {
                        string readableStackCallTemp = BuildReadableStackEntry(mInfo, typeFullName);

                        if (String.IsNullOrEmpty(readableStackCall))
                        {
                            readableStackCall = readableStackCallTemp;
                            // The short name of the declaring type, reported in the "File Name"
                            // field.
                            typeName = mInfo.DeclaringType.Name;
                        }

                        if (CoreEnvironment.EnableEnhancedLogging)
                        {
                            otherStackCalls += readableStackCallTemp;
                        }
                        else
                        {
                            // Without enhanced logging, only the originating frame is needed.
                            break;
                        }
                    }
                }
                catch (NullReferenceException)
                {
                    // On these exceptions the scan stops, and whatever was found so far is used.
                    typeFullName = "Unknown";
                    break;
                }
                catch (AccessViolationException)
                {
                    typeFullName = "Unknown";
                    break;
                }
            }

            if (CoreEnvironment.EnableEnhancedLogging)
            {
                if (enhancedLoggingInfo != null)
                {
                    enhancedLoggingInfo = otherStackCalls + "--------------------Network Boundary--------------------\n" + enhancedLoggingInfo;
                }
                else
                {
                    enhancedLoggingInfo = otherStackCalls;
                }

                // Lines are split, frames from System. and MS. are removed, and the order is
                // reversed so the outermost call comes first. For example, "A.f( )\nB.g( )\n"
                // becomes "B.g( )\nA.f( )". Remote info sits after the separator before reversal,
                // so afterwards it comes ahead of the separator and the local frames.
                enhancedLoggingInfo = string
                    .Join("\n", enhancedLoggingInfo.Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries)
                        .Where(c => !c.StartsWith("System.") && !c.StartsWith("MS."))
                        .Reverse());
            }
            else if (enhancedLoggingInfo != null)
            {
                // With enhanced logging off, supplied info is blanked to an empty string, while
                // null stays null.
                enhancedLoggingInfo = "";
            }

            // Invariant culture keeps the month/day/year, 24-hour, millisecond format independent
            // of the machine's regional settings.
            string dateTime = UseUtcDateTime ? DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture) : DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture);
            string traceLevelName;
            if (traceLevel == TraceLevel.Off)
            {
                traceLevelName = "Unknown";
            }
            else
            {
                traceLevelName = traceLevel.ToString();
            }

            // Positional record in this order: timestamp, core format version, application
            // version, level, thread info, type name, originating frame, message, enhanced info.
            // Reordering changes what each field means to the receiver.
            return new[]
            {
                dateTime, ("1.0.2"), //Core version format
                CoreEnvironment.ApplicationVersion,           //Application Version
                traceLevelName,                               //Logging Level
                threadInfo,
                typeName,                                          //File Name
                readableStackCall,
                message,
                enhancedLoggingInfo
            };
        }

        /// <summary>
        /// Known WCF noise returns null so the message is dropped, as does anything mentioning the
        /// ISystemTrace contract.
        /// </summary>
        private static string ConvertWCFMessage(string message)
        {
            //ignore some messages
            if (message.StartsWith(@"System.ServiceModel Error:") ||
                message.Contains(".Net Framing upgrade request") ||
                message.Contains("System.ServiceModel.CommunicationObjectAbortedException") ||
                message.Contains("System.ServiceModel.EndpointNotFoundException") ||
                message.Contains("cannot be used for communication because it is in the Faulted state.") ||
                message.Contains("This could be caused by an error processing your message or a receive timeout") ||
                message.Contains("LanneDex.CrossFire.Common.Core.ISystemTrace"))
            {
                return null;
            }

            if (message.Contains("<StackTrace>"))
            {
                //cuts off messages here!
                string[] dataString = message.Split(new[] { "<StackTrace>" }, StringSplitOptions.RemoveEmptyEntries);
                if (dataString.Length > 0)
                {
                    // takes rest of messaage
                    message = dataString[0];
                    message += "</Exception></TraceRecord>";
                }
            }
            return message;
        }


        #region ErrorLogger Private methods

        /// <summary>
        /// Callback used to listen for a listener
        /// </summary>
        private void CheckListenerCollection(object state)
        {

            // Runs on a timer thread, first after 10 seconds and then every 3. It puts this
            // instance back if no listener named "ErrorLogger" remains.
            if (Trace.Listeners["ErrorLogger"] == null)
            {
                Trace.Listeners.Add(this);
                Trace.AutoFlush = true;
            }
        }

        #endregion

        #region ITraceLevelUpdate

        /// <summary>
        /// Gets the current trace level of a trace switch from the server
        /// </summary>
        public TraceLevel GetCurrentTraceLevel(string traceSwitch)
        {
            // Error is returned when there is no channel or the call fails.
            TraceLevel retVal = TraceLevel.Error;
            if (SystemTraceChannel != null)
            {
                try
                {
                    retVal = SystemTraceChannel.GetCurrentTraceLevel(traceSwitch);
                }
                catch (CommunicationObjectFaultedException ex)
                {
                    Trace.WriteLine(ex.Message);
                    SystemTraceChannel = null;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Callback called by the server when a trace switch level has been changed
        /// </summary>
        public void TraceLevelUpdated(string traceSwitch, int newLevel)
        {
            TraceSwitch ts = null;
            lock (_traceSwitchTable.SyncRoot)
            {
                // Called by the server through the duplex channel. Only switches found in the
                // table are changed.
                ts = (TraceSwitch)_traceSwitchTable[traceSwitch];
            }
            if (ts != null)
            {
                ts.Level = (TraceLevel)newLevel;
                // The event fires on the callback's thread, and only for switches whose assembly
                // was recorded.
                if (TraceLevelUpdatedEvent != null && _traceSwitchAssembly.ContainsKey(traceSwitch))
                {
                    TraceLevelUpdatedEvent(_traceSwitchAssembly[traceSwitch], traceSwitch, newLevel);
                }
            }
        }

        public event TraceLevelUpdatedEventHandler TraceLevelUpdatedEvent;

        #endregion



        #region AppDomain Trace Switch Loading

        /// <summary>
        /// Loads TraceSwitches from the given assembly via reflection
        /// </summary>
        void LoadAppDomainTraceSwitch(Assembly asm)
        {
            ArrayList fieldList = new ArrayList();

            //look for fields of type TraceSwitch
            fieldList.AddRange(TypeManager.Instance.FieldsInTypes(typeof(TraceSwitch), asm));

            foreach (FieldInfo fieldInfo in fieldList)
            {
                TraceSwitch ts = null;
                try
                {
                    // The field is read as static, with a null target. An instance field raises
                    // MissingFieldException and is skipped.
                    ts = fieldInfo.DeclaringType.InvokeMember(fieldInfo.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, null, null) as TraceSwitch;

                    if (ts == null) continue;
                }
                catch (MissingFieldException)
                {
                    continue;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Error loading TraceSwitch with member name {0} in type {1}.\nError: {2}", fieldInfo.Name, fieldInfo.DeclaringType, ex.ToString()));
                    continue; //to the next fieldInfo
                }

                //check!
                if (_traceSwitchTable.Contains(ts.DisplayName))
                {
                    Trace.WriteLine(string.Format("Found more than one TraceSwitch with name {0}.", ts.DisplayName));
                    continue; //to the next fieldInfo
                }

                // Add to Hashtable for fast lookup
                lock (_traceSwitchTable.SyncRoot)
                {
                    // Rechecked inside the lock because another thread loading an assembly can add
                    // the same name between the first check and the lock. The first switch
                    // registered under a display name wins.
                    if (_traceSwitchTable.Contains(ts.DisplayName))
                        continue; //to the next fieldInfo
                    _traceSwitchTable.Add(ts.DisplayName, ts);
                    _traceSwitchAssembly[ts.DisplayName] = asm.FullName;

                    if (SystemTraceChannel != null)
                    {
                        try
                        {
                            //check to see if we want to ignore the server and Default Trace Level value returned
                            if (_ignoreServerDefaultTraceLevel == 0 && ts.Level == TraceLevel.Off)
                            {
                                ts.Level = _defaultServerTraceLevel;
                            }

                            Dictionary<String, String> values = new Dictionary<string, string>();
                            values.Add(ts.DisplayName, ts.Description);
                            // Each switch is sent on its own, with the level it has after the
                            // default above is applied.
                            SystemTraceChannel.AddTraceSwitches(values, new[] { ts.Level });
                        }
                        catch (CommunicationObjectFaultedException ex)
                        {
                            Trace.WriteLine(ex.Message);
                            SystemTraceChannel = null;
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handle an assembly load event
        /// </summary>
        void AssemblyLoaded(object sender, AssemblyLoadEventArgs e)
        {
            //Load TraceSwitches if Cross Fire Enabled
            if (e.LoadedAssembly.IsDefined(typeof(CrossFireEnabledAttribute), false))
                LoadAppDomainTraceSwitch(e.LoadedAssembly);
        }

        /// <summary>
        /// Load all TraceSwitches in the app domain
        /// </summary>
        void LoadAppDomainTraceSwitches()
        {
            // Initialize Hashtable for fast lookup
            _traceSwitchTable = new Hashtable();
            _traceSwitchAssembly = new Dictionary<string, string>();

            // Assemblies already loaded are scanned here, and later ones through the AssemblyLoad
            // handler subscribed below. Each scan has its own try, so one failure does not stop
            // the rest.
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                // If the assembly is CrossFireEnabled, scan it!
                try
                {
                    if (asm.IsDefined(typeof(CrossFireEnabledAttribute), false))
                        LoadAppDomainTraceSwitch(asm);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception occurred looking for TraceSwitches: {0}", e.ToString()));
                }
            }

            // Add event for assembly loaded events
            AppDomain.CurrentDomain.AssemblyLoad += AssemblyLoaded;
        }
        #endregion

        #region TraceMessage

        /// <summary>
        /// A queued trace message together with the thread information of its caller
        /// </summary>
        private class TraceMessage
        {
            public TraceMessage()
            {
                // The GUID is read from ThreadData on the thread creating the message. When none
                // is stored yet, a new one is created and stored.
                SetThreadGUID();
            }

            public string Message { get; set; }
            public string Category { get; set; }
            public StackTrace StackTrace { get; set; }
            public string EnhancedLogging { get; set; }
            public ErrorLogger Logger { get; set; }
            public Guid ThreadID { get; private set; }

            private void SetThreadGUID()
            {
                object threadGuid = ThreadData.GetValue("ThreadGUID");
                if (threadGuid == null)
                {
                    threadGuid = Guid.NewGuid();
                    ThreadData.SetValue("ThreadGUID", threadGuid, true);
                }
                ThreadID = (Guid)threadGuid;
            }

            /// <summary>
            /// Thread id, application and caller as a comma separated string
            /// </summary>
            public string ThreadInfo
            {
                get
                {
                    try
                    {
                        if (ThreadID == Guid.Empty && ThreadData.GetValue("ThreadGUID") == null)
                        {
                            SetThreadGUID();
                        }

                        object value = ThreadData.GetValue("APPLICATION");
                        // Values from ThreadData take precedence. The static Application and
                        // Caller are used only when no value is stored.
                        string application = value == null ? ErrorLogger.Application : (string)value;
                        if (string.IsNullOrEmpty(application) && CoreEnvironment.IsCrossFireServer)
                        {
                            application = "CrossFireService";
                        }

                        value = ThreadData.GetValue("CALLER");
                        string caller = value == null ? ErrorLogger.Caller : (string)value;
                        if (string.IsNullOrEmpty(caller))
                        {
                            WindowsIdentity identity = WindowsIdentity.GetCurrent();
                            if (identity != null && !string.IsNullOrEmpty(identity.Name))
                            {
                                caller = identity.Name;
                            }
                            else
                            {
                                caller = "Unknown";
                            }
                        }

                        if (!string.IsNullOrEmpty(caller) && caller.Contains("\\"))
                        {
                            // "DOMAIN\name" becomes "name"; a name without a backslash is kept as
                            // is.
                            caller = caller.Split('\\').Last();
                        }

                        // The result is "threadGuid,application,caller". An empty application
                        // outside the server gives an empty middle field.
                        return string.Format("{0},{1},{2}", ThreadID, application, caller);
                    }
                    catch (Exception)
                    {
                        // Any failure still yields three comma-separated fields.
                        return "Unknown,Unknown,Unknown";
                    }
                }
            }
        }

        #endregion
    }
}
