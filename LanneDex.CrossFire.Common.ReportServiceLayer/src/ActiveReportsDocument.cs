using System;
using System.IO;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
  /// <summary>
  /// The ReportDocument provides dynamic support for ActiveReports Document.
  /// </summary>
  [Serializable]
  public class ActiveReportsDocument : Object, IReportDocument
  {
    #region constances

    public const bool DEF_CACHE_TO_DISK = true; //!< Default value of CacheToDisk

    #endregion

    #region Fields

    private DataDynamics.ActiveReports.Document.Document _reportDocument;

    #endregion Fields

    #region Constructors
    public ActiveReportsDocument(DataDynamics.ActiveReports.Document.Document reportDocument)
    {
      _reportDocument = reportDocument;
      AdjustSettings(_reportDocument);
    }

    /// <summary>
    /// Adjust Report Document props for our use.
    /// </summary>
    /// <param name="reportDocument"></param>
    public static void AdjustSettings(DataDynamics.ActiveReports.Document.Document reportDocument)
    {
      // Every document this class touches is set to cache its pages to disk in the application
      // temp folder, so both the constructor and Load must call this before the document is used.
      reportDocument.CacheToDiskLocation = Utilities.GetApplicationTempFolder();
      reportDocument.CacheToDisk = DEF_CACHE_TO_DISK;
    }
    #endregion Constructors

    #region Fields
    public object NativeDocument
    {
      get
      {
        return _reportDocument;
      }
    }
    #endregion Fields

    #region Methods

    /// <summary>
    /// Load Report from location.
    /// </summary>
    /// <param name="inputStream">Stream from which we taking data</param>
    public void Load(Stream inputStream)
    {
      // A fresh document replaces the previous one on each load, so settings from a prior load
      // never carry over.
      _reportDocument = new DataDynamics.ActiveReports.Document.Document();
      AdjustSettings(_reportDocument);
      // An empty stream ends in EndOfStreamException; it is swallowed so that the result is an
      // empty document rather than a failure.
      try
      {
        _reportDocument.Load(inputStream);

      }
      catch (EndOfStreamException)
      {
        //some reports (e.g. IRescueyStatisReport) can be empty (null).Then Document.Load throws exception (EndOfStreamException: Attempt to read beyond the end of the stream).
      }
    }

    /// <summary>
    /// Save report into location
    /// </summary>
    /// <param name="outputStream">Stream to which we save report</param>
    public void Save(Stream outputStream)
    {
      // Save writes nothing when no document is held, leaving the stream untouched.
      if (_reportDocument != null)
        _reportDocument.Save(outputStream);
    }
    #endregion
  }
}
