/*
 * Implements the four media search events explicitly on the provider, and each add or remove
 * passes the handler unchanged to the provider's matching add_ or remove_ method.
 */
namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class MediaSearchEvents_EventProvider
    {
        /// <summary>
        /// These are explicit implementations, so a handler cannot be added through the provider's
        /// own type. Callers reach these events only through a MediaSearchEvents_Event reference.
        /// </summary>
        event MediaSearchEvents_MediaSearchClipFoundEventEventHandler MediaSearchEvents_Event.MediaSearchClipFoundEvent { add => add_MediaSearchClipFoundEvent(value); remove => remove_MediaSearchClipFoundEvent(value); }
        event MediaSearchEvents_MediaSearchCompleteEventEventHandler MediaSearchEvents_Event.MediaSearchCompleteEvent { add => add_MediaSearchCompleteEvent(value); remove => remove_MediaSearchCompleteEvent(value); }
        event MediaSearchEvents_MediaSearchErrorEventEventHandler MediaSearchEvents_Event.MediaSearchErrorEvent { add => add_MediaSearchErrorEvent(value); remove => remove_MediaSearchErrorEvent(value); }
        event MediaSearchEvents_MediaSearchProgressEventEventHandler MediaSearchEvents_Event.MediaSearchProgressEvent { add => add_MediaSearchProgressEvent(value); remove => remove_MediaSearchProgressEvent(value); }
    }
}
