namespace com.privaro.ag.controls
{
    using System.Windows.Media.Imaging;
    using System.Drawing;
    using System.IO;
    using System.Drawing.Imaging;

    /// <summary>
    /// Static class which provided general functions
    /// </summary>
    public class PRIVAROUtils
    {
        /// <summary>
        /// Convert any bitmap (Windows Forms) to an adapted bitmap (Windows Presentation) which we can be used in PRIVAROControls (for example PRIVAROPanel)
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns>The adapted bitmap</returns>
        public static BitmapImage ConvertBitmap(System.Drawing.Bitmap bitmap)
        {
            // PNG keeps the alpha channel and avoids lossy recompression during the round trip.
            using (MemoryStream memory = new MemoryStream())
            {
                bitmap.Save(memory, ImageFormat.Png);
                // Rewind after Save, otherwise the decoder would start reading at the end of the
                // stream.
                memory.Position = 0;
                BitmapImage bitmapimage = new BitmapImage();
                bitmapimage.BeginInit();
                bitmapimage.StreamSource = memory;
                // OnLoad makes EndInit decode the whole image into memory, so the image still
                // works after the using block disposes the stream.
                bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapimage.EndInit();

                return bitmapimage;
            }
        }
        
    }
}
