// Stand-in for the phone's System.Windows.Media.Imaging.BitmapImage (Windows Phone imaging).
// There is no renderer here: SetSource decodes the picture with Mono's System.Drawing while the
// stream is open and, like the phone's, throws for data that is not a picture.
using System.IO;

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        public void SetSource(Stream streamSource)
        {
            using (System.Drawing.Image.FromStream(streamSource))
            {
            }
        }
    }
}
