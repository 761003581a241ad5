/*
 * Keeps a list of image data that subclasses fill, answers whether a point falls on any entry, and
 * clears the list on disposal.
 */
using System;
using System.Collections.Generic;

namespace UtilityLibrary
{
    public abstract class ImageDataList : IDisposable
    {
        public IList<ImageData> Images { get; set; }

        public ImageDataList()
        {
            Images = new List<ImageData>();
        }

        protected void AddImageData(ImageData image)
        {
            // Nulls are dropped, so entries added through this method are never null when HitTest
            // calls them.
            if (image != null)
            {
                Images.Add(image);
            }
        }

        public bool HitTest(short x, short y)
        {
            foreach (ImageData image in Images)
            {
                if (image.HitTest(x, y))
                {
                    return true;
                }
            }

            return false;
        }

        public void Dispose()
        {
            if (Images != null)
            {
                Images.Clear();
                // Afterwards Images is null, so HitTest would throw, while a second Dispose does
                // nothing.
                Images = null;
            }
        }
    }
}
