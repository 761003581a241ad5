/*
 * Exposes a WCF session service that hands out and accepts streams on behalf of pluggable stream
 * services. Each call names a service type in a StreamHolder, and FindStreamType resolves that
 * name to an IStreamService object. The call then goes to that object's RetrieveStream or
 * ProcessStream, together with the holder's Arguments. Downloads receive the holder as the
 * operation parameter, while uploads read it from a message header because the parameter is the
 * stream itself. Failures reach the client as a FaultException carrying a CrossFireServiceFault,
 * and unexpected exceptions are written to the event log first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
  /// <summary>
  /// PerSession with Single concurrency gives each client session its own instance and runs its
  /// calls one at a time; the instance keeps no fields, so the service is looked up again on every
  /// call.
  /// </summary>
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Single, UseSynchronizationContext = false, AutomaticSessionShutdown = true)]
  public class ClientStream : IClientStream
  {
    public Stream ServiceRequestStream(StreamHolder streamHolder)
    {
      if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceVerbose)
      {
        Trace.WriteLine(string.Format(@"StreamRequest:
 ServiceName: {0}
Request:{1}
", streamHolder.Type, "RetrieveStream"));
      }
      // A type name that is unknown, names an interface with zero or several implementations, or
      // produces no IStreamService comes back as null and becomes the generic fault below.
      IStreamService service = this.FindStreamType(streamHolder.Type);
      if (service == null)
      {
        throw new FaultException<CrossFireServiceFault>(
          new CrossFireServiceFault(typeof(IClientStream), "CROSSFIRE_SERVICE_EXCEPTION"));
      }
      Stream returnValue = null;
      try
      {
        returnValue = (service).RetrieveStream(streamHolder.Arguments);
      }
      catch (CrossFireException crossfiExceptionFault)
      {
        // A CrossFireException already carries a client-facing fault, so that fault is passed
        // through unchanged and nothing is logged.
        throw new FaultException<CrossFireServiceFault>(crossfiExceptionFault.Fault);
      }
      catch (Exception exception)
      {
        CrossFireServiceFault csFault = new CrossFireServiceFault(typeof(IClientStream), "CROSSFIRE_SERVICE_EXCEPTION");
        // Any other exception is logged on the server and replaced by the generic fault, so its
        // details do not reach the client.
        ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(exception, EventLogEntryType.Error);
        throw new FaultException<CrossFireServiceFault>(csFault);

      }
      return returnValue;
    }

    public bool ServiceSendStream(Stream stream)
    {

      // FindHeader returns -1 when no header with this name and namespace is present; the caller
      // has to attach the StreamHolder as a message header because the operation's only parameter
      // is the stream.
      int streamRequestHeaderIndex = OperationContext.Current.IncomingMessageHeaders.FindHeader("Service-Bound-StreamRequestHeader", "LanneDex.CrossFire.Common.ClientInterfaceLayer");
      StreamHolder streamHolder = OperationContext.Current.IncomingMessageHeaders.GetHeader<StreamHolder>(streamRequestHeaderIndex);

      if (streamHolder == null)
      {
        throw new FaultException<CrossFireServiceFault>(
          new CrossFireServiceFault(typeof(IClientStream), "CROSSFIRE_SERVICE_EXCEPTION"));
      }

      if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceVerbose)
      {
        Trace.WriteLine(string.Format(@"StreamUpload:
 ServiceName: {0}
Request:{1}
", streamHolder.Type, "ProcessStream"));
      }

      IStreamService serviceFactory = this.FindStreamType(streamHolder.Type);

      bool returnValue = false;

      if (serviceFactory == null)
      {
        throw new FaultException<CrossFireServiceFault>(
          new CrossFireServiceFault(typeof(IClientStream), "CROSSFIRE_SERVICE_EXCEPTION"));
      }

      try
      {
        // Unlike downloads, a CrossFireException is not passed through here: every exception is
        // logged and turned into the generic fault.
        returnValue = serviceFactory.ProcessStream(stream, streamHolder.Arguments);
      }
      catch (Exception exception)
      {
        CrossFireServiceFault csFault = new CrossFireServiceFault(typeof(IClientStream),"CROSSFIRE_SERVICE_EXCEPTION");
        ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(exception, EventLogEntryType.Error);
        throw new FaultException<CrossFireServiceFault>(csFault);
      }
      return returnValue;
    }

    /// <summary>
    /// Returns a public static property or field of the concrete type if its type equals the
    /// concrete type or the requested type, and otherwise builds a new instance through any public
    /// or non-public parameterless constructor.
    /// </summary>
    private IStreamService FindStreamType(string typeFullName)
    {
      Type serviceType = TypeManager.Instance[typeFullName];
      if (serviceType == null)
      {
        return null;
      }

      IStreamService createdService = null;

      Type[] effectiveTypes = null;

      if (serviceType.IsInterface)
      {
        // An interface name is usable only when exactly one registered type implements it; for
        // example, two implementations give Length 2 and the lookup returns null.
        effectiveTypes = TypeManager.Instance.FindTypesByInterface(serviceType);
        if (effectiveTypes.Length != 1)
        {
          return null;
        }
      }
      else
      {
        effectiveTypes = new Type[] { serviceType };
      }

      /* Properties */
      var properties = effectiveTypes[0].GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
      for (int i = 0; i < properties.Length; i++)
      {
        // Only the first matching property is read; if its value is null or is not an
        // IStreamService, the search moves on to fields.
        if (properties[i].PropertyType == effectiveTypes[0] || properties[i].PropertyType == serviceType)
        {
          createdService = effectiveTypes[0].InvokeMember(
            properties[i].Name,
            System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty,
            null,
            null, null) as IStreamService;
          break;
        }
      }

      /* Fields */
      if (createdService == null)
      {
        var fields = effectiveTypes[0].GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        for (int i = 0; i < fields.Length; i++)
        {
          if (fields[i].FieldType == effectiveTypes[0] || fields[i].FieldType == serviceType)
          {
            createdService = effectiveTypes[0].InvokeMember(
              fields[i].Name,
              System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetField,
              null,
              null, null) as IStreamService;
            break;
          }
        }
      }

      /* By construction */
      if (createdService == null)
      {
        // A new instance is built on each call that reaches this step, so a service with no static
        // instance is not reused between requests.
        createdService = effectiveTypes[0].InvokeMember(
          null,
          System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance,
          null,
          null, null, System.Globalization.CultureInfo.InvariantCulture) as IStreamService;
      }

      return createdService;
    }
  }
}
