using System;
using System.IO;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.EventServer;


namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// Result of a single report run
	/// </summary>
	[DataContract( Namespace="LanneDex.CrossFire.Common.Objects")]
	[LookUpID(
		 typeof(Report)
		 ,"ReportKey","ReportID"
		 ,"ObjectID","Name"
	)]
	[LookUpID(
		 "PrimaryReportTypeObject"
		 ,"PrimaryObjectType"
		 ,false
	)]
	[LookUpID(
		 typeof(Partition)
		 ,"PartitionKey","PartitionID"
		 ,"ObjectID","Name"
	)]
	[LookUpID(
		 typeof(Operator)
		 ,"OperatorName","CreatedByID"
		 ,"ObjectID","Name"
	)]
	[DefaultSelectionColumns("Name,CreatedAtTime,QueryName,OperatorName,Status,CompletedPageCount,ExecutionProgress,Description","PrimaryReportTypeObject,ReportKey")]
	[ConfigurableClass(IsGroupable = false  )	][CacheExempt( )	][Guid("ecb055f2-eeb6-455f-b56e-bbf6cf816a6d")	]	[PersistentClassAttribute("ReportResult", false)]
	[ClassDescription( typeof(ReportResult), "ReportResultDescription")]
	[UserSelectable( UserSelectableParams.False )]
	public partial class ReportResult : DataServiceObject,IReportDescriptor,IReportResult,IObject
	{
		/// <summary>
		/// Partition key formed from PartitionID property
		/// </summary>
		[PropertyCacheEnabled("PartitionID")]
		[UserSelectable( UserSelectableParams.Filter | UserSelectableParams.UserSelectable )]
		[UserInterfaceProperty(
			ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"
			, QuickSearch = false 
		)]		[NoAuditDetail()		]		[ToolTipText( typeof(ReportResult), "PartitionToolTipText" ) ]		
		public ObjectKey PartitionKey 
		{ 
			// Any PartitionID below 1, including the Int32.MinValue returned when the field is
			// null, maps to a key with value 0 rather than a key carrying the raw ID.
			get 
			{
				/*cf#before_get_PartitionKey*/
				if (PartitionID < 1)
				{
					// Static key to the default partition
					return new ObjectKey(typeof(Partition), // classType 
														0 ); // keyValue
				}
				else
				{
					// Return a partition key
					return  new ObjectKey( typeof( Partition ),PartitionID );
				}

			} 
			// A null key, a null Values array or a null first value all fall back to the
			// application server's default partition, so the setter never leaves PartitionID
			// unset.
			set 
			{ 
				/*cf#before_set_PartitionKey*/
				if (value == null || value.Values == null || value.Values[0] == null)
				{
					// Default to the default partition
					PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
				{
					// Take partition key value
					PartitionID = (int) value.Values[0];
				}
				/*cf#after_set_PartitionKey*/
			} 
		}

		/// <summary>
		/// Returns whether or not the result is still being executed
		/// </summary>
		public bool IsRunning
		{
			// Statuses outside New, Completed, Error and TimedOut count as running, including
			// Unknown and any status added later, so a new terminal status must be added here too.
			get{return ((this.Status != ReportResultStatus.Starting)&&
				(this.Status != ReportResultStatus.Completed)&&
				(this.Status != ReportResultStatus.Failed)&&
				(this.Status != ReportResultStatus.Failed))
				;}
		}

		/// <summary>
		/// Returns the percentage of the report that has executed
		/// </summary>
		[UserSelectable( UserSelectableParams.UserSelectable|UserSelectableParams.Filter )]
		[PropertyCacheEnabled("TotalPageCount,CompletedPageCount")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")][ToolTipText( typeof(ReportResult), "ReportResultExecutionProgressToolTipText" ) ]		[NoAuditDetail( NoAuditDetailAttributeOptions.IgnoreField )		]		
		public float ExecutionProgress
		{
			// The result is rounded to two decimal places, for example 1 of 3 pages gives 33.333
			// and then 33.33.
			get
			{
				float percent = 0.0F;
				// Both counts read Int32.MinValue when null, so this guard keeps null or zero
				// totals from dividing and leaves the progress at 0.
				if ((TotalPageCount > 0)&& (CompletedPageCount >= 0))
				{
					percent =  (100.0F * CompletedPageCount) / TotalPageCount;
				}
				// The int cast truncates toward zero, so adding 0.5 rounds half up for the
				// non-negative values produced above, for example 3333.8 becomes 3334 and then
				// 33.34.
				return ((float)((int)((100 * percent) + 0.5))) / 100;
			}
		}



		/// <summary>
		/// Gets the size of the report result.
		/// </summary>
		/// <value>The size.</value>
		[UserSelectable(UserSelectableParams.ReadOnly)]
		public long Size
		{
			get
			{
				return _size;
			}
		}


		/// <summary>
		/// ObjectKey of Report object based on ReportID property
		/// </summary>
		[UserSelectable( UserSelectableParams.Filter | UserSelectableParams.UserSelectable )]
		[UserInterfaceProperty(
			ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"
			, QuickSearch = false 
		)]
		[ToolTipText( typeof(Report), "ReportKeyToolTipText" ) ]		[PropertyCacheEnabled("ReportID")]		
		public ObjectKey ReportKey 
		{ 
			// ReportID reads Int32.MinValue when the field is null, so both 0 and that sentinel
			// give the same key with value 0.
			get 
			{
				/*cf#before_get_ReportKey*/
				if (this.ReportID !=0 && this.ReportID != Int32.MinValue)
				{
					// Key formed from Report.ReportID
					return new ObjectKey( typeof( Report ), this.ReportID );	
				}
				else
				{
					// Static key to report of null report
					return new ObjectKey( typeof( Report ), 0 );	
				}
			} 
			// A null key is ignored and leaves ReportID unchanged, while a key with null Values
			// clears it to 0.
			set 
			{ 
				/*cf#before_set_ReportKey*/
				if ( value != null )
				{
					if (value.Values == null)
					{
						// Key with null id
						this.ReportID= 0;
					}
					else
					{
						// Key with valid id
						this.ReportID = (int) value.Values[0];
					}
				}
				/*cf#after_set_ReportKey*/
			}
		}




		 /// <summary>
		 /// Returns the Name of the report based on the ReportID property
		 /// </summary>
		[PropertyCacheEnabled("ReportID")]		
		public string ReportName 
		{ 
			get 
			{
				string name = string.Empty;
				// The lookup is skipped only for the null sentinel, so ReportID 0 still goes to
				// the server, and an unknown report yields an empty name.
				if( ReportID != Int32.MinValue )
				{
					// Get the report name
					IReport report = ClientServerConnection.Instance.FindObject( typeof( Report ), new object[] {ReportID}, true) as IReport;
					if( report != null )
					{
						name = report.Name;
					}
				}

				return name;
			} 
		}




		/// <summary>
		/// Provides a dynamic way of getting a report document instance.
		/// </summary>
		public Object ReportDocument
		{
			// The stream is disposed before returning, so Load must read the whole document into
			// memory; a null stream gives a null document.
			get
			{
				IReportDocument returnValue = null;

				// Get report data stream
				using (Stream  theDataStream = GetDocumentStreamReadOnly())
				{
					// Check for valid stream
					if (theDataStream != null)
					{
						// Get factory type from query being run
						IReportFactory theReportFactory = new ReportFactoryEngine().GetReportFactory(this.ReportFactoryType);

						// Return empty report document
						returnValue  = theReportFactory.CreateReportDocument();
					
						// Load data stream into report document object
						returnValue.Load(theDataStream);
					}
				}

				return returnValue;
			}
			// Values that are not an IReportDocument are ignored silently and nothing is written.
			set
			{
				IReportDocument theReportDocument = value as IReportDocument;

				// Check document saved is of correct type
				if (theReportDocument != null)
				{
					// Get report data stream
					using (Stream  theDataStream = GetDocumentStreamWriteOnly())
					{
						// Save data into stream
						theReportDocument.Save(theDataStream);
					}
				}
			}
		}



		/// <summary>
		/// Report this result was produced from
		/// </summary>
		public IReport Report
		{
			// The first read caches the looked-up report in Aggregate, so later reads do no server
			// call; when no report is found Aggregate stays null and the lookup repeats on each
			// read.
			get
			{
				if (Aggregate == null)
				{
					// Get hold of the report object and link it to the result
					IReport aReport = null;

					// Create report key for searching for the report
					ObjectKey aKey = new ObjectKey(typeof(Report), ReportID);

					// Retrieve report object
					IDataServiceObject resultObj = ClientServerConnection.Instance.FindObject(aKey, true) as IDataServiceObject;

					// Cast up to report object
					aReport = resultObj as IReport;

					// Keep the report as the aggregate object
					Aggregate = (IDataServiceObject) aReport as DataServiceObject;
				}

				return Aggregate as IReport;
			}
		}










	
		/// <summary>
		/// Operator key of the operator who created the result 
		/// </summary>
		[PropertyCacheEnabled("CreatedByID")]
		[UserSelectable( UserSelectableParams.Filter | UserSelectableParams.UserSelectable )]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"
			,QuickSearch = false
		)]
		[ToolTipText( typeof(Report), "ReportOperatorNameToolTipText" ) ]
		public ObjectKey OperatorName
		{ 
			// This tests PartitionID rather than CreatedByID, so the operator key falls back to
			// value 0 whenever the partition is unset or below 1.
			get 
			{
				/*cf#before_get_OperatorName*/
				
				if (PartitionID < 1)
				{
					// Static key to the default operator
					return new ObjectKey(typeof(Operator), // classType 
						0 ); // keyValue
				}
				else
				{
					// Return an operator key
					return  new ObjectKey( typeof( Operator ), CreatedByID );
				}
			}
		}




		/// <summary>
		/// Returns a specialised version of this object containing only the data and keys required for a notification message.
		/// </summary>
		public IDataServiceObject ObjectForNotify
		{
			// The copy keeps keys and identity but drops the three XML payloads to keep the
			// notification small, and it is detached so it is never saved back.
			get
			{
				try
				{
					// A failure while creating or filling the copy falls back to sending this full
					// instance.
					ReportResult reduced = ClientServerConnection.Instance.CreateObject(ObjectKey.ClassType) as ReportResult;
					CopyTo(reduced);
					reduced.XmlEncodedDataSchema = null;
					reduced.XmlEncodedParameters = null;
					reduced.XmlEncodedQuery = null;
					reduced.Name = this.Name;
					// ObjectID has no setter, so it is written through the indexer.
					reduced["ObjectID"] = this.ObjectID;
					reduced.GUID = this.GUID;
					reduced.PartitionID = this.PartitionID;
					reduced.State = ObjectState.Unchanged;
					return reduced;
				}
				catch 
				{
					return this;
				}
			}
		}



		

		/// <summary>
		/// Gets the report result document stream
		/// </summary>
		/// <returns></returns>
		public Stream GetDocumentStreamReadOnly()
		{
			// Get handle on remote file engine
			RemoteFile theRemoteFile = ReportResultHandler.GetTheRemoteFileObject(ResultDataToken);
	
			// Get readonly stream
			return new BufferedStream(theRemoteFile.GetRemoteStreamReadOnly());
		}




		/// <summary>
		/// Gets the report result document stream
		/// </summary>
		/// <returns></returns>
		public Stream GetDocumentStreamWriteOnly()
		{
			// Get handle on remote file engine
			RemoteFile theRemoteFile = ReportResultHandler.GetTheRemoteFileObject(ResultDataToken);
	
			// Get remote stream			
			return theRemoteFile.GetRemoteStreamWriteOnly();
		}
		

		/// <summary>
		/// Name of object
		/// </summary>
		public override string ToString()
		{
			return Name;
		}


		// Size of the stored report result data
		[DataMember]
		private long _size = 0;

		/// <summary>
        /// Initializes a ReportResult instance
        /// </summary>
		protected override void Initialize(bool loadAggregateCollection) 
		{
			// Size is reset first so that a new object, or a record with no token, always reports
			// 0.
			_size = 0;
			if ( this.State == ObjectState.New )
			{
				// A new result receives a fresh storage token before any document is written, so
				// the read and write streams have a location to address.
				this.ResultDataToken = ReportResultData.NewToken;
			}
			else if (!string.IsNullOrEmpty(ResultDataToken))
			{ 
				RemoteFile remoteFile = ReportResultHandler.GetTheRemoteFileObject( this.ResultDataToken );
				_size = remoteFile.Size;
			}
		}

 


		#region IReportResult methods
		
		/// <summary>
		/// Validation failures carry the ValidationFailed reason code, so callers can tell them
		/// apart from other data-service errors.
		/// </summary>
		private void throwValidationException(string message)
		{
			//Changes so that the application server can throw different error to the client	
			// Create validation exception
			DataServiceException exception = new DataServiceException(message, typeof(ReportResult));
			exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;	
			throw exception;
		}


		/// <summary>
		/// Validates a ReportResult instance
		/// </summary>
		protected override void Validate() 
		{ 
			//Check that all mandatory field are populated
			if(string.IsNullOrEmpty(this.Name))
			{
				throwValidationException(Properties.Resources.BlankNameField);
			}
			if(string.IsNullOrEmpty(this.PrimaryObjectType))
			{
				throwValidationException(Properties.Resources.BlankFieldReportClassType);
			}

			// Ensure description is not too long
			if (Description != null && Description.Length > 500)
			{
				// Description is truncated to the 500-character column size instead of failing
				// validation.
				Description = Description.Substring(0, 500);
			}
			LanneDex.CrossFire.Common.Shared.AppServerValidationHelper.ValidateLocalOnlyObject(this);
			
			//Check that the report server is available for a new result
			if(Status == ReportResultStatus.Starting && !ReportService.Ping())
			{
				// Only a new result, which PostSave will start running, requires the report server
				// to answer a ping.
				throwValidationException("ReportServerNotAvailable");
			}

			// A change to Cancelled is accepted only from Queued or Running; from any other prior
			// status the old status is put back and the save goes ahead.
			if ( State != ObjectState.New )
			{
				// If the status has been changed, check whether to revert back to previous status
				PropertyChangedEventArgs theStatusUpdateData;
				if (this.ChangedPropertyDictionary.TryGetValue("Status",out theStatusUpdateData))
				{
					if ((ReportResultStatus)theStatusUpdateData.NewValue == ReportResultStatus.Canceled &&
						(ReportResultStatus)theStatusUpdateData.OldValue != ReportResultStatus.Starting &&
						(ReportResultStatus)theStatusUpdateData.OldValue != ReportResultStatus.FetchingData)
					{
						// Revert back to old property value
						this.Status = (ReportResultStatus)theStatusUpdateData.OldValue;
					}
				}
			}
			else
			{
				// The creation time is stamped only when no value was supplied, and in UTC to
				// match the column's DateTimeKind.
				if (this.CreatedAtTime == PlatformValues.MinDate)
				{
					this.CreatedAtTime =  DateTime.UtcNow;
				}
			}

			//If the report should be deleted after a specific date is not set, set the default value to the creationdate;
			if (AllowAutoDelete == true && this.DeleteByDateTime == PlatformValues.MinDate)
			{
				// With auto delete on and no date given, the delete date defaults to today's local
				// date, which makes the result eligible for deletion straight away.
				this.DeleteByDateTime = Utilities.ConvertToDateOnly(DateTime.Now);
			}
			else if (!AllowAutoDelete)
			{
				// If we are not allowed to auto delete, we need to make sure there is no specific date for it
				this["DeleteByDateTime"] = null;
			}

		}



		/// <summary>
		/// The action depends on the status as saved: New starts the run, MarkForDelete cancels and
		/// then removes the stored document, and Cancelled only cancels. Other statuses do nothing.
		/// </summary>
		protected override void PostSave()
		{

			switch (this.Status)
			{
				case ReportResultStatus.Starting :
					// Trigger report view to run
					ReportService.RunReport(this);
					break;

				case ReportResultStatus.Deleting :
					// Cancel the report to release necessary resources
					ReportService.CancelReport(this.ObjectKey);
					//delete the report completely
					this.PostDelete();
					break;

				case ReportResultStatus.Canceled :
					// Cancel the report to release necessary resources
					ReportService.CancelReport(this.ObjectKey);
					break;
			}

		}



		/// <summary>
		/// Deletes the stored report result data.
		/// </summary>
		protected override void Delete() 
		{
			// Only the stored document is removed here, using the token held on the record.
			RemoteFile theRemoteFile = ReportResultHandler.GetTheRemoteFileObject(ResultDataToken);
			theRemoteFile.Delete();
		}




		/// <summary>
		///  Processing done after an object has been successfuly deleted from its repository.
		/// </summary>
		protected override void PostDelete() 
		{
			// The document is removed again after the record deletion, which also covers results
			// deleted through the MarkForDelete status.
			RemoteFile theRemoteFile = ReportResultHandler.GetTheRemoteFileObject(ResultDataToken);
			theRemoteFile.Delete();

			base.PostDelete();
		}


		/// <summary>
		/// Create audit properties for journal entry
		/// </summary>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// Saves made while the report runs, such as progress updates, are left out of the
			// journal.
			if (!IsRunning) // Only audit when the report is not running
			{
				return base.ObjectAuditInfo (messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}
			return null;
		}
		
		
		/*cf#IReportDescriptor_Methods*/
			
		
		/*cf#IHtmlReportDescriptor_Methods*/
		
		/// <summary>
		/// Reads the HTML report form layout
		/// </summary>
		public string XmlEncodedFormLayout
		{
			get	
			{
				if (Report != null)
				{
					return Report.XmlEncodedFormLayout;
				}
				return null;
			}
		}
		
		
		
		/// <summary>
		/// Reads the html report layout associated with the report
		/// </summary>
		public string XmlEncodedLayout
		{
			get	
			{
				if (Report != null)
				{
					return Report.XmlEncodedLayout;
				}
				return null;
			}
		}
		

		#endregion


	
		/// <summary>
		/// Provides or sets associated object type
		/// </summary>
		[ConfigurableAttribute (ConfigurableParams.IgnoreInDefaults)		]
		[UserInterfaceProperty(
			ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"
			, QuickSearch = false 
		)]
		[PropertyCacheEnabled("PrimaryObjectType")]
		[UserSelectable( UserSelectableParams.Filter | UserSelectableParams.UserSelectable )]		[ToolTipText( typeof(Report), "ReportResultPrimaryReportTypeObject" ) ]	
		public ObjectKey PrimaryReportTypeObject
		{ 
			get 
			{
				/*cf#before_get_PrimaryReportTypeObject*/
				if (string.IsNullOrEmpty(PrimaryObjectType))
				{
					return null;
				}
				// The key only names the type, with value 0; PrimaryObjectType must be a name
				// known to TypeManager.
				return new ObjectKey(TypeManager.Instance[PrimaryObjectType], 0);
			} 
			set 
			{ 
				/*cf#before_set_PrimaryReportTypeObject*/
				if (value == null || value.ClassType == null)
				{
					// Clearing sets an empty string rather than null, which fails validation later
					// because PrimaryObjectType is mandatory.
					PrimaryObjectType = "";
					/*cf#after_set_PrimaryReportTypeObject*/
				}
				else
				{	
					PrimaryObjectType = value.ClassType.FullName;
				}
			} 
		}







		#region IReportResult Members


		/// <summary>
		/// Readonly parameters
		/// </summary>
		public System.Collections.ICollection Parameters
		{
			get
			{
				// Parameters are rebuilt from XML on every read, so changes to the returned
				// collection are not stored until they are assigned back.
				ParameterFactory parameterFactory = new ParameterFactory();
				return (System.Collections.ICollection)parameterFactory.CreateParameters(XmlEncodedParameters);
			}
			set
			{
				ParameterFactory	factory = new ParameterFactory();
				// Values that are not a generic ICollection of IParameter reach the encoder as
				// null.
				XmlEncodedParameters = factory.XmlEncodeParameters(value as System.Collections.Generic.ICollection<IParameter>);
			}
		}

		#endregion
    }
}
