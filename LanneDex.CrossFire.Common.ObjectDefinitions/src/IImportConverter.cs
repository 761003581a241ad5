using System;
using System.IO;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IImportConverter Interface

	/// <summary>
	/// The interface definition for the Import Converter object.
	/// This interface contains definition of generated and common methods.
	/// </summary>
	public interface IImportConverter : IObject, IDataServiceObject
	{
		/// <summary>
		/// Gets or sets the GUID for the Import Converter object.
		/// </summary>
		Guid GUID
		{
			// Stable identity of the converter.
			get; set;
		}

		/// <summary>
		/// Gets or sets the PartitionID for the Import Converter object.
		/// </summary>
		int PartitionID
		{
			// The partition that this converter belongs to.
			get;set;
		}

		/// <summary>
		/// Gets or sets the OwnerID for the Import Converter object.
		/// </summary>
		int OwnerID
		{
			// ID of the owner, read together with OwnerType.
			get; set;
		}

		/// <summary>
		/// Gets or sets the OwnerType for the Import  object.
		/// </summary>
		Type OwnerType
		{
			// The owner's CLR type, which gives OwnerID its meaning.
			get;set;
		}

		/// <summary>
		/// Gets or sets the FilterOrder for the Import Converter object.
		/// </summary>
		int FilterOrder
		{
			// Position of this converter in the chain; the order changes the output.
			get; set;
		}

		/// <summary>
		/// Gets or sets the Name for the Import Converter object.
		/// </summary>
		string Name
		{
			// Display name of the converter.
			get;  set;
		}

		/// <summary>
		/// Gets or sets the Description for the Import Converter object.
		/// </summary>
		string Description
		{
			// Free-text description of the converter.
			get;set;
		}

		/// <summary>
		/// Gets or sets the MainConfig for the Import Converter object.
		/// </summary>
		string MainConfig
		{
			// Main configuration of the converter, held as a string.
			get;  set;
		}

		/// <summary>
		/// Gets or sets the XmlEncodedConfig for the Import Converter object.
		/// </summary>
		string XmlEncodedConfig
		{
			// XML configuration, stored alongside the typed Configuration property.
			get; set;
		}

		/// <summary>
		/// Gets or sets the SampleInput for the Import Converter object.
		/// </summary>
		byte[] SampleInput
		{
			// Raw sample bytes used to preview the converter.
			get; set;
		}

		/// <summary>
		/// Gets or sets the PartitionKey for the Import Converter object.
		/// </summary>
		ObjectKey PartitionKey
		{
			// Key form of PartitionID.
			get; set;
		}

		/// <summary>
		/// Gets the OwnerKey for the Import Converter object.
		/// </summary>
		ObjectKey OwnerKey
		{
			// Read-only key form of OwnerType and OwnerID.
			get;
		}

		/// <summary>
		/// This is for the user to get or set the configuration for the converter.
		/// </summary>
		object Configuration
		{
			// Typed configuration; its runtime type depends on the converter.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the SampleInputXml for the Import object.
		/// </summary>
		string SampleInputXml
		{
			// XML form of the sample input.
			get; set;
		}

		/// <summary>
		/// Appending the input stream with the converter chain.
		/// </summary>
		/// <param name="inputStream">The input stream to be appended.</param>
		/// <returns>The appended input stream.</returns>
		Stream AppendConverter(Stream inputStream);

		/// <summary>
		/// Gets the sample input stream.
		/// </summary>
		Stream SampleInputStream();

		/// <summary>
		/// Gets the sample output stream.
		/// </summary>
		Stream SampleOutputStream();
	}
	#endregion
}
