using System.Drawing;

namespace WELTETIX.Misc.Drawing
{
	public static class ImageHelper
	{
		/// <summary>
		/// Loads the image embedded in the program under the given resource name.
		/// </summary>
		public static Bitmap LoadBitmap(string resourceName)
		{
			// GDI+ reads the stream for as long as the bitmap lives, so it stays open.
			return new Bitmap(typeof(ImageHelper).Assembly.GetManifestResourceStream(resourceName));
		}
	}
}
