/*
 * Gives a serializable handle to a server-side file named by a token, and opens that file as a
 * stream from either side of the connection. In the server process the file is opened directly at
 * a path built from a root folder, a subclass subfolder and the token's file name. In a client the
 * object itself is sent through ClientServerConnection and the stream comes back as the call
 * result. RetrieveStream and ProcessStream take such a handle from an argument array and open or
 * fill its file through OpenStream, which works only in the server process. Every opening method
 * sets _filemode first, because that serialized field decides how OpenStream opens the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.CallerType_Client)]
    public abstract class RemoteFile: IStreamService, IStreamServiceArgument
    {
        /// <summary>
        /// The token is the object's only identity; MakeFilePath uses just its last path segment as
        /// the file name.
        /// </summary>
        public RemoteFile(String fileToken)
        {
            _fileToken = fileToken;
        }

        /// <summary>
        /// Needed by Common Layer WCF (de)serializer
        /// </summary>
        protected RemoteFile()
        {
        }

        public virtual object GetSystemVariable()
        {
            return null;
        }

        /// <summary>
        /// On the server the file is opened in Open mode, so it must exist and is read-only. On a
        /// client the object is wrapped with its type and sent, and a fault becomes a plain
        /// Exception carrying the fault message.
        /// </summary>
        public Stream GetRemoteStreamReadOnly()
        {
            Stream stream = null;
            // Set before the request so that the serialized copy carries the read mode to the
            // server side.
            _filemode = FileMode.Open;

            if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.ClientType_Server)
            {
                stream =  OpenStream();
            }
            else
            {
                StreamHolder wrapper = new StreamHolder(GetType(), this);

                ServerResult result = ClientServerConnection.Instance.ServiceRequestStream(wrapper);

                if (result.Fault != null)
                {
                    throw new Exception(result.Fault.Message);
                }

                // The `as` cast yields null rather than throwing if the result is not a Stream.
                stream = result.OperationResult as Stream;
            }

            return stream;
        }

        /// <summary>
        /// Like the overload above, but limits the stream with maxSize. The client sends {this,
        /// maxSize}, the layout RetrieveStream reads, where a maxSize of zero or less means no
        /// limit.
        /// </summary>
        public Stream GetRemoteStreamReadOnly(long maxSize)
        {
            Stream stream = null;
            _filemode = FileMode.Open;

            if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.ClientType_Server)
            {
                stream =  new TruncatedStream(OpenStream(), maxSize);
            }
            else
            {
                StreamHolder wrapper = new StreamHolder(GetType(), new object[] {this, maxSize});

                ServerResult result = ClientServerConnection.Instance.ServiceRequestStream(wrapper);

                if (result.Fault != null)
                {
                    throw new Exception(result.Fault.Message);
                }

                stream = result.OperationResult as Stream;
            }

            return stream;
            
        }

        /// <summary>
        /// On a client this returns at once: the caller writes into the returned PipedStream while
        /// a background call sends its other end to the server with ServiceSendStream.
        /// </summary>
        public Stream GetRemoteStreamWriteOnly()
        {
            // OpenOrCreate creates a missing file and makes OpenStream ask for ReadWrite access.
            _filemode = FileMode.OpenOrCreate;
            if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.ClientType_Server)
            {
                return OpenStream();
            }
            else
            {
                PipedStream pipedStream = new PipedStream();

                // Captured on the calling thread so the background call runs with the caller's
                // selected-object context.
                ISelectedObjectContext selectedObjectContext = SelectedObjectContext.CloneActiveContext();
                AsyncCall call = new AsyncCall(
                    delegate
                    {
                        // A fresh router switch context is activated on the worker thread, and the
                        // piped stream is disposed when the send ends, whether it succeeded or
                        // failed.
                        IRouterSwitchContext context = new DefaultRouterSwitchContext();
                        using (new ContextActivator<IRouterSwitchContext>(context))
                        using (new ContextActivator<ISelectedObjectContext>(selectedObjectContext))
                        using (pipedStream)
                        {
                            try
                            {
                                StreamHolder wrapper = new StreamHolder(GetType(), this);

                                ServerResult result = ClientServerConnection.Instance.ServiceSendStream(
                                    pipedStream, wrapper);

                                if (result.Fault != null)
                                {
                                    // Faults and exceptions are handed to the piped stream rather
                                    // than thrown, because no caller is waiting on this thread.
                                    pipedStream.OnReadingThreadError(new Exception(result.Fault.Message));
                                }
                                else
                                {
                                    if (result.Exception != null)
                                    {
                                        pipedStream.OnReadingThreadError(result.Exception);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                pipedStream.OnReadingThreadError(e);
                            }
                        }
                    });

                // process stream on another thread (don't block the caller).
                call.BeginInvoke(null, null);

                return pipedStream;
            }
        }

        /// <summary>
        /// Return the full length of file if it is locally stored or -1 otherwise
        /// </summary>
        public long Size
        {
            // On a client this asks the server through GetLength. On the server it reads the
            // file's length and returns -1 when the file is missing or any error, such as a bad
            // path, occurs.
            get
            {
                long length = -1;
                if (ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.ClientType_Server)
                {
                    return GetLength(this);
                }
                else
                {
                    try
                    {
                        string path = MakeFilePath();
                        FileInfo info = new FileInfo(path);
                        if (info.Exists)
                        {
                            length = info.Length;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                return length;
            }
        }

        /// <summary>
        /// Allow to discover length of the file referenced by RemoteFile object
        /// </summary>
        /// <param name="file"></param>
        /// <returns>length or -1 if there is no access to remote file</returns>
        public long GetLength(RemoteFile file)
        {
            long length = -1;
            // Size and GetLength call each other only across the split. A client's Size calls
            // GetLength, which sends a request; the server's GetLength reads Size, which uses
            // FileInfo.
            if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.ClientType_Server)
            {
                length = file.Size;
            }
            else
            {
                // The request names this type's full name and the method GetLength, with the file
                // as argument. A fault is raised as CrossFireException, and the result is unboxed
                // to long, so a non-long result throws.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(file.GetType().FullName,
                    "GetLength", new object[] { file });

                if (result.Fault != null)
                {
                    throw new CrossFireException(result.Fault);
                }
                length = (long)result.OperationResult;
            }

            return length;
        }

        /// <summary>
        /// Delete file if exists.  
        /// It can be used only from Server process
        /// </summary>
        public void Delete()
        {
            if (ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.ClientType_Server)
            {
                throw new InvalidOperationException("RemoteFile.Delete() can be used within the server process only.");
            }

            // A null or empty token, or a file that does not exist, leaves nothing to delete and
            // returns quietly.
            if (!String.IsNullOrEmpty(_fileToken))
            {
                string fullPath = MakeFilePath();

                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
            }
        }

        /// <summary>
        /// For fileExt ".dat" this gives a new GUID string followed by ".dat", so tokens do not
        /// repeat.
        /// </summary>
        protected static String NewToken(string fileExt)
        {
            return Guid.NewGuid().ToString() + fileExt;
        }

        /// <summary>
        /// For root "/srv", subfolder "files" and token "x/abc.dat", this gives
        /// "/srv/files/abc.dat".
        /// </summary>
        protected virtual string MakeFilePath()
        {
            var rootFolder = StorageRootFolder;
            var subFolder = Path.DirectorySeparatorChar + StorageSubfolder;
            var fileToken = Path.DirectorySeparatorChar + Path.GetFileName(_fileToken);
            return rootFolder + subFolder + fileToken;
        }

        private Stream OpenStream()
        {
            Stream stream = null;

            if (ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.ClientType_Server)
            {
                throw new InvalidOperationException(
                    "RemoteFile.OpenStream() can be used within the server process only.");
            }

            string fullPath = MakeFilePath();

            try
            {
                // Open mode gets Read access and any other mode gets ReadWrite; FileShare.Read
                // still lets other readers open the file.
                stream = File.Open(fullPath, _filemode, _filemode == FileMode.Open ? FileAccess.Read : FileAccess.ReadWrite,
                    FileShare.Read);
            }
            catch (Exception exception)
            {
                // Any open failure is logged to the console and rethrown as CrossFireException,
                // with a fault naming this type and "RemoteErrorException".
                Console.WriteLine(exception.Message);
                CrossFireServiceFault fault = new CrossFireServiceFault(GetType(), "RemoteErrorException",
                    exception.Message);
                throw new CrossFireException(fault);
            }
            return stream;
        }

        /// <summary>
        /// Opens the file of arguments[0] using that object's own serialized mode, not this
        /// instance's. It copies all of the incoming stream into it and closes it afterwards,
        /// returning true whenever no exception occurs.
        /// </summary>
        public bool ProcessStream(Stream stream, object[] arguments)
        {
            if (arguments == null || arguments.Length == 0 || !(arguments[0] is RemoteFile))
            {
                throw new ArgumentException("Required argument is missing. Expected: RemoteFile != null");
            }

            RemoteFile file = (RemoteFile)arguments[0];

            using (Stream outputStream = file.OpenStream())
            {
                PumpingStream.PumpData(stream, outputStream);
            }

            return true;
        }

        public Stream RetrieveStream(object[] arguments)
        {
            if (arguments == null || arguments.Length == 0 || !(arguments[0] is RemoteFile))
            {
                throw new ArgumentException("Required argument is missing. Expected: RemoteFile != null");
            }

            RemoteFile file = (RemoteFile)arguments[0];
            // An optional second argument must be a long to count, and only a positive value wraps
            // the stream in TruncatedStream.
            long maxSize = -1;
            if (arguments.Length > 1 && arguments[1] is long)
            {
                maxSize = (long)arguments[1];
            }

            if (maxSize > 0)
            {
                return new TruncatedStream(file.OpenStream(), maxSize);
            }
            else
            {
                return file.OpenStream();
            }
        }

        protected abstract string FileExtension { get; }
        protected abstract string StorageSubfolder { get; }

        /// <summary>
        /// Defaults to the application's base directory; subclasses may move storage elsewhere.
        /// </summary>
        protected virtual string StorageRootFolder
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        [DataMember]
        private String _fileToken;

        /// <summary>
        /// The initial value applies only until one of the opening methods overwrites it.
        /// </summary>
        [DataMember]
        private FileMode _filemode = FileMode.OpenOrCreate;
        
        /// <summary>
        /// Parameterless delegate type used only to run the write-side send through BeginInvoke.
        /// </summary>
        private delegate void AsyncCall();

    }
}
