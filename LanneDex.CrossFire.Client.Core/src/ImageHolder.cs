 using System;
using System.Linq;
using System.Drawing;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// A holder which is loads the image lazily
	/// </summary>
	public class ImageHolder
	{
		private Func<Image> _imageLoader;
		private Image _image;

		/// <summary>
		/// Initializes a new ImageHolder
		/// </summary>
		public ImageHolder(Func<Image> imageLoader)
		{
			if (imageLoader == null)
			{
				throw new ArgumentNullException("imageLoader");
			}

			_imageLoader = imageLoader;
		}

		/// <summary>
		/// Loads the image if it is not already initialized
		/// </summary>
		public Image Image
		{
			get
			{
				if (_image == null)
				{
					// Double-checked lock so concurrent first reads run the loader only once;
					// later reads skip the lock. If the loader returns null, every read calls it
					// again.
					lock (this)
					{
						if (_image == null)
						{
							_image = _imageLoader();
						}
					}
				}

				return _image;
			}
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="LanneDex.CrossFire.Client.Core.ImageHolder"/> to <see cref="System.Drawing.Image"/>.
		/// </summary>
		/// <param name="imageHolder">The image holder.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator Image(ImageHolder imageHolder)
		{
			// Throws NullReferenceException when converting a null holder.
			return imageHolder.Image;
		}
	}
}
