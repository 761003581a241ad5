/*
 * Emails a finished report file as an attachment, optionally with a stored document as a second
 * attachment and a personnel group added as recipients. SendFile copies the report into a new temp
 * folder and, if the sender is activated, builds the attachment list. It then resolves the group
 * name to an object ID through a static name-to-ID map and passes everything to the email utility,
 * recording the outcome in Status. The group map is shared by all instances and is filled both by
 * LoadPersonnelGroup and by the group converter that supplies the property grid's drop-down. A
 * static lock makes SendFile calls from different instances run one at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
  /// <summary>
  /// Sends a report by email to given recipient(s)
  /// </summary>
  [Serializable]
  public class EmailSender : Object, IFileSender
  {
    /// <summary>
    /// SendFile writes its begin and end trace lines only when this switch's level includes Info.
    /// </summary>
    static TraceSwitch _trace = new TraceSwitch("EmailSender", "EmailSender Trace switch");

    #region Fields

    /// <summary>
    /// Starting value of _timeout and the default the property grid shows for Timeout.
    /// </summary>
    private const int DEF_TIMEOUT = 100;
    /// <summary>
    /// Lower bound that the Timeout setter enforces.
    /// </summary>
    private const int MIN_TIMEOUT = 30;

    /// <summary>
    /// Static, so it serializes SendFile across every EmailSender instance, not only calls on this
    /// one.
    /// </summary>
    private static object _lock = new object();

    /// <summary>
    /// When false, SendFile still copies the report to a temp folder but sends nothing.
    /// </summary>
    private bool _isActivated;
    private string _addressFrom;
    private string _addressTo;
    private string _subject;
    private string _messageText;
    private int _timeout = DEF_TIMEOUT;
    private string _documentName;
    private string _personnelGroupName;
    /// <summary>
    /// Written only by SendFile, with the Mailed or Failed resource string.
    /// </summary>
    private string _Status;

    /// <summary> Dictionary with all users group </summary>
    private static Dictionary<string, int> _groupMap = new Dictionary<string, int>();
    /// <summary>
    /// Set after the first LoadPersonnelGroup and never cleared; the converter fills the map
    /// without setting it.
    /// </summary>
    private static bool _groupMapLoaded = false;

    #endregion

    #region Properties

    [GlobalizedCategory(typeof(EmailSender), "EmailSender_Category")]
    [GlobalizedDisplayName(typeof(EmailSender), "EmailSender_IsActivated_Name")]
    [GlobalizedDescription(typeof(EmailSender), "EmailSender_IsActivated_Description")]
    [DefaultValue(false)]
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

    /// <summary>
    /// XmlIgnore keeps the status out of the XML when senders are encoded, and ReadOnly makes it
    /// display-only in the grid.
    /// </summary>
    [GlobalizedCategory(typeof(EmailSender), "EmailSender_Category")]
    [GlobalizedDisplayName(typeof(EmailSender), "EmailSender_Status_Name")]
    [GlobalizedDescription(typeof(EmailSender), "EmailSender_Status_Description")]
    [DefaultValue("")]
    [ReadOnly(true)]
    [XmlIgnore]
    public string Status
    {
      set
      {
        _Status = value;
      }
      get
      {
        return _Status;
      }
    }

    [GlobalizedCategory(typeof(EmailSender), "EmailSender_Category")]
    [GlobalizedDisplayName(typeof(EmailSender), "EmailSender_AddressFrom_Name")]
    [GlobalizedDescription(typeof(EmailSender), "EmailSender_AddressFrom_Description")]
    public String AddressFrom
    {
      set
      {
        _addressFrom = value;
      }
      get
      {
        return _addressFrom;
      }
    }

    [GlobalizedCategory(typeof(EmailSender), "EmailSender_Category")]
    [GlobalizedDisplayName(typeof(EmailSender), "EmailSender_AddressTo_Name")]
    [GlobalizedDescription(typeof(EmailSender), "EmailSender_AddressTo_Description")]
    public String AddressTo
    {
      set
      {
        _addressTo = value;
      }
      get
      {
        return _addressTo;
      }
    }

    [GlobalizedCategory(typeof(EmailSender), "EmailSender_Category")]
    [GlobalizedDisplayName(typeof(EmailSender), "EmailSender_Subject_Name")]
    [GlobalizedDescription(typeof(EmailSender), "EmailSender_Subject_Description")]
    public String Subject
    {
      set
      {
        _subject = value;
      }
      get
      {
        return _subject;
      }
    }

    [GlobalizedCategory(typeof(EmailSender), "EmailSender_Category")]
    [GlobalizedDisplayName(typeof(EmailSender), "EmailSender_MessageText_Name")]
    [GlobalizedDescription(typeof(EmailSender), "EmailSender_MessageText_Description")]
    [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
    public String MessageText
    {
      set
      {
        _messageText = value;
      }
      get
      {
        return _messageText;
      }
    }

    /// <summary>
    /// Passed unchanged to the email utility as its timeout argument.
    /// </summary>
    [GlobalizedCategory(typeof(EmailSender), "EmailSender_Category")]
    [GlobalizedDisplayName(typeof(EmailSender), "EmailSender_Timeout_Name")]
    [GlobalizedDescription(typeof(EmailSender), "EmailSender_Timeout_Description")]
    [DefaultValue(DEF_TIMEOUT)]
    public int Timeout
    {
      get
      {
        return _timeout;
      }
      set
      {
        // Clamps low values up: setting 10 stores 30, while setting 120 stores 120.
        _timeout = value < MIN_TIMEOUT ? MIN_TIMEOUT : value;
      }
    }

    /// <summary>
    /// A non-empty name makes SendFile look up that stored document and attach its content as the
    /// second attachment.
    /// </summary>
    [GlobalizedCategory(typeof(EmailSender), "EmailSender_Category")]
    [GlobalizedDisplayName(typeof(EmailSender), "EmailSender_DocumentName_Name")]
    [GlobalizedDescription(typeof(EmailSender), "EmailSender_DocumentName_Description")]
    [TypeConverter(typeof(DocumentNameConverter))]
    public string DocumentName
    {
      get
      {
        return _documentName;
      }
      set
      {
        _documentName = value;
      }
    }

    /// <summary>
    /// Looked up in _groupMap during SendFile; a matching group's object key is passed to the email
    /// utility alongside the address list.
    /// </summary>
    [GlobalizedCategory(typeof(EmailSender), "EmailSender_Category")]
    [GlobalizedDisplayName(typeof(EmailSender), "EmailSender_PersonnelGroup_Name")]
    [GlobalizedDescription(typeof(EmailSender), "EmailSender_PersonnelGroup_Description")]
    [TypeConverter(typeof(PersonnelGroupConverter))]
    public string PersonnelGroupName
    {
      get
      {
        return _personnelGroupName;
      }
      set
      {
        _personnelGroupName = value;
      }
    }



    /// <summary>
    /// Always true, so a factory filtering on availability keeps this sender.
    /// </summary>
    [Browsable(false)]
    public bool IsServiceAvailable
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Returns the sender itself, so property editors work directly on these attributed properties.
    /// </summary>
    [Browsable(false)]
    public Object Properties
    {
      get
      {
        return this;
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Load groups names to local map.
    /// </summary>
    private static void LoadPersonnelGroup()
    {
      // Only the ID and name columns are requested, which is all the map needs.
      string[] propertySet = new string[] { "ObjectID", "Name" };

      object[] filter = new object[] {
        TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Personnel"].FullName
      };

      // Selects non-template groups whose GroupType equals the Personnel type's full name, bound
      // to the ? placeholder from filter.
      string whereClause = "Template != 1 and GroupType = ?";
      using (IDataServiceCollection groups = ClientServerConnection.Instance.FindCollection(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Group"], whereClause, filter, propertySet) as IDataServiceCollection)
      {
        if (groups != null && groups.Count > 0)
        {
          groups.LoadContainerOnEnumeration = false;
          System.Data.DataTable table = groups.DataTable;

          // Locked because the group converter also adds to this shared map.
          lock (_groupMap)
          {
            for (int i = 0; i < groups.Count; i++)
            {
              System.Data.DataRow row = table.Rows[i];
              int objectId = (int)row["ObjectID"];
              string name = (string)row["Name"];
              // A name already present keeps its first ID; duplicate names from the server are
              // skipped and no entry is ever removed.
              if (!_groupMap.ContainsKey(name))
              {
                _groupMap.Add(name, objectId);
              }
            }
          }
        }
      }
      // Set even when the query returned no groups, so the first-time load in SendFile is not
      // repeated; a missing name still triggers a reload there.
      if (!_groupMapLoaded)
        _groupMapLoaded = true;
    }

    /// <summary>
    /// Null or empty names return at once without touching Status.
    /// </summary>
    public void SendFile(String repFileName)
    {
      Trace.WriteLineIf(_trace.TraceInfo, String.Format("Begin SendFile Sending : {0}", repFileName));

      //no mail sending here 
      if (String.IsNullOrEmpty(repFileName))
      {
        return;
      }

      string tempFileName = String.Empty;
      //send email
      lock (_lock)
      {
        // If the report file is missing, tempFileName stays empty, File.Exists on it is false, and
        // the email stage is skipped with Status unchanged.
        if (File.Exists(repFileName))
        {
          try
          {
            //create temp folder for report
            tempFileName = Utilities.CreateTempFolder();
            //get report name
            int repNameLength = repFileName.LastIndexOf('\\');

            // Example: for "C:\Reports\daily.rdf" the last backslash is at 10, so the copy goes to
            // "<temp folder>\daily.rdf". Without a backslash past position 0, the destination
            // stays the folder path itself.
            if (repNameLength > 0)
            {
              string file = repFileName.Substring(repNameLength + 1);
              //create file to send with addition of the proper folder name
              tempFileName = tempFileName + @"\" + file;
            }

            //Create a copy of the report with the new name
            File.Copy(repFileName, tempFileName);
          }
          catch (Exception)
          {
            // A failed copy marks Failed and rethrows, so no email is attempted.
            this.Status = LanneDex.CrossFire.Common.ReportServiceLayer.Properties.Resources.FileSenderStatusFailed;
            throw;
          }
        }

        //sending email
        if (_isActivated && File.Exists(tempFileName))
        {
          try
          {
            // Counts the report copy; it rises to 2 only when the document temp file was actually
            // written.
            int fileCount = 1;
            string docTempFile = String.Empty;
            //if document name is available
            if (!String.IsNullOrEmpty(_documentName))
            {
              // The document file is placed beside the report copy in the same temp folder.
              string tempDocFileName = CreateDocumentTempFileName(_documentName, tempFileName);
              docTempFile = CreateDocumentTempFile(_documentName, tempDocFileName);
              if (!String.IsNullOrEmpty(docTempFile))
                fileCount++;
            }

            // Slot 0 always holds the report copy; slot 1 holds the document file when there is
            // one.
            string[] attachments = new String[fileCount];
            attachments[0] = tempFileName;
            if (fileCount > 1)
              attachments[1] = docTempFile;

            List<ObjectKey> groupKeys = new List<ObjectKey>();
            if (!String.IsNullOrEmpty(_personnelGroupName))
            {
              // TryGetValue leaves 0 on a miss, so only a positive ID counts as found.
              int allGroupID = 0;
              if (!_groupMapLoaded)
                LoadPersonnelGroup();

              lock (_groupMap)
              {
                _groupMap.TryGetValue(_personnelGroupName, out allGroupID);
              }
              if (allGroupID > 0)
              {
                 ObjectKey ok1 = new ObjectKey(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Group"], allGroupID);
                if (ok1 != null)
                  groupKeys.Add(ok1);
              }
              else
              {
                // On a miss the map is reloaded from the server once and the lookup retried, so a
                // group added after the map was filled can still be found. If it is still missing,
                // the mail goes out without group recipients.
                LoadPersonnelGroup();

                lock (_groupMap)
                {
                  _groupMap.TryGetValue(_personnelGroupName, out allGroupID);
                }
                if (allGroupID > 0)
                {
                  ObjectKey ok1 = new ObjectKey(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Group"], allGroupID);
                  if (ok1 != null)
                    groupKeys.Add(ok1);
                }
              }
            }
            try
            {
              // Mailed is set before the call and replaced with Failed if SendEmail returns false
              // or throws.
              this.Status = LanneDex.CrossFire.Common.ReportServiceLayer.Properties.Resources.FileSenderStatusMailed;
              if (!EmailUtility.Instance.SendEmail(_addressFrom, _addressTo, this.Subject, _messageText, attachments, groupKeys.ToArray(),null, _timeout))
              {
                this.Status = LanneDex.CrossFire.Common.ReportServiceLayer.Properties.Resources.FileSenderStatusFailed;
              }
              Trace.WriteLineIf(_trace.TraceInfo, String.Format("End SendFile Sending : {0}", attachments[0]));
            }
            catch (Exception)
            {
              this.Status = LanneDex.CrossFire.Common.ReportServiceLayer.Properties.Resources.FileSenderStatusFailed;
              throw;
            }
          }
          catch (Exception)
          {
            // Covers the attachment and group steps, such as the InvalidOperationException from
            // CreateDocumentTempFile; exceptions already rethrown by the inner catch pass through
            // here too.
            this.Status = LanneDex.CrossFire.Common.ReportServiceLayer.Properties.Resources.FileSenderStatusFailed;
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Create document temp file.
    /// </summary>
    /// <param name="documentName">Dcoument part document name</param>
    /// <param name="tempFileName">Temp file name</param>
    /// <returns>temp file name of the document</returns>
    private string CreateDocumentTempFile(string documentName, string tempFileName)
    {
      // No document name means no second attachment.
      if (String.IsNullOrEmpty(documentName))
      {
        return String.Empty;
      }
      string whereClause = "Name = ?";
      object[] filter = new object[] { documentName };
      IDataServiceCollection dataCollDocument = ClientServerConnection.Instance.FindCollection(typeof(IDocuments), whereClause, filter) as IDataServiceCollection;
      // Exactly one document must match the name; none or several return an empty string, and the
      // report is sent alone.
      if (dataCollDocument != null && dataCollDocument.Count == 1)
      {
        // check it is desing document or not
        if ((int)dataCollDocument.DataTable.Rows[0]["DocumentType"] !=(int)DocumentType.File)
          throw new InvalidOperationException("Creation of a temporary file is only supported for file document types");

        // The extension of the stored DocumentFile name is appended, e.g. "<temp folder>\Manual"
        // becomes "<temp folder>\Manual.pdf".
        string extn = (string)dataCollDocument.DataTable.Rows[0]["DocumentFile"];
        tempFileName += System.IO.Path.GetExtension(extn);


        whereClause = "ObjectID = ?";
        filter = new object[] { (int)dataCollDocument.DataTable.Rows[0]["ObjectID"] };
        // Content is fetched by the same document's ObjectID; the first row's blob is written,
        // replacing any existing file of that name.
        IDataServiceCollection dataCollDocumentContent = ClientServerConnection.Instance.FindCollection(typeof(IDocumentContent), whereClause, filter) as IDataServiceCollection;
        if (dataCollDocumentContent != null && dataCollDocumentContent.Count > 0)
        {
          byte[] blobData = (byte[])dataCollDocumentContent.DataTable.Rows[0]["DocumentBlob"];
          File.WriteAllBytes(tempFileName, blobData);
          return tempFileName;
        }
      }
      return String.Empty;
    }

    /// <summary>
    /// Create document temp file name
    /// </summary>
    /// <param name="documentName">Document name</param>
    /// <param name="tempFileName">Temp file name</param>
    /// <returns>temp file name of the document</returns>
    private string CreateDocumentTempFileName(string documentName,string  tempFileName)
    {
      // Example: "C:\Tmp\x1\daily.rdf" with document "Manual" gives "C:\Tmp\x1\Manual". An empty
      // string is returned when there is no backslash past position 0.
      string docTempFile =String.Empty;
      //if document name is available
      int docNameLength = tempFileName.LastIndexOf('\\');

      if (docNameLength > 0)
        //create file to send with addition of the proper folder name
        docTempFile = tempFileName.Substring(0, docNameLength) + @"\" + documentName;
      return docTempFile;
    }
    #endregion

    #region PersonnelGroupConverter

    /// <summary>
    /// Class used to provide a converter for the PersonnelGroupName property.
    /// </summary>
    public class PersonnelGroupConverter : StringConverter
    {

      /// <summary>
      /// See <see cref="System.ComponentModel.TypeConverter.GetStandardValuesSupported"/>.
      /// </summary>
      /// <param name="context">
      /// See <see cref="System.ComponentModel.TypeConverter.GetStandardValuesSupported"/>.
      /// </param>
      /// <returns>
      /// See <see cref="System.ComponentModel.TypeConverter.GetStandardValuesSupported"/>.
      /// </returns>
      public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
      {
        // True makes the property grid show a drop-down of the values from GetStandardValues.
        return true;
      }

      /// <summary>
      /// See <see cref="System.ComponentModel.TypeConverter.GetStandardValuesExclusive"/>.
      /// </summary>
      /// <param name="context">
      /// See <see cref="System.ComponentModel.TypeConverter.GetStandardValuesExclusive"/>.
      /// </param>
      /// <returns>
      /// See <see cref="System.ComponentModel.TypeConverter.GetStandardValuesExclusive"/>.
      /// </returns>
      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
      {
        // True limits the property to the listed names, so free text cannot be typed.
        return true;
      }

      /// <summary>
      /// See <see cref="System.ComponentModel.TypeConverter.GetStandardValues"/>.
      /// </summary>
      /// <param name="context">
      /// See <see cref="System.ComponentModel.TypeConverter.GetStandardValues"/>.
      /// </param>
      /// <returns>
      /// See <see cref="System.ComponentModel.TypeConverter.GetStandardValues"/>.
      /// </returns>
      public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
        string[] propertySet = new string[] { "ObjectID", "Name" };

        object[] filter = new object[] {
        TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Personnel"].FullName
      };

        string whereClause = "Template != 1 and GroupType = ?";
        // The list belongs to this converter instance. Once it holds more than the blank entry,
        // the cached names are returned without a query. The blank entry comes first so the group
        // can be cleared.
        if (nameList.Count > 1)
          return new StandardValuesCollection(nameList.ToArray());
        else if (!nameList.Contains(""))
          nameList.Add("");

        // Runs the same group query as LoadPersonnelGroup.
        using (IDataServiceCollection groups = ClientServerConnection.Instance.FindCollection(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Group"], whereClause, filter, propertySet) as IDataServiceCollection)
        {
          if (groups != null && groups.Count > 0)
          {
            groups.LoadContainerOnEnumeration = false;
            System.Data.DataTable table = groups.DataTable;
            for (int i = 0; i < groups.Count; i++)
            {
              System.Data.DataRow row = table.Rows[i];
              int objectId = (int)row["ObjectID"];
              string name = (string)row["Name"];
              nameList.Add(name);
              // Each listed name is also added to the shared map, so SendFile may find its ID
              // without a reload.
              lock (EmailSender._groupMap)
              {
                if (!EmailSender._groupMap.ContainsKey(name))
                {
                  EmailSender._groupMap.Add(name, objectId);
                }
              }
            }
          }

          return new StandardValuesCollection(nameList.ToArray());
        }
      }

      #region members

      private List<string> nameList = new List<string>();

      #endregion
    }
    #endregion

    #region DocumentNameConverter

    /// <summary>
    /// Supplies the DocumentName drop-down: Documents objects whose ClassType equals the Documents
    /// type's full name, preceded by a blank entry.
    /// </summary>
    public class DocumentNameConverter : StringConverter
    {
      #region Methods
      public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
      {
        return true;
      }

      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
      {
        return true;
      }

      public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
        string[] propertySet = new string[] { "ObjectID", "Name" };

        object[] filter = new object[] { 
        TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Documents"].FullName };

        string whereClause = "ClassType = ?";
        // Same caching as the group converter: a list holding more than the blank entry is reused
        // without querying.
        if (nameList.Count > 1)
          return new StandardValuesCollection(nameList.ToArray());
        else if (!nameList.Contains(""))
          nameList.Add("");

        using (IDataServiceCollection documents = ClientServerConnection.Instance.FindCollection(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Documents"], whereClause, filter, propertySet) as IDataServiceCollection)
        {
          if (documents != null && documents.Count > 0)
          {
            documents.LoadContainerOnEnumeration = false;
            System.Data.DataTable table = documents.DataTable;
            for (int i = 0; i < documents.Count; i++)
            {
              System.Data.DataRow row = table.Rows[i];
              int objectId = (int)row["ObjectID"];
              string name = (string)row["Name"];
              nameList.Add(name);
            }
          }
          return new StandardValuesCollection(nameList.ToArray());
        }
      }
      #endregion

      #region Members

      private List<string> nameList = new List<string>();

      #endregion
    }
    #endregion
  }
}
