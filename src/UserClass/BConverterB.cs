using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace CustomControl.UserClass
{
    /// <summary>
    /// Turns the embedded System.Drawing pictures into images that WPF can show.
    /// </summary>
    public static class BConverterB
    {
        /// <summary>
        /// Gives the same pixels, transparency kept, as a frozen BitmapSource, so that one image can
        /// serve as a default value that every instance shares. A null bitmap throws, and the
        /// caller's catch takes over.
        /// </summary>
        public static BitmapSource BitmapToBitmapSource(System.Drawing.Bitmap bitmap)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                stream.Position = 0;

                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
