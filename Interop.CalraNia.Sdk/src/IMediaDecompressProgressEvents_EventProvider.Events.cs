namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class IMediaDecompressProgressEvents_EventProvider
    {
        event IMediaDecompressProgressEvents_MediaDecompressProgressEventHandler IMediaDecompressProgressEvents_Event.MediaDecompressProgress { add => add_MediaDecompressProgress(value); remove => remove_MediaDecompressProgress(value); }
    }
}
