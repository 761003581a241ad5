namespace CalraNia.Sdk
{
    // A virtual preset the caller makes itself, to hand to the video control; the coclass's
    // class ID is in none of the files, so it holds its values as a managed object.
    public class VirtualPresetItemClass : VirtualPresetItem
    {
        public int Id { get; set; }
        public float XOrigin { get; set; }
        public float YOrigin { get; set; }
        public float zoom { get; set; }
        public string DisplayName { get; set; }
        public int DeWarpTypeSelected { get; set; }
    }
}
