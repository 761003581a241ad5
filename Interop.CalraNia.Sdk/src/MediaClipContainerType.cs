namespace CalraNia.Sdk
{
    // The container type of a media clip; the files name none of its values.
    public enum MediaClipContainerType
    {
    }
}
