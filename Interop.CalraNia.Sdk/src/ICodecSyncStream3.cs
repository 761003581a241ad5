/*
 * Describes a codec stream. Boolean switches choose whether video, audio and data are enabled, and
 * Play, PlayWithAck, PlayExVideo and PlayExAudio start a stream and return a description through
 * Dsc. The StartAcq, Get*Format and Get*StreamInfo methods each take a per-kind stream index. The
 * Stop and Close families end one session or all of them. Strings cross COM as BSTRs, and DateTime
 * parameters are marshaled as OLE DATE values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Codec stream interface, with the members CodecSyncStreamClass implements;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICodecSyncStream3 : ICodecSyncStream2
    {
        /// <summary>
        /// Read-only; the getter's BSTR is marshaled back to a .NET string.
        /// </summary>
        string Name
        {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Each setter marks its value [In], so the value is only passed to the stream object and
        /// never copied back.
        /// </summary>
        bool ListenOnly
        {
            get;
            [param: InAttribute()]
            set;
        }
        bool VideoEnabled
        {
            get;
            [param: InAttribute()]
            set;
        }
        bool AudioEnabled
        {
            get;
            [param: InAttribute()]
            set;
        }
        bool DataEnabled
        {
            get;
            [param: InAttribute()]
            set;
        }
        bool UsePacketTimestamp
        {
            get;
            [param: InAttribute()]
            set;
        }
        /// <summary>
        /// Stop and Close take a reset flag, while StopAll and CloseAll take none; unlike
        /// StopSession, none of them returns a result to check.
        /// </summary>
        void Stop([In] bool bReset);
        void StopAll();
        bool StopSession([In] int sessionId);
        void Close([In] bool bReset);
        void CloseAll();
        /// <summary>
        /// The token comes back as a VARIANT marshaled to object; SetSessionToken takes it by ref,
        /// and index defaults to 0 when a C# caller omits it.
        /// </summary>
        void GetSessionToken([Out] out object SessionToken);
        void SetSessionToken([In] ref object SessionToken, [In] int index = 0);
        /// <summary>
        /// The four names and formats go in as BSTRs and the description comes back through Dsc;
        /// unlike PlayWithAck, this method also returns an int and takes no AckType.
        /// </summary>
        int Play([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.BStr)] string VideoFormat, [In] [MarshalAs(UnmanagedType.BStr)] string AudioFormat, [In] [MarshalAs(UnmanagedType.BStr)] string DataFormat, [Out] [MarshalAs(UnmanagedType.BStr)] out string Dsc);
        void StopWithParam([In] [MarshalAs(UnmanagedType.BStr)] string ServerName, [In] [MarshalAs(UnmanagedType.BStr)] string ConfigData);
        void PlayWithAck([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.BStr)] string VideoFormat, [In] [MarshalAs(UnmanagedType.BStr)] string AudioFormat, [In] [MarshalAs(UnmanagedType.BStr)] string DataFormat, [Out] [MarshalAs(UnmanagedType.BStr)] out string Dsc, [In] AckType type);
        void StartAcqVideo([In] int indexVstrm);
        void StartAcqAudio([In] int indexAstrm);
        void StartAcqData([In] int indexDstrm);
        /// <summary>
        /// Fills eight out values for the video stream chosen by indexVstrm, and that index comes
        /// last, after all the out parameters.
        /// </summary>
        void GetVideoFormat([Out] [MarshalAs(UnmanagedType.BStr)] out string enc, [Out] out int pix_w, [Out] out int pix_h, [Out] out float fr, [Out] out int prof, [Out] out int level, [Out] out float ar, [Out] out int intp, [In] int indexVstrm);
        void GetAudioFormat([Out] [MarshalAs(UnmanagedType.BStr)] out string enc, [Out] out int sample_hz, [Out] out int sample_length, [Out] out int channels, [Out] out int prof, [Out] out int level, [In] int indexAstrm);
        void GetDataFormat([Out] [MarshalAs(UnmanagedType.BStr)] out string type, [In] int indexDstrm);
        /// <summary>
        /// Returns six counters in one call; none of them takes a stream index.
        /// </summary>
        void GetCount([Out] out int vSrc, [Out] out int aSrc, [Out] out int dSrc, [Out] out int dsStreamedBytes, [Out] out int udpStreamedBytes, [Out] out int streamingRate);
        /// <summary>
        /// The SAFEARRAY comes back as a System.Array whose element type the signature does not
        /// fix, so callers must cast the elements themselves.
        /// </summary>
        System.Array RequestCameraList(int MaxCount);
        bool Pause();
        bool Continue();
        bool SeekToBegin();
        void GetTimestamp([Out] out uint ptsSec, [Out] out uint ptsMsec, [Out] out uint dtsSec, [Out] out uint dtsMsec);
        void RemoveClient([In] [MarshalAs(UnmanagedType.BStr)] string ServerName);
        bool SetTimezone([In] int Timezone);
        /// <summary>
        /// PlayTime is marshaled as an OLE DATE, which carries no DateTimeKind, and the method
        /// reports success as a bool.
        /// </summary>
        bool SetPlayOption([In] System.DateTime PlayTime, [In] int PlaySpeed);
        /// <summary>
        /// Besides the bool result, it hands back returnCode through an out parameter.
        /// </summary>
        bool StopSessionWithMessage([In] [MarshalAs(UnmanagedType.BStr)] string Reason, [In] int sessionId, [Out] out int returnCode);
        void Shutdown();
        void GetAudioStreamInfo([Out] [MarshalAs(UnmanagedType.BStr)] out string dataMessage, [In] int index, [In] bool bCompact);
        void GetVideoStreamInfo([Out] [MarshalAs(UnmanagedType.BStr)] out string dataMessage, [In] int index, [In] bool bCompact);
        void GetDataStreamInfo([Out] [MarshalAs(UnmanagedType.BStr)] out string dataMessage, [In] int index, [In] bool bCompact);
        /// <summary>
        /// PlayExAudio returns a bool, while PlayExVideo below returns an int and also takes a Name
        /// and a Sensor; both report Dsc through out.
        /// </summary>
        bool PlayExAudio([In] int Slot, [In] uint StreamType, [In] uint StreamCondition, [In] [MarshalAs(UnmanagedType.BStr)] string Format, [Out] [MarshalAs(UnmanagedType.BStr)] out string Dsc, [In] int Timeout, [In] System.DateTime PlayTime, [In] int PlaySpeed, [In] int TargetThumbID);
        int PlayExVideo([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] int Sensor, [In] uint StreamType, [In] uint StreamCondition, [In] [MarshalAs(UnmanagedType.BStr)] string Format, [Out] [MarshalAs(UnmanagedType.BStr)] out string Dsc, [In] int Timeout, [In] System.DateTime PlayTime, [In] int PlaySpeed, [In] int TargetThumbID);
    }
}
