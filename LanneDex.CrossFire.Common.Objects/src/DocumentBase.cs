/*
 * Models a stored document whose content is either an uploaded file held as a byte blob in a
 * separate content object, or a web address. ContentOrigin folds both forms into one URI-style
 * string, and its setter splits such a string back into DocumentFile or DocumentURL and picks the
 * DocumentType. The blob lives in a contained content object that LoadContainer fetches on demand.
 * CreateDocumentTempFile and CreateBrowsableURL write the blob to temp files, which Dispose later
 * deletes. Validate enforces name uniqueness and the size limit, and Delete marks dependent
 * records for deletion before the base delete runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Shared.Properties;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Actions.Properties;
using IImportContext = LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportContext;
using ImportHelperPropertyAttribute = LanneDex.CrossFire.Common.DataServiceLayer.Import.ImportHelperPropertyAttribute;
using PropertyChangedEventArgs = LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;


namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	///  Defines a documentBase object.
	/// </summary>
	[PersistentClass("Documents")]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]	
	[Guid("7904EA09-6D2E-429e-8E1A-F4067C91F573")]
	[ClassDescription(typeof(DocumentBase), "DocumentsDescription")]
	[DocumentFilePathHelperAttribute]
    [MaxPageSize(200)]
	[DefaultSelectionColumns("Name, DocumentType, ContentOrigin, Description")]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[UserSelectableAttribute(UserSelectableParams.Reports, MinimumSupportedVersion = "2.01.0.0")]
	public class DocumentBase : DataServiceObject, LanneDex.CrossFire.Common.ObjectDefinitions.IDocuments
	{
		/// <summary>
		/// Upper bound on blob size that Validate enforces, in kilobytes; the byte limit below is
		/// 500 * 1024 = 512000, so a 512000-byte blob passes and a 512001-byte blob fails.
		/// </summary>
		public const int MAX_DOCUMENT_SIZE_KB = 500;
		public const int MAX_DOCUMENT_SIZE = MAX_DOCUMENT_SIZE_KB * 1024;
		/// <summary>
		/// Pipe-separated pairs of a label and semicolon-separated patterns, in the format of a
		/// file dialog filter.
		/// </summary>
		public const string DOCUMENT_FILTER = "Documents|*.pdf;*.txt|Image Files|*.jpg;*.bmp;*.gif;*.png|All Files|*.*";
		
		#region Member variables
			/// <summary>
			/// Cached content object; the DocumentContent getter rescans Container on every read
			/// and may replace this value.
			/// </summary>
			private IDocumentContent _documentContent = null;
			/// <summary>
			/// Every temp file written by CreateDocumentTempFile, kept so Dispose can delete them;
			/// stays null until the first file is written.
			/// </summary>
			private List<string> _tempDocumentFiles = null;
			/// <summary>
			/// Temp file reused by CreateBrowsableURL; the DocumentContent and DocumentBlob setters
			/// reset it to null so the next call writes the new content to a fresh file.
			/// </summary>
			private string _currentTempFile = null;

		#endregion

		#region deconstructor

			/// <summary>
			/// Deletes each recorded temp file before base disposal, whatever the value of
			/// disposing.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				//delete the temp files.
				if (_tempDocumentFiles != null)
				{
					// Each file gets up to three delete attempts with a 50 ms sleep after each
					// failure; a file that still fails is left on disk.
					foreach (string tempDocumentFile in _tempDocumentFiles)
					{
						//try delete 3  times
						for (int i = 0; i < 3; i++)
						{
							try
							{
								if (File.Exists(tempDocumentFile))
								{
									File.Delete(tempDocumentFile);
								}
								// Leaves the retry loop after a successful delete, and also when
								// the file no longer exists.
								break;
							}
							catch (Exception)
							{
								//sleep for 50ms
								System.Threading.Thread.Sleep(50);
							}
						}
					}
					// The list is cleared even when some deletes failed, so those files are no
					// longer tracked.
					_tempDocumentFiles.Clear();
					_tempDocumentFiles = null;
				}

				base.Dispose(disposing);
			}
		

		#endregion

		#region Properties
			/// <summary>
			/// Content origin as it should be displayed in the UI 
			/// Map between datamodel properties and UI values. 
			/// 
			/// Not used internally in this class, so does not strictly need to be property. However, this allows it to be used 
			/// with simple queries and More Info panel. 
			/// </summary>
			[SimpleQueryValueAdapter(PersistentPropertyName = "DocumentURL")]
			[PropertyCacheEnabled("DocumentType,DocumentFile,DocumentURL", true)]
			[Configurable(ConfigurableParams.Client | ConfigurableParams.Notes)]
			[UserSelectableAttribute(UserSelectableParams.Events | UserSelectableParams.Views)]
			[UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
			[ToolTipText(typeof(DocumentBase), "DocumentsContentOriginToolTipText")]
			public string ContentOrigin
			{
				get
				{
					// Any type other than File or URL falls back to the document name.
					string contentOrigin = Name;

					switch (DocumentType)
					{
						case DocumentType.File :
							// The file prefix is the file scheme, its delimiter and one extra
							// slash, so a DocumentFile of report.pdf becomes that prefix followed
							// by report.pdf.
							contentOrigin = URI_PREFIX_FILE + DocumentFile;
							break;
						case DocumentType.URL :
							contentOrigin = (DocumentURL ?? "").Trim();
							// Addresses that lack an http or https prefix get the http prefix,
							// matching what CreateBrowsableURL builds.
							if (!contentOrigin.StartsWith(URI_PREFIX_HTTP) && !contentOrigin.StartsWith(URI_PREFIX_HTTPS))
							{
								contentOrigin = URI_PREFIX_HTTP + contentOrigin;
							}
							break;
					}
					return contentOrigin;
				}
				// A null value or any value without the file prefix is treated as a URL, so
				// DocumentFile is cleared and the raw value is stored in DocumentURL.
				set
				{
					//check the document scheme
					if (value != null && value.StartsWith(URI_PREFIX_FILE))
					{
						//strip off the preamble - always called
						value = value.Length > URI_PREFIX_FILE.Length ? value.Substring(URI_PREFIX_FILE.Length) : "";
						// Stores only the part after the prefix, so the getter's output passed
						// back in gives the same DocumentFile; a value that is exactly the prefix
						// gives an empty file name.
						DocumentFile = value;
						DocumentType = DocumentType.File;
					}
					else
					{
						//assume that it is a browsable URL.
						DocumentFile = "";
						DocumentURL = value;
						DocumentType = DocumentType.URL;
					}
				}
			}


			/// <summary>
			/// Access to the content object carried within the source document object.
			/// </summary>
			public IDocumentContent DocumentContent
			{
				get
				{
					// Loads stored content records into Container the first time the cache is
					// empty; new objects skip the load inside LoadContainer.
					if (this._documentContent == null)
					{
						this.LoadContainer();
					}
					//ignore objects that have been marked for deletion.
					foreach (DataServiceObject dso in Container)
					{
						// The last matching IDocumentContent in Container that is not marked for
						// deletion wins. If none qualifies, the previously cached value is
						// returned unchanged.
						if (dso.State != ObjectState.MarkedForDeletion && dso.State != ObjectState.MarkedForDeletion && dso is IDocumentContent)
						{
							this._documentContent = dso as IDocumentContent;
						}
					}

					return this._documentContent;
				}
				// Reads go through the getter, so Container may be loaded from storage before the
				// comparisons are made.
				set
				{
					//We are already correct.
					if (this.DocumentContent == value || this.DocumentContent == null && value == null)
					{
						return;
					}

					//if we currently have a contained object, remove it from the container.
					if (this.DocumentContent != null)
					{
						//if we are assigning the object we already have, just remove it from the container.
						//otherwise, this signifies that we are changing an existing object and should mark the existing one for delete
						if (value != null && value.ObjectID  == this.DocumentContent.ObjectID)
						{
							//remove with out attempting to mark deleted.
							Container.Remove(this.DocumentContent);
						}
						else
						{
							// A different existing content object is flagged for deletion rather
							// than removed, so it stays in Container and the getter skips it from
							// then on.
							this.DocumentContent.MarkForDeletion = true;
						}
					}

					// Assigning null only retires the old content; nothing new is added.
					if (value != null)
					{
						Container.Add(value);
					}

					this._documentContent = value;
					// Clears the cached browsable temp file so it is not reused for the replaced
					// content.
					this._currentTempFile = null;
				}
			}

			/// <summary>
			/// Direct access to the actual document content byte[] for simple access in the API.
			/// </summary>
			[PropertyCacheEnabled("ObjectID", true)]			
			[Configurable(ConfigurableParams.Client | ConfigurableParams.Notes)]
            [ToolTipText(typeof(Documents), "DocumentBlobToolTipText")]
            public byte[] DocumentBlob
			{
				get
				{
					// Null when there is no live content object, for example a new URL document.
					if (this.DocumentContent == null)
					{
						return null;
					}
					return this.DocumentContent.DocumentBlob;
				}
				set
				{
					//create an internal document object to manage this byte array.
					if (value != null)
					{
						// A content object is created on first assignment; later assignments
						// overwrite the blob on the existing object.
						if (this.DocumentContent == null)
						{
							this.DocumentContent = ClientServerConnection.Instance.CreateObject(typeof(DocumentContents)) as DocumentContents; 
						}
						// Stores a shallow copy of the array, so later changes to the caller's
						// array do not reach the stored content.
						this.DocumentContent.DocumentBlob = (byte[])value.Clone();
					}
					else
					{
						// Setting null retires the content object through the DocumentContent
						// setter.
						this.DocumentContent = null;
					}
					this._currentTempFile = null;
				}
			}
		


		#endregion

		#region Helper functions

			/// <summary>
			/// Creates a temporary copy of the contained document file within the system user temp folder.
			/// </summary>
			/// <returns></returns>
			public string CreateDocumentTempFile(string tempFolder, bool useDocumentName)
			{
				// Stays null and is returned as null when there is no content object, so callers
				// must check for null.
				string tempDocumentFile = null;

				// Only file documents carry a blob, so URL documents throw
				// InvalidOperationException here.
				if (DocumentType != DocumentType.File)
				{
					throw new InvalidOperationException("Creation of a temporary file is not supported for the document type: " + DocumentType);
				}

				if (this.DocumentContent != null)
				{
					if (useDocumentName)
					{
						// An empty folder argument gets a fresh folder from
						// Utilities.CreateTempFolder.
						if (string.IsNullOrEmpty(tempFolder))
						{
							tempFolder = Utilities.CreateTempFolder();
						}

						// The document Name plus the extension of DocumentFile forms the file
						// name, so a Name of Plan with a DocumentFile of a.pdf gives Plan.pdf in
						// the folder.
						tempDocumentFile = Path.Combine(tempFolder, Name);
						tempDocumentFile += Path.GetExtension(DocumentFile);

						// When Name resolves to a path outside the folder, such as one containing
						// parent-directory parts, the name is built from DocumentFile and the
						// current tick count in the system temp path instead, not in tempFolder.
						if (!IsPathInFolder(tempDocumentFile, tempFolder))
						{
							//the document name does not form a file within the temp folder, name from file name instead.
							tempDocumentFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(DocumentFile) + "_" + DateTime.Now.Ticks.ToString());
							tempDocumentFile += Path.GetExtension(DocumentFile);
						}
					}
					else
					{
						//name from file name.
						tempDocumentFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(DocumentFile) + "_" + DateTime.Now.Ticks.ToString());
						tempDocumentFile += Path.GetExtension(DocumentFile);
					}

					// On any write failure, a single retry uses a new tick-based name in the
					// system temp path. If that write also fails, the exception propagates and the
					// path is not recorded.
					try
					{
						//file exist exception?
						File.WriteAllBytes(tempDocumentFile, this.DocumentContent.DocumentBlob);
					}
					catch
					{
						//problem creating the file, try again but with some other random bits gen'd
						tempDocumentFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(DocumentFile) + "_" + DateTime.Now.Ticks.ToString());
						tempDocumentFile += Path.GetExtension(DocumentFile);
						File.WriteAllBytes(tempDocumentFile, this.DocumentContent.DocumentBlob);
					}

					if (_tempDocumentFiles == null)
					{
						_tempDocumentFiles = new List<string>();
					}
					// Only successfully written paths are recorded for deletion in Dispose.
					_tempDocumentFiles.Add(tempDocumentFile);
				}
				return tempDocumentFile;
			}

			/// <summary>
			/// Returns true only when the file resolves strictly inside the folder. Both paths are
			/// made absolute, the folder gets exactly one trailing separator, and the prefix is
			/// compared ignoring case. A file equal to the folder itself fails the length test, and
			/// any path error gives false.
			/// </summary>
			private static bool IsPathInFolder(string filePath, string folder)
			{
				try
				{
					string fullFile = Path.GetFullPath(filePath);
					string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
					return fullFile.Length > fullFolder.Length && fullFile.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
				}
				catch (Exception)
				{
					return false;
				}
			}

			/// <summary>
			/// The main access point to create a document temp file. 
			/// </summary>
			/// <returns></returns>
			public string CreateDocumentTempFile()
			{
				// Names the temp file from DocumentFile and a tick count, without using Name or a
				// caller-chosen folder.
				return this.CreateDocumentTempFile(string.Empty, false);
			}

			/// <summary>
			/// Create a uri that can be launched by a viewer. 
			/// </summary>
			/// <returns></returns>
			public Uri CreateBrowsableURL()
			{
				// Stays null for a URL document with an empty DocumentURL, for a file document
				// without content, and for any other type.
				Uri documentURL = null;
				if (DocumentType == DocumentType.URL)
				{
					if (!string.IsNullOrEmpty(DocumentURL))
					{
						string url = DocumentURL;
						if (!url.StartsWith(URI_PREFIX_HTTP) && !url.StartsWith(URI_PREFIX_HTTPS))
						{
							url = URI_PREFIX_HTTP + url;
						}
						// The Uri constructor throws on a malformed address; Validate relies on
						// this to reject bad URLs.
						documentURL = new Uri(url);
					}
				}
				else if (DocumentType == DocumentType.File)
				{
					//Basic mechanism here is to create a temporary file and then create a Uri
					//that refers to the OS path of that file - prefixed with file:// to reference
					//this as a file in a browser. 
					if (_currentTempFile == null)
					{
						//this can return null if there is no content available.
						this._currentTempFile = CreateDocumentTempFile();
					}

					if(_currentTempFile != null)
					{
						// Joins the file prefix with the absolute temp path to form the file Uri.
						documentURL = new Uri(URI_PREFIX_FILE + _currentTempFile);
					}
				}
				return documentURL;
			}

			/// <summary>
			/// Imports the physical file into the document data byte array.
			/// </summary>
			/// <param name="filePath"></param>
			public void ImportDocumentContent(string filePath)
			{
				string dataFileResource = null;
				string dataFileException = null;

                try
                {
                    // The blob is set first, so a read failure changes neither the content, the
                    // type nor the file name.
                    this.DocumentBlob = File.ReadAllBytes(filePath);
                    this.DocumentType = DocumentType.File;
                    // Only the file name without its directory is stored, which is the value later
                    // used for ContentOrigin and temp file extensions.
                    this.DocumentFile = Path.GetFileName(filePath);
                }
                catch (FileNotFoundException ex)
                {
                    dataFileResource = "DataFileNotFound";
                    dataFileException = ex.Message;
                }
                catch (FileLoadException ex2)
                {
                    dataFileResource = "DataFileNotLoad";
                    dataFileException = ex2.Message;
                }
                catch (Exception ex3)
                {
                    dataFileResource = "DataFileInvalid";
                    dataFileException = ex3.Message;
                }

                if (dataFileResource != null)
                {
                    object[] msgArgs = new object[] {filePath, dataFileException};
                    
 					// The message arguments are the file path and the original exception message,
 					// and the error is classed as invalid configuration data.
 					DataServiceException ex = new DataServiceException(dataFileResource, typeof(DocumentBase), msgArgs);

					ex.ReasonCode = DataServiceLayerExceptionCode.InvalidConfigurationData;
					throw ex;
                }
			}

			/// <summary>
			/// Load the objects from the underlying container (cross-join).
			/// </summary>
			public void LoadContainer()
			{
				// A new object has no stored contents yet, so nothing is queried.
				if (this.State == ObjectState.New)
				{
					return;
				}

				// Fetches every content record whose DocumentID matches this object and adds it to
				// Container. Calling this twice would add the records again.
				using (IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(DocumentContents), 
				"DocumentID = ?", 
				this.ObjectID) as IDataServiceCollection )
				{
					if (collection != null)
					{
						foreach (DocumentContents documentContent in collection)
						{
							this.Container.Add(documentContent);
						}
					}
				}
			}
		#endregion

        /// <summary>
        /// Builds a readable message for a failed sync change; the handler casts args to
        /// ApplyChangeFailedEnhancedEventArgs without checking the type.
        /// </summary>
        internal static void SyncApplyChangeFailed(Object sender, EventArgs args)
        {
            ApplyChangeFailedEnhancedEventArgs sa = (args as ApplyChangeFailedEnhancedEventArgs);

            // Resetting to empty lets the final check tell whether one of the specific constraint
            // messages was chosen.
            sa.CustomSyncError = "";

            SqlException serr = (sa.SyncEvent.Error as SqlException);

            DataServiceObject dso = Shared.SyncConflictUtilities.returnConflictDso(sa);

            // When no conflicting object can be found, the raw error message is reported. A
            // non-SQL error supplies its own message.
            if (dso == null)
            {
                sa.CustomSyncError = String.Format(Properties.Resources.SqlErrorWithNoDSO, serr != null ? serr.Message : (sa.SyncEvent.Error != null ? sa.SyncEvent.Error.Message : ""));
                return;
            }

            if (serr != null)
            {
                // For error number 547 the message is searched for the foreign keys of the
                // personnel-document and guard-tour-document pairs; if both occur, the guard tour
                // message wins because it is checked last.
                if (serr.Number == 547)
                {
                    if (serr.Message.IndexOf("FK_PersonnelDocumentPair_DocumentID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sa.CustomSyncError = String.Format(Properties.Resources.DocumentDeleteNotReplicated, dso["Name"]);
                    }
					
					if (serr.Message.IndexOf("FK_GuardTourDocumentPair_DocumentID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sa.CustomSyncError = String.Format(Properties.Resources.DocumentDeleteNotReplicatedTour, dso["Name"]);
                    }

                }

                // Any SQL error left without a specific message gets the generic one carrying the
                // raw SQL text; non-SQL errors with a conflicting object leave the message empty.
                if (sa.CustomSyncError == "")
                {
                    sa.CustomSyncError = String.Format(Properties.Resources.UnknownSqlError, serr.Message);
                }
            }
        }

        #region Validation 
        /// <summary>
        /// Validate collections 
        /// </summary>
        protected override void Validate()
        {
            // Partition change rules are checked first, before the name and content checks.
            AppServerValidationHelper.ValidatePartitionChange(this); 

            // Name must be unique within the partition; the query excludes this object's own
            // ObjectID so re-saving an unchanged document passes.
            if (!IsNameUnique(this.Name, this.ObjectID, this.PartitionID))
            {
                ThrowError("DocumentErrorName", null);
            }

            //validate the url or file information.
			if (this.DocumentType == DocumentType.File)
			{
                // File documents need a file name, a non-null blob and a blob no larger than
                // MAX_DOCUMENT_SIZE bytes; ThrowError always throws, so the size check never sees
                // a null blob.
                if (string.IsNullOrEmpty(this.DocumentFile))
                {
                    ThrowError("DocumentErrorFileName", null);
                }

				//validate that we do not have Null document data.
				if (this.DocumentContent == null || this.DocumentContent.DocumentBlob == null)
				{
					ThrowError("DocumentErrorNoData", null);
				}


				//validate the size of the blob. 
				if (this.DocumentContent.DocumentBlob.Length > MAX_DOCUMENT_SIZE)
				{
					// The message arguments are the file name and the limit in kilobytes.
					ThrowError("DocumentErrorFileSize", new object[] { DocumentFile, MAX_DOCUMENT_SIZE_KB });
				}

				//have to update the URL field even still.
				this.DocumentURL = URI_PREFIX_FILE + DocumentFile;

			}
			else if (DocumentType == DocumentType.URL)
			{
				// URL documents need a non-empty address, which CreateBrowsableURL then parses and
				// throws on when malformed.
				if (string.IsNullOrEmpty(this.DocumentURL))
				{
					ThrowError("DocumentErrorURLEmpty", null); 
				}

				//check the validity of the URL.
				this.CreateBrowsableURL();
				
				//handle the annoying data entry pattern where a user may add doc data and set the url and vice versa
				//ensuring that one overwrites the other
				this.DocumentFile = "";
				// Retires any blob left from an earlier file entry, marking its content object for
				// deletion through the setter.
				this.DocumentContent = null;
			}
			else
			{
				// Any type other than File or URL is rejected.
				this.ThrowError("DocumentErrorUnknownType", null);
			}

        }
      
		  /// <summary>
		  /// Raises a DataServiceException built from the resource name and optional format
		  /// arguments.
		  /// </summary>
		  private void ThrowError(string resourceName, object[] args)		
		  {
			throw new DataServiceException(resourceName, typeof(Documents), args);
		  }

            //check partition/name uniqueness

            public bool IsNameUnique(string valName,int objectId,int partitionID)
            {
                // Runs a read-only, uncached query for another document in the same partition with
                // the same name; any hit makes the name not unique.
                bool ruleIsValid = true;


                object[] values = new object[] { valName, objectId, partitionID };

                using (IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(typeof(Documents),

                    "Name =? and ObjectID!=?  and PartitionID = ?"

                    , values,null,CollectionOptions.MakeReadOnly | CollectionOptions.DoNotCacheCollection) as IDataServiceCollection)

                    if (coll!= null && coll.Count > 0) ruleIsValid = false;

                   return ruleIsValid;
            }


		#endregion

       
		/// <summary>
		/// Copies only content and description; Name, partition, GUIDs and audit fields are not
		/// copied here. The cast is unchecked, so newObject must implement IDocuments.
		/// </summary>
		public override void CopyTo(IDataServiceObject newObject)
		{
			IDocuments newDocument = newObject as IDocuments;

			newDocument.Description = this.Description;
			newDocument.DocumentType = this.DocumentType;
			newDocument.DocumentURL = this.DocumentURL;
			newDocument.DocumentFile = this.DocumentFile;
			newDocument.DocumentBlob = this.DocumentBlob;
		}

		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// Replaces lookup IDs with display names only for field-level change audits.
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && (args != null) && (auditProperties != null))
			{
				LogMessageFormats.LookupNameWithID.ConvertIdsToNames( this, ref args,  enableFieldAudit, auditProperties);
			}

			// DocumentFile and DocumentURL are always suppressed from detailed audit output,
			// whether or not the caller supplied a list, because the change is reported through
			// ContentOrigin.
			if (noAuditDetailList == null )
			{
				noAuditDetailList = new Hashtable();
				noAuditDetailList.Add("DocumentFile",NoAuditDetailAttributeOptions.Both);
				noAuditDetailList.Add("DocumentURL",NoAuditDetailAttributeOptions.Both);
			}
			else
			{
				if (!noAuditDetailList.ContainsKey("DocumentFile"))
				{
					noAuditDetailList.Add("DocumentFile",NoAuditDetailAttributeOptions.Both);
				}

				if (!noAuditDetailList.ContainsKey("DocumentURL"))
				{
					noAuditDetailList.Add("DocumentURL",NoAuditDetailAttributeOptions.Both);
				}
			}

			// If the ContentOrigin has change then we need to output the previous 
			// DocumentURL.
			bool foundContentOrigin = false;
			object oldValue = null; 
			if ("ObjectChanged" == messageType)
			{
				// Each ContentOrigin entry is given the old value of the most recent DocumentURL
				// entry before it. Once a ContentOrigin entry has been seen, the next DocumentURL
				// entry ends the scan.
				foreach (PropertyChangedEventArgs pca in args) 
				{
					if ("DocumentURL" == pca.Property)
					{
						oldValue = pca.OldValue;
						if (!foundContentOrigin )
							continue;
						break;
					}
					else if ("ContentOrigin" == pca.Property)
					{
						foundContentOrigin = true;
						pca.OldValue = oldValue;
					}
				}
			}

			return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
		}

		public override string ToString()
		{
			// The display text is the document name.
			return Name;
		}

		/// <summary>
		/// Dependent records are marked for deletion and added to Container before the base delete:
		/// stored contents, event links that target this document by ID and type name, and the
		/// personnel and guard tour pair records.
		/// </summary>
		protected override void Delete()
		{
			// Must delete any contained documents first.
			string whereClause = "DocumentID = ?";
			object[] values = new object[] {ObjectID};
			using( IDataServiceCollection deleteList = ClientServerConnection.Instance.FindCollection(typeof(DocumentContents), whereClause, values) as IDataServiceCollection ) 
			{
				if( deleteList != null )
				{
					foreach( DocumentContents dsc in deleteList )
					{
						dsc.MarkForDeletion = true;
						Container.Add(dsc);
					}
				}
			}

			whereClause = "TargetID = ? and TargetType = ?";
			object[] values2 = new object[] {ObjectID, ClassType.FullName};
			IDataServiceCollection deleteList2 = ClientServerConnection.Instance.FindCollection(typeof(EventAssessLink), whereClause, values2) as IDataServiceCollection;
			if( deleteList2 != null )
			{
				foreach( IDataServiceObject dsc in deleteList2 )
				{
					dsc.MarkForDeletion = true;
					Container.Add(dsc);
				}
				deleteList2.Dispose(); // Release, as we delete entire collection.
			}


			/**
				* Delete the personnel document 
				* */
			whereClause = "DocumentID = ?";
			values = new object[] { ObjectID };
			// The pair type is looked up by name at run time, and the step is skipped when that
			// type is not registered.
			Type personnelDocType = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.PersonnelDocumentPair"];

			if (personnelDocType != null)
			{
				IDataServiceCollection personnelDocs = ClientServerConnection.Instance.FindCollection(personnelDocType, whereClause, values) as IDataServiceCollection;
				if (personnelDocs != null)
				{
					foreach (IDataServiceObject dsc in personnelDocs)
					{
						dsc.MarkForDeletion = true;
						Container.Add(dsc);
					}
					personnelDocs.Dispose(); // Release, as we delete entire collection.
				}

				personnelDocType = null;
			}

			/**
			 * Delete the guard tour document 
			 * */
			whereClause = "DocumentID = ?";
			values = new object[] { ObjectID };
			Type gtDocType = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.GuardTourDocumentPair"];

			if (gtDocType != null)
			{
				IDataServiceCollection gtDocs = ClientServerConnection.Instance.FindCollection(gtDocType, whereClause, values) as IDataServiceCollection;
				if (gtDocs != null)
				{
					foreach (IDataServiceObject dsc in gtDocs)
					{
						dsc.MarkForDeletion = true;
						Container.Add(dsc);
					}
					gtDocs.Dispose(); // Release, as we delete entire collection.
				}

				gtDocType = null;
			}
					
			base.Delete();
		}

		public override int PerformCustomDelete()
		{
			// Returns 1 only when there is an aggregate whose DeleteHandlesContainer is true,
			// otherwise -1.
			return base.Aggregate != null && this.Aggregate.DeleteHandlesContainer ? 1 : -1;
		}

		public override bool DeleteHandlesContainer
		{
			get
			{
				return (this.Aggregate != null && this.Aggregate.DeleteHandlesContainer );
			}
		}

		/// <summary>
		/// Import helper for the DocumentFilePath column; instead of storing the value, it reads
		/// the named file into the target document's content.
		/// </summary>
		private sealed class DocumentFilePathHelperAttribute : ImportHelperPropertyAttribute
		{
			public DocumentFilePathHelperAttribute()
				: base("DocumentFilePath")
			{

			}

			public override void AssignValue(IImportContext context, IDataServiceObject targetObject, string value)
			{
				// Targets that do not implement IDocuments are ignored.
				IDocuments targetDocument = targetObject as IDocuments;
				if (targetDocument != null)
				{
					targetDocument.ImportDocumentContent(value);
				}
			}
		}
		#region Member variables
		/// <summary>
		/// The file prefix is the scheme, its delimiter and one extra slash, so an absolute path
		/// appended to it forms a file URI.
		/// </summary>
		private readonly String URI_PREFIX_FILE = Uri.UriSchemeFile + Uri.SchemeDelimiter + "/";
		private readonly String URI_PREFIX_HTTPS = Uri.UriSchemeHttps + Uri.SchemeDelimiter;
		private readonly String URI_PREFIX_HTTP = Uri.UriSchemeHttp + Uri.SchemeDelimiter;

		#endregion

		
		#region Properties

		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(DocumentBase), "DocumentsObjectIDToolTipText")]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				object propertyValue = this["ObjectID"];
				if(propertyValue == null)
				{
					// An unsaved object with no stored ID reports Int32.MinValue.
					return Int32.MinValue;
				}
				return (int) propertyValue;
			}
		}
		
		[PersistentProperty(@"Description",DbType.String,Size=500,IsIndex=false,Nullable=true)]
		[UserSelectableAttribute(UserSelectableParams.Events | UserSelectableParams.Views)]
		[UserInterfaceProperty(QuickSearch=false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine")]
		[ToolTipText(typeof(DocumentBase), "DocumentsDescriptionToolTipText")]
		public virtual string Description
		{
			get
			{
				object propertyValue = this["Description"];
				if(propertyValue == null)
				{
					return "";
				}
				
				return (string) propertyValue;
			}
			set
			{
				this["Description"] = value;
			}
		}
		
		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(DocumentBase), "DocumentsGUIDToolTipText")]
		public virtual Guid GUID
		{
			get
			{
				object propertyValue = this["GUID"];
				if(propertyValue == null)
				{
					return new Guid("00000000000000000000000000000000");
				}
				return (Guid) propertyValue;
			}
			set
			{
				this["GUID"] = value;
			}
		}
		
		[PersistentProperty("LastModifiedByID", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue = 1)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		[Configurable(ConfigurableParams.Client | ConfigurableParams.Configuration)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Both)]
		[ToolTipText(typeof(DocumentBase), "DocumentsLastModifiedByIDToolTipText")]
		public virtual int LastModifiedByID
		{
			get
			{
				object propertyValue = this["LastModifiedByID"];
				if(propertyValue == null)
				{
					return Int32.MinValue;
				}
				return (int) propertyValue;
			}
			set
			{
				this["LastModifiedByID"] = value;
			}
		}
		
		[PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable=true, IsIndex=false, DateTimeKind = DateTimeKind.Utc)]
		[DynamicView(typeof(DocumentBase), DynamicViewColumnType.Time, DateTimeKind = DateTimeKind.Local)]
		[UserSelectableAttribute(UserSelectableParams.Events | UserSelectableParams.Views)]
		[Configurable(ConfigurableParams.Events)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Both)]
		[ToolTipText(typeof(DocumentBase), "DocumentsLastModifiedTimeToolTipText")]
		[UserInterfaceProperty(QuickSearch=false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker")]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				object propertyValue = this["LastModifiedTime"];
				if(propertyValue == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime) propertyValue;
			}
			set
			{
				// Values are always stored as UTC, matching the column's UTC kind.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}
		
		[PersistentProperty("Name", DbType.String, Size=100, IsIndex=true, DefaultValue = "", Nullable = false)]
		[UserSelectableAttribute(UserSelectableParams.Events | UserSelectableParams.Views)]
		[UserInterfaceProperty(QuickSearch=true, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ToolTipText(typeof(DocumentBase), "DocumentsNameToolTipText")]
		public virtual string Name
		{
			get
			{
				object propertyValue = this["Name"];
				if(propertyValue == null)
				{
					return "";
				}
				
				return (string) propertyValue;
			}
			set
			{
				this["Name"] = value;
			}
		}
		
		[PersistentProperty("PartitionID", DbType.Int32, Nullable=true, IsIndex=true)]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		[Configurable(ConfigurableParams.Events)]
		[ToolTipText(typeof(DocumentBase), "DocumentsPartitionIDToolTipText")]
		public virtual int PartitionID
		{
			get
			{
				object propertyValue = this["PartitionID"];
				if(propertyValue == null)
				{
					return Int32.MinValue;
				}
				return (int) propertyValue;
			}
			set
			{
				this["PartitionID"] = value;
			}
		}
		
		[PersistentProperty("DocumentType", DbType.Int32, DefaultValue = 1, IsIndex = false, Nullable = false)]
		[UserSelectableAttribute(UserSelectableParams.Events | UserSelectableParams.Views)]
		[UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
		[ToolTipText(typeof(DocumentBase), "DocumentsDocumentTypeToolTipText")]
		public virtual DocumentType DocumentType
		{
			get
			{
				object propertyValue = this["DocumentType"];
				if(propertyValue == null)
				{
					// An unset type reads as File; the setter stores the enum as its integer
					// value.
					return DocumentType.File;
				}
				return (DocumentType) propertyValue;
			}
			set
			{
				this["DocumentType"] = (int)value;
			}
		}
		
		[PersistentProperty("DocumentURL", DbType.String, Size=300, IsIndex=true, DefaultValue = "", Nullable = false)]
		[UserSelectableAttribute(UserSelectableParams.Reports)]
		[Configurable(ConfigurableParams.Client | ConfigurableParams.Configuration)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ToolTipText(typeof(DocumentBase), "DocumentsDocumentURLToolTipText")]
		public virtual string DocumentURL
		{
			get
			{
				object propertyValue = this["DocumentURL"];
				if(propertyValue == null)
				{
					return "";
				}
				
				return (string) propertyValue;
			}
			set
			{
				this["DocumentURL"] = value;
			}
		}
		
		[PersistentProperty("DocumentFile", DbType.String, Size=300, IsIndex=true, DefaultValue = "", Nullable = false)]
		[UserSelectableAttribute(UserSelectableParams.Reports)]
		[Configurable(ConfigurableParams.Client | ConfigurableParams.Configuration)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ToolTipText(typeof(DocumentBase), "DocumentsDocumentFileToolTipText")]
		public virtual string DocumentFile
		{
			get
			{
				object propertyValue = this["DocumentFile"];
				if(propertyValue == null)
				{
					return "";
				}
				
				return (string) propertyValue;
			}
			set
			{
				this["DocumentFile"] = value;
			}
		}
		
		[PersistentProperty("OwnerGUID", DbType.Guid, AutoGenerated = true, IsIndex=true)]
		[ToolTipText(typeof(DocumentBase), "DocumentsOwnerGUIDToolTipText")]
		public virtual Guid OwnerGUID
		{
			get
			{
				object propertyValue = this["OwnerGUID"];
				if(propertyValue == null)
				{
					return new Guid("00000000000000000000000000000000");
				}
				return (Guid) propertyValue;
			}
			set
			{
				this["OwnerGUID"] = value;
			}
		}
		
		[PropertyCacheEnabled("PartitionID")]
		[PartitionKeyAttribute, ToolTipText(typeof(Documents), "PartitionToolTipText"), NoAuditDetailAttribute(NoAuditDetailAttributeOptions.Both)]
		[UserSelectableAttribute(UserSelectableParams.Events | UserSelectableParams.Views)]
		[Configurable(ConfigurableParams.Configuration | ConfigurableParams.Events)]
		[UserInterfaceProperty(QuickSearch=false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		public ObjectKey PartitionKey
		{
			get
			{
				// Any ID below 1, including the unset Int32.MinValue, gives a key with value 0.
				if (this.PartitionID < 1)
				{
					return new ObjectKey(typeof(Partition), 0);
				}
				return new ObjectKey(typeof(Partition), this.PartitionID);
			}
			set
			{
				// A null key, or one with no first value, sets partition 1; otherwise the first
				// key value is cast to int.
				if (value == null || value.Values == null || value.Values[0] == null)
				{
					this.PartitionID = 1;
				}
				else
				{
					this.PartitionID = (int)value.Values[0];
				}
			}
		}
		#endregion

		public DocumentBase()
		{
		}
	}
}
