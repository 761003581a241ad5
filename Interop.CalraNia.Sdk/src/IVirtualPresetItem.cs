using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // A virtual (digital zoom) preset of a pane, with the members the controls library copies;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVirtualPresetItem
    {
        int Id { get; set; }
        float XOrigin { get; set; }
        float YOrigin { get; set; }
        float zoom { get; set; }
        string DisplayName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        int DeWarpTypeSelected { get; set; }
    }
}
