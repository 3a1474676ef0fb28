// Stand-in for the phone's System.Windows.Media.Imaging.BitmapImage (Windows Phone imaging).
// The library only creates one and hands it back; there is no renderer here.
namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
    }
}
