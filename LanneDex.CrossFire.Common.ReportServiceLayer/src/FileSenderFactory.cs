using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
  /// <summary>
  /// Class which offers functionality for retrieving IFileSender implementations.
  /// </summary>
  [Serializable]
  public class FileSenderFactory
  {
    #region Singleton

    /// <summary>
    /// returns IFileSenders
    /// </summary>
    /// <returns></returns>
    public static System.Type[] GetFileSenderTypes()
    {
      // Every type implementing IFileSender that TypeManager finds is a sender candidate, and the
      // same list is given to the XML serializer as known types.
      return TypeManager.Instance.FindTypesByInterface(typeof(IFileSender));
    }

    #endregion


    /// <summary>
    /// Builds one instance of each sender type and keeps only those reporting the service as
    /// available. Each type needs a public parameterless constructor.
    /// </summary>
    public IList<IFileSender> CreateFileSenders()
    {
      List<IFileSender> fileSenders = new List<IFileSender>();
      Type[] fileSenderTypes = GetFileSenderTypes();
      foreach (Type fileSenderType in fileSenderTypes)
      {
        IFileSender fileSender = Activator.CreateInstance(fileSenderType) as IFileSender;
        if (fileSender.IsServiceAvailable)
          fileSenders.Add(fileSender);
      }
      return fileSenders;
    }


    /// <summary>
    /// Create IFileSenders from the specified encoded string.
    /// </summary>
    /// <param name="encodedFileSenders">point to the string</param>
    /// <returns>Returns fileSender</returns>
    public ICollection<IFileSender> CreateFileSenders(string encodedFileSenders)
    {
      StringReader sr = new StringReader(encodedFileSenders);
      // The string must be XML produced by EncodeFileSenders; its root is a list of sender
      // objects, which are copied into a collection of IFileSender.
      System.Collections.ArrayList items = Serializer.Deserialize(sr) as System.Collections.ArrayList;
      if (items == null)
        return null;
      List<IFileSender> fileSenders = new List<IFileSender>();
      foreach (object item in items)
        fileSenders.Add(item as IFileSender);
      return fileSenders;
    }

    /// <summary>
    /// encodes the specified file senders.
    /// </summary>
    /// <param name="fileSenders">filesenders which will be encoded</param>
    /// <returns>Returns Encoded string</returns>
    public string EncodeFileSenders(System.Collections.ICollection fileSenders)
    {
      StringWriter sw = new StringWriter();
      // The collection must hold only sender types known to the serializer, or serialization
      // fails.
      Serializer.Serialize(sw, new System.Collections.ArrayList(fileSenders));
      return sw.ToString();
    }

    private static System.Xml.Serialization.XmlSerializer _serializer;
    private static System.Xml.Serialization.XmlSerializer Serializer
    {
      get
      {
        // Double-checked creation: building an XmlSerializer with extra types is costly, so it is
        // built once and shared by all threads.
        if (_serializer == null)
        {
          lock (typeof(FileSenderFactory))
          {
            //if we did not get mutex, just wait until other thread initialize property, and then we return estabilish object
            if (_serializer == null)
              _serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.Collections.ArrayList), GetFileSenderTypes());
          }
        }
        return _serializer;
      }
    }
  }
}
