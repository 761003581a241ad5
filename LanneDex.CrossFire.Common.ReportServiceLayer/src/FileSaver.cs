/*
 * Copies a report file into a chosen folder, or into the user's Personal folder when the folder is
 * "$" or empty, and can open the copy. SendFile clears Status, builds the destination with
 * MakeDestFileName, copies with or without overwrite, sets Copied, and then may start the copied
 * file. Any failure is written to the console and rethrown to the caller.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
  /// <summary>
  /// Send a report to a directory
  /// </summary>
  [Serializable]
  public class FileSaver : Object, IFileSender
  {
    #region Constants

    /// <summary>Default file folder</summary>
    private const string DefaultFolder = "$";

    #endregion Constants

    #region Fields

    /// <summary>
    /// Active by default, so a new saver copies files without being switched on.
    /// </summary>
    private bool _isActivated = true;
    /// <summary>
    /// "$" is the marker that MakeDestFileName maps to the Personal folder.
    /// </summary>
    private string _folderName = DefaultFolder;
    private string _status;
    private bool _allowOverwrite = true;
    private bool _invokeViewer;

    #endregion Fields

    #region Properties

    [GlobalizedCategory(typeof(FileSaver), "FileSaver_Category")]
    [GlobalizedDisplayName(typeof(FileSaver), "FileSaver_IsActivated_Name")]
    [GlobalizedDescription(typeof(FileSaver), "FileSaver_IsActivated_Description")]
    [DefaultValue(true)]
    public bool IsActivated
    {
      set
      {
        _isActivated = value;
      }
      get
      {
        return _isActivated;
      }
    }

    [GlobalizedCategory(typeof(FileSaver), "FileSaver_Category")]
    [GlobalizedDisplayName(typeof(FileSaver), "FileSaver_Status_Name")]
    [GlobalizedDescription(typeof(FileSaver), "FileSaver_Status_Descriptor")]
    [DefaultValue("")]
    [ReadOnly(true)]
    [XmlIgnore]
    public string Status
    {
      set
      {
        _status = value;
      }
      get
      {
        return _status;
      }
    }

    [GlobalizedCategory(typeof(FileSaver), "FileSaver_Category")]
    [GlobalizedDisplayName(typeof(FileSaver), "FileSaver_Folder_Name")]
    [GlobalizedDescription(typeof(FileSaver), "FileSaver_Folder_Description")]
    [Editor(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DefaultValue(DefaultFolder)]
    public string FolderName
    {
      set
      {
        _folderName = value;
      }
      get
      {
        return _folderName;
      }
    }

    [GlobalizedCategory(typeof(FileSaver), "FileSaver_Category")]
    [GlobalizedDisplayName(typeof(FileSaver), "FileSaver_AllowOverwrite_Name")]
    [GlobalizedDescription(typeof(FileSaver), "FileSaver_AllowOverwrite_Description")]
    [DefaultValue(true)]
    public bool AllowOverwrite
    {
      set
      {
        _allowOverwrite = value;
      }
      get
      {
        return _allowOverwrite;
      }
    }

    [GlobalizedCategory(typeof(FileSaver), "FileSaver_Category")]
    [GlobalizedDisplayName(typeof(FileSaver), "FileSaver_InvokeViewer_Name")]
    [GlobalizedDescription(typeof(FileSaver), "FileSaver_InvokeViewer_Description")]
    [DefaultValue(false)]
    public bool InvokeViewer
    {
      set
      {
        _invokeViewer = value;
      }
      get
      {
        return _invokeViewer;
      }
    }

    [Browsable(false)]
    public bool IsServiceAvailable
    {
      get
      {
        return true;
      }
    }

    [Browsable(false)]
    public Object Properties
    {
      get
      {
        return this;
      }
    }

    #endregion Properties

    #region Methods

    public void SendFile(String fileName)
    {

      // Cleared first so the catch below can tell whether the copy got as far as Copied; a later
      // error, such as starting the viewer, leaves Copied rather than Failed.
      Status = "";
      // An inactive saver or a missing file returns with Status left empty.
      if (IsActivated && File.Exists(fileName))
      {
        try
        {
          string destFileName = MakeDestFileName(fileName);

          // With AllowOverwrite false, an existing destination makes File.Copy throw, which the
          // general catch turns into Failed.
          File.Copy(fileName, destFileName, AllowOverwrite);

          Status = LanneDex.CrossFire.Common.ReportServiceLayer.Properties.Resources.FileSenderStatusCopied;

          if (InvokeViewer)
          {
            // The copied file itself is started, so its registered program opens it; the process
            // is not waited on.
            Process proc = new Process();
            proc.EnableRaisingEvents = false;
            proc.StartInfo.FileName = destFileName;
            proc.Start();
          }
        }
        catch (Win32Exception win32Ex)
        {
          // Codes 2 and 5 get an extra hint on the console; Status is left as it stands and the
          // exception is rethrown.
          if (win32Ex.NativeErrorCode == 2)
            Console.WriteLine(win32Ex.Message + ". Check the path.");
          else if (win32Ex.NativeErrorCode == 5)
            Console.WriteLine(win32Ex.Message + ". You do not have permission to print this file.");
          throw;
        }
        catch (Exception ex)
        {
          Console.WriteLine(ex.Message);

          if (String.IsNullOrEmpty(Status))
            Status = LanneDex.CrossFire.Common.ReportServiceLayer.Properties.Resources.FileSenderStatusFailed;

          throw;
        }
      }
    }

    private string MakeDestFileName(string fileName)
    {
      string destFileName = String.Empty;

      string file = Path.GetFileName(fileName);

      // Example: with FolderName "$", "C:\Reports\daily.rdf" goes to "<Personal
      // folder>\daily.rdf"; with "D:\Out" it goes to "D:\Out\daily.rdf". The folder is not created
      // here.
      if ((DefaultFolder.Equals(this.FolderName)) || (string.IsNullOrEmpty(this.FolderName)))
        destFileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + file;
      else
        destFileName = this.FolderName + Path.DirectorySeparatorChar + file;

      return destFileName;
    }

    #endregion Methods
  }
}
