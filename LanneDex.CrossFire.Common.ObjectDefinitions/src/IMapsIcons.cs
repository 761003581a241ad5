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
    [Guid("4349224E-5013-4d8f-B199-D9606B902350")]
    public interface IMapsIcons : IObject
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
        /// Gets or sets the vector data.
        /// </summary>
        /// <value>The vector data.</value>
        byte[] VectorData
        { get; set; }

        /// <summary>
        /// Gets or sets the display property ID.
        /// </summary>
        /// <value>The display property ID.</value>
        int DisplayPropertyID
        { get; set; }

        /// <summary>
        /// Gets or sets the execute property ID.
        /// </summary>
        /// <value>The execute property ID.</value>
        int ExecutePropertyID
        { get; set; }

        /// <summary>
        /// Gets or sets the maps ID.
        /// </summary>
        /// <value>The maps ID.</value>
        int MapsID
        { get; set; }

        /// <summary>
        /// Gets or sets the layer.
        /// </summary>
        /// <value>The layer.</value>
        string Layer
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [hide when inactive].
        /// </summary>
        /// <value><c>true</c> if [hide when inactive]; otherwise, <c>false</c>.</value>
        bool HideWhenInactive
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use fade blink].
        /// </summary>
        /// <value><c>true</c> if [use fade blink]; otherwise, <c>false</c>.</value>
        bool UseFadeBlink
        { get; set; }

        /// <summary>
        /// Gets or sets the blink milliseconds.
        /// </summary>
        /// <value>The blink milliseconds.</value>
        int BlinkMilliseconds
        { get; set; }

        /// <summary>
        /// Gets or sets the tool tip.
        /// </summary>
        /// <value>The tool tip.</value>
        string ToolTip
        { get; set; }

        /// <summary>
        /// Gets or sets the X0.
        /// </summary>
        /// <value>The X0.</value>
        double X0
        {
          // X0, Y0 and Z0 give the first corner of the icon's box on the map, and X1, Y1 and Z1
          // give the opposite corner.
          get;
          // Nothing here forces X0 to be no greater than X1, so code reading the box should not
          // assume the corners are already ordered.
          set;
        }

        /// <summary>
        /// Gets or sets the Y0.
        /// </summary>
        /// <value>The Y0.</value>
        double Y0
        {
          // Y0 uses the same map coordinate space as X0, so any scaling or panning applied to the
          // map must be applied to both alike.
          get;
          // Keep the pair in step when moving an icon: shifting only one corner stretches or
          // squashes the icon instead of moving it.
          set;
        }

        /// <summary>
        /// Gets or sets the Z0.
        /// </summary>
        /// <value>The Z0.</value>
        double Z0
        {
          // Z0 matters only when the map is shown in three dimensions, and it pairs with the map's
          // ScalingZ and TranslationZ values.
          get;
          // For a flat map this value is typically left equal to Z1, which leaves the box with no
          // depth.
          set;
        }

        /// <summary>
        /// Gets or sets the X1.
        /// </summary>
        /// <value>The X1.</value>
        double X1
        {
          // X1 is the far corner matching X0, so the icon's width is X1 minus X0; for example, X0
          // of 10 and X1 of 40 gives a width of 30.
          get;
          // If X1 is ever set below X0, the computed width turns negative, so drawing code must
          // handle or reorder it.
          set;
        }

        /// <summary>
        /// Gets or sets the Y1.
        /// </summary>
        /// <value>The Y1.</value>
        double Y1
        {
          // Y1 is the far corner matching Y0, so the icon's height is Y1 minus Y0.
          get;
          // As with X1, a Y1 value below Y0 gives a negative height, which drawing code must
          // handle.
          set;
        }

        /// <summary>
        /// Gets or sets the Z1.
        /// </summary>
        /// <value>The Z1.</value>
        double Z1
        {
          // Z1 is the far corner matching Z0, so the icon's depth is Z1 minus Z0 on a
          // three-dimensional map.
          get;
          // A depth of zero means the icon is drawn as a flat shape at that height on the map.
          set;
        }

        /// <summary>
        /// Gets or sets the type of the reference object.
        /// </summary>
        /// <value>The type of the reference object.</value>
        Type ReferenceObjectType
        { get; set; }

        /// <summary>
        /// Gets or sets the reference object ID.
        /// </summary>
        /// <value>The reference object ID.</value>
        int ReferenceObjectID
        { get; set; }

        /// <summary>
        /// Gets or sets the reference object key.
        /// </summary>
        /// <value>The referenct object key.</value>
        ObjectKey ReferenceObjectKey
        { get; set; }

        /// <summary>
        /// Gets or sets the execute property.
        /// </summary>
        /// <value>The execute property.</value>
        string ExecuteProperty
        { get; set; }

        /// <summary>
        /// Gets or sets the display property.
        /// </summary>
        /// <value>The display property.</value>
        string DisplayProperty
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show context menu].
        /// </summary>
        /// <value><c>true</c> if [show context menu]; otherwise, <c>false</c>.</value>
        bool ShowContextMenu
        { get; set; }

        /// <summary>
        /// True if this object is a template.
        /// </summary>
        bool Template
        { get; set; }

        /// <summary>
        /// True if the execute action should request confirmation before executing.
        /// </summary>
        bool RequestConfirmation
        { get; set; }
    }
}
