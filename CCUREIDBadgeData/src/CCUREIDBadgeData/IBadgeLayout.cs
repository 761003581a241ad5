/*
 * Declares the settable properties a badge layout object carries on top of the IObject and
 * IDataServiceObject contracts. These cover page size, scale and screen resolution, orientation
 * and side count, the three numbered Mag content and encode pairs, and identity and audit fields.
 * Front and rear each get their own background color, image, border and gradient. The interface
 * holds no logic, and the enums it uses are declared alongside IBadgeObjectData, so their listed
 * values bound what these enum-typed properties can name.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.Drawing;

namespace CCUREIDBadgeData
{
    public interface IBadgeLayout : IObject, IDataServiceObject
    {
        Color BadgeFrontBGColor { get; set; }
        /// <summary>
        /// PartitionKey is an ObjectKey while PartitionID below is an int, and nothing in the
        /// interface ties the two together, so it does not keep them in step.
        /// </summary>
        LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey { get; set; }
        bool BadgeFrontImageFit { get; set; }
        int BadgeFrontImageGhostValue { get; set; }
        string BadgeFrontImagePath { get; set; }
        bool BadgeFrontImagePrint { get; set; }
        float BadgeHeight { get; set; }
        string BadgeMag1Contents { get; set; }
        bool BadgeMag1Encode { get; set; }
        string BadgeMag2Contents { get; set; }
        bool BadgeMag2Encode { get; set; }
        string BadgeMag3Contents { get; set; }
        bool BadgeMag3Encode { get; set; }
        bool BadgeMagOrientation { get; set; }
        int BadgeNbrSides { get; set; }
        /// <summary>
        /// BadgeOrientation names only 1 and 2, so a value left at default(BadgeOrientation), which
        /// is 0, is not a named orientation.
        /// </summary>
        CCUREIDBadgeData.BadgeOrientation BadgeOrientation { get; set; }
        Color BadgeRearBGColor { get; set; }
        bool BadgeRearImageFit { get; set; }
        int BadgeRearImageGhostValue { get; set; }
        string BadgeRearImagePath { get; set; }
        bool BadgeRearImagePrint { get; set; }
        CCUREIDBadgeData.ScaleMode BadgeScale { get; set; }
        int BadgeScreenDPI_X { get; set; }
        int BadgeScreenDPI_Y { get; set; }
        float BadgeWidth { get; set; }
        string Description { get; set; }
        bool Template { get; set; }
        int CardFormatID1 { get; set; }
        int CardFormatID2 { get; set; }
        int CardFormatID3 { get; set; }
        Guid GUID { get; set; }
        int LastModifiedByID { get; set; }
        DateTime LastModifiedTime { get; set; }
        string Name { get; set; }
        int PartitionID { get; set; }
        bool Protected { get; set; }
        /// <summary>
        /// The front border group is matched by a rear group below with the same members and types,
        /// and the gradient settings follow the same front and rear pairing.
        /// </summary>
        int BadgeFrontBorderWidth { get; set; }
        int BadgeFrontBorderHeight { get; set; }
        Color BadgeFrontBorderColorTop { get; set; }
        Color BadgeFrontBorderColorBottom { get; set; }
        Color BadgeFrontBorderColorLeft { get; set; }
        Color BadgeFrontBorderColorRight { get; set; }
        CCUREIDBadgeData.BorderTypesEnum BadgeFrontBorderType { get; set; }
        bool BadgeFrontBorderDrawAround { get; set; }
        int BadgeRearBorderWidth { get; set; }
        int BadgeRearBorderHeight { get; set; }
        Color BadgeRearBorderColorTop { get; set; }
        Color BadgeRearBorderColorBottom { get; set; }
        Color BadgeRearBorderColorLeft { get; set; }
        Color BadgeRearBorderColorRight { get; set; }
        CCUREIDBadgeData.BorderTypesEnum BadgeRearBorderType { get; set; }
        bool BadgeRearBorderDrawAround { get; set; }
        Color BadgeFrontGradientBlendColor { get; set; }
        CCUREIDBadgeData.GradientTypesEnum BadgeFrontGradientType { get; set; }
        int BadgeFrontGradientBlendValue { get; set; }
        Color BadgeRearGradientBlendColor { get; set; }
        CCUREIDBadgeData.GradientTypesEnum BadgeRearGradientType { get; set; }
        int BadgeRearGradientBlendValue { get; set; }
        int BadgeVersion { get; set; }
    }
}
