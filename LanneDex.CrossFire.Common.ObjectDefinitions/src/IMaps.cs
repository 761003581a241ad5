using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Defines the mapping between maps and other objects. This object defines a maps entry.
    /// </summary>
    [ComVisible(true)]
    [Guid("C7E02650-D3E6-4bea-B96E-FD7240CABA3A")]
    public interface IMaps : IObject
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name
        { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description
        { get; set; }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID
        { get; set; }

        /// <summary>
        /// Gets or sets the last modified time.
        /// </summary>
        /// <value>The last modified time.</value>
        DateTime LastModifiedTime
        { get; set; }

        /// <summary>
        /// Gets or sets the last modified by ID.
        /// </summary>
        /// <value>The last modified by ID.</value>
        int LastModifiedByID
        { get; set; }

        /// <summary>
        /// True if this object is a template.
        /// </summary>
        bool Template
        { get; set; }

        /// <summary>
        /// True if this object is a default record.
        /// </summary>
        bool DefaultRecord
        { get; set; }

        /// <summary>
        /// Gets or sets the layer hierarchy, containing mapping layers.
        /// </summary>
        /// <value>The layers.</value>
        string Layers
        { get; set; }

        /// <summary>
        /// Gets or sets the scaling X.
        /// </summary>
        /// <value>The scaling X.</value>
        double ScalingX
        { get; set; }

        /// <summary>
        /// Gets or sets the scaling Y.
        /// </summary>
        /// <value>The scaling Y.</value>
        double ScalingY
        { get; set; }

        /// <summary>
        /// Gets or sets the scaling Z.
        /// </summary>
        /// <value>The scaling Z.</value>
        double ScalingZ
        { get; set; }

        /// <summary>
        /// Gets or sets the pan X.
        /// </summary>
        /// <value>The pan X.</value>
        int PanX
        { get; set; }

        /// <summary>
        /// Gets or sets the pan Y.
        /// </summary>
        /// <value>The pan Y.</value>
        int PanY
        { get; set; }

        /// <summary>
        /// Gets or sets the translation X.
        /// </summary>
        /// <value>The translation X.</value>
        double TranslationX
        { get; set; }

        /// <summary>
        /// Gets or sets the translation Y.
        /// </summary>
        /// <value>The translation Y.</value>
        double TranslationY
        { get; set; }

        /// <summary>
        /// Gets or sets the translation Z.
        /// </summary>
        /// <value>The translation Z.</value>
        double TranslationZ
        { get; set; }

        /// <summary>
        /// Gets or sets the camera theta.
        /// </summary>
        /// <value>The camera theta.</value>
        double CameraTheta
        { get; set; }

        /// <summary>
        /// Gets or sets the camera phi.
        /// </summary>
        /// <value>The camera phi.</value>
        double CameraPhi
        { get; set; }

        /// <summary>
        /// Gets or sets the camera distance.
        /// </summary>
        /// <value>The camera distance.</value>
        double CameraDistance
        { get; set; }

        /// <summary>
        /// Gets or sets the color of the background.
        /// </summary>
        /// <value>The color of the background.</value>
        int BackgroundColor
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [camera perspective].
        /// </summary>
        /// <value><c>true</c> if [camera perspective]; otherwise, <c>false</c>.</value>
        bool CameraPerspective
        { get; set; }

        /// <summary>
        /// Gets or sets the maps vector ID.
        /// </summary>
        /// <value>The maps vector ID.</value>
        int MapsVectorID
        { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier of the partition that this object belongs to.
        /// </summary>
        /// <remarks>
        /// A non-partitioned object should return the partition id of zero(0).
        /// </remarks>
        /// <value>The partition ID.</value>
        int PartitionID
        { get; set; }

        /// <summary>
        /// Gets or sets the key object for the partition ID.
        /// </summary>
        ObjectKey PartitionKey
        { get; set; }
    }
}
