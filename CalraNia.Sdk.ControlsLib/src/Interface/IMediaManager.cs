namespace CalraNia.Sdk.ControlsLib.Interface
{
    /// <summary>
    /// A face of the media renderer that MediaRendererV2 implements; its callers use the
    /// renderer itself, so it declares no member of its own.
    /// </summary>
    public interface IMediaManager
    {
    }
}
