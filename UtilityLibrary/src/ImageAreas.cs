/*
 * A list of ImageArea objects; AddArea forwards to ImageDataList.AddImageData.
 */
namespace UtilityLibrary
{
    public  class ImageAreas:ImageDataList
    {
        public void AddArea(ImageArea a)
        {
            AddImageData(a);
        }

    }
}
