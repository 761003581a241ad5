using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Interface defining access to Random Screening Object
    /// </summary>
    [Guid("2C7C28D1-176A-4D92-AB2A-9849FEBFFEE4")]
    [ComVisible(true)]
    public interface IRandomScreening : IObject, IDataServiceObject, 
	    LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
    {
      /// <summary>
      /// Gets or sets the ID of the random screening event
      /// </summary>
      /// <value>The ID of the random screening event</value>
      int EventID { get; set; }
      /// <summary>
      /// Gets or sets the ID of the random screening relay
      /// </summary>
      /// <value>The ID of the random screening relay</value>
      int OutputID { get; set; }
      /// <summary>
      /// Gets or sets the percentage of failed screenings
      /// </summary>
      /// <value>The percentage of failed screenings</value>
      int Percent { get; set; }
      /// <summary>
      /// Gets or sets a value indicating whether the screening is enabled
      /// </summary>
      /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
      bool Enabled { get; set; }
      /// <summary>
      /// Gets or sets the ID of the Cardholder Clearances parent group
      /// </summary>
      /// <value>The ID of the Cardholder Clearances parent group</value>
      int ParentID { get; set; }
		/// <summary>
		/// These audit fields follow the same LastModified pattern as the other objects.
		/// </summary>
		int LastModifiedByID { get; set; }
		DateTime LastModifiedTime { get; set; }
		ObjectKey EventKey { get; set; }
    }
}
