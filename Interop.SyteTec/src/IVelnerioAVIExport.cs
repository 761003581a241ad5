using System.Runtime.InteropServices;

namespace SyteTec
{
    // Default interface of the AVI export object, with the members its callers use; the type
    // library's interface ID and DispIds are in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVelnerioAVIExport
    {
        int CallbackRate { get; set; }

        void SetOverlayPos(int Pos);

        void ExportFile([MarshalAs(UnmanagedType.BStr)] string SourceFile, [MarshalAs(UnmanagedType.BStr)] string DestinationFile);

        void Cancel();
    }
}
