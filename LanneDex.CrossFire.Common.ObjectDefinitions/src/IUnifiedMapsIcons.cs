/*
 * Declares a COM-visible map icon tied to its layer by UnifiedMapLayerGUID, with display
 * transform, position and size values, a target given by type and GUID, dynamic text and shadow
 * options, image-state and alert-status strings, and a reference to another object by type, ID and
 * ObjectKey, plus widget class and settings strings.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("BD114A9B-9746-4F3A-BD17-E76A54745D63")]
    public interface IUnifiedMapsIcons : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        bool Enabled { get; set; }
        Guid GUID { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        bool Template { get; set; }
        string Layer { get; set; }
        int PartitionID { get; set; }
        bool Protected { get; set; }
        Guid UnifiedMapLayerGUID { get; set; }
        string RenderTargetType { get; set; }
        /// <summary>
        /// Zoom, opacity, angle, per-axis scale and translate, position and size are all doubles,
        /// and the interface sets no range on any of them.
        /// </summary>
        double ZoomFactor { get; set; }
        double Opacity { get; set; }
        double Angle { get; set; }
        double ScaleX { get; set; }
        double ScaleY { get; set; }
        double ScaleZ { get; set; }
        double TranslateX { get; set; }
        double TranslateY { get; set; }
        double TranslateZ { get; set; }
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        double Height { get; set; }
        double Width { get; set; }
        string TargetType { get; set; }
        Guid TargetGUID { get; set; }
        string LeftClickActionDenyVerb { get; set; }
        bool ShowDynamicText { get; set; }
        bool ShowShadow { get; set; }
        string IconImageStates { get; set; }
        string IconAlertStatus { get; set; }
        int DynamicTextFontSize { get; set; }
        string DynamicTextChangeProperty { get; set; }
        bool DynamicTextIncludeJournal { get; set; }
        /// <summary>
        /// ShapePoints, like IconImageStates and IconAlertStatus, is a plain string whose inner
        /// format the interface leaves open.
        /// </summary>
        string ShapePoints { get; set; }
        Type ReferenceObjectType { get; set; }
        int ReferenceObjectID { get; set; }
        ObjectKey ReferenceObjectKey { get; set; }
        MapObjectType MapObjectType { get; set; }
        string WidgetClassType { get; set; }
        string WidgetSettings { get; set; }
    }
}
