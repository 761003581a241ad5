namespace RalneZo
{
    // The base image sizes of the type library's eBaseImage, the same values as the video control's enum of that name.
    public enum eBaseImage
    {
        eImageClassic = 31457920,
        eImageNTSC = 31457984,
        eImagePal = 37749440,
    }
}
