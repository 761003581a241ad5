/*
 * Abstract contract for a video capture board: locating and initializing it from a named settings
 * section, live video into a window handle, frame capture with optional flash, picture
 * adjustments, input and serial setup, version data and saving settings. Every member but
 * SaveSettings returns a short status.
 */
namespace CaptureBoardLib
{
    using VideoCameraLib;

    public abstract class CaptureBoard
    {
        public abstract short Init(string section);

        public abstract short LocateBoard();

        public abstract short StartVideo(System.IntPtr handle, bool initialize);

        public abstract short StopVideo(bool cleanUp);

        public abstract short CaptureVideo(bool useFlash);

        public abstract short SetHue(short level);

        public abstract short SetSaturation(short level);

        public abstract short SetBrightness(short level);

        public abstract short SetContrast(short level);

        public abstract short SetGain(short level);

        public abstract short SetupInput();

        public abstract short SetupSerial();

        public abstract short GetVersionInfo();

        public abstract void SaveSettings(string section);
    }
}
