using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.Common
{
  /// <summary>
  /// Defition of an object used to provide live stream capture options for a MediaManager
  /// </summary>
  public class LiveImageCaptureVideoStreamConfig : ILiveImageCaptureVideoStreamConfig
  {
    /// <inheritdoc/>
    public string Codec { get; set; }

    /// <inheritdoc/>
    public uint width { get; set; }

    /// <inheritdoc/>
    public uint height { get; set; }

    /// <inheritdoc/>
    public uint VideoQuality { get; set; }

    /// <inheritdoc/>
    public uint frameRate { get; set; }
  }

  /// <summary>
  /// Definition of a class that can be used to provide live stream capture
  /// options for the audio stream of a live stream.
  /// </summary>
  public class LiveImageCaptureAudioStreamConfig : ILiveImageCaptureAudioStreamConfig
  {
    /// <inheritdoc/>
    public string Codec { get; set; }

    ///<inheritdoc/>
    public uint SampleRate { get; set; }
  }

  /// <summary>
  /// Defition of an object used to capture a live stream into a file.
  /// </summary>
  public class LiveImageCaptureStreamConfig : ILiveImageCaptureStreamConfig
  {
    ///<inheritdoc/>
    public CalraNia.Sdk.StreamType StreamTypes { get; set; }

    /// <inheritdoc/>
    public ILiveImageCaptureVideoStreamConfig Video { get; set; }

    /// <inheritdoc/>
    public ILiveImageCaptureAudioStreamConfig Audio { get; set; }

    ///<inheritdoc/>
    public string Container { get; set; }

    ///<inheritdoc/>
    public string FileName { get; set; }

    ///<inheritdoc/>
    public string Path { get; set; }

    /// <summary>
    /// Both sub-configs are created here so Video and Audio are never null on a new instance, and
    /// callers can set fields directly without allocating them first.
    /// </summary>
    public LiveImageCaptureStreamConfig()
    {
      // A fresh instance leaves Codec null and every numeric field at zero, so a caller that only
      // sets Path and FileName passes zero width, height and frame rate.
      Video = new LiveImageCaptureVideoStreamConfig();
      Audio = new LiveImageCaptureAudioStreamConfig();
    }
  }
}
