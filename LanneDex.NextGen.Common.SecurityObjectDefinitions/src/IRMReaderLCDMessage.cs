/*
 * Declares a COM-visible, importable reader message. It links by ID to a message set and holds
 * text, a protocol index, three LED colors and LED and beep timing patterns.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("9CF8CFC8-0A76-4b95-8E77-717CA8AC25AD")]
	[ComVisible(true)]
	public interface IRMReaderLCDMessage : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		#region Basic
		string Name { get; set; }
		DateTime LastModifiedTime { get; set; }
		int LastModifiedByID { get; set; }
		Boolean Template { get; set; }
		int MessageSetObjectID { get; set; }
		/// <summary>
		/// The set key has only a getter, so the link is changed through MessageSetObjectID.
		/// </summary>
		ObjectKey MessageSetObjectKey { get; }
		string MessageTextValue { get; set; }
        int ControllerUse { get; set; }
		int ProtocolIndex { get; set; }
        /// <summary>
        /// The protocol index is asked for per controller type, so one message can map to different
        /// indexes for different drivers.
        /// </summary>
        int ProtocolIndexUsedByDriver(Type controllerType);
		#endregion // Basic
		#region LED settings
		LEDColor LEDColor1 { get; set; }
		LEDColor LEDColor2 { get; set; }
		LEDColor LEDColor3 { get; set; }
		TimingPattern LEDPattern { get; set; }
		TimingPattern BeepPattern { get; set; }
		bool IsChangeable { get; set; }
		#endregion // LED settings
	}
}
