using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Interface exposing access and definition functionality for Reader Format Pair
    /// </summary>
    [Guid("675AF09C-DA2E-4179-B487-7AF17D0BE364")]
    [ComVisible(true)]
    public interface IReaderFormatPair : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {
        /// <summary>
        /// Gets or sets the reader ID
        /// </summary>
        int ReaderID { get; set; }
        /// <summary>
        /// Gets or sets the card format ID
        /// </summary>
        int CardFormatID { get; set; }
        /// <summary>
        /// Gets or sets the reader name
        /// </summary>
        string ReaderName { get; set; }
        /// <summary>
        /// Gets or sets the card format name
        /// </summary>
        string CardFormatName { get; set; }

        #region ObjectKeys
        /// <summary>
        /// Gets or sets the source key for it's reader
        /// </summary>
        ObjectKey SourceKey { get; set; }
        /// <summary>
        /// Gets or sets the target key for it's card format
        /// </summary>
        ObjectKey TargetKey { get; set; }
        #endregion
    }
}
