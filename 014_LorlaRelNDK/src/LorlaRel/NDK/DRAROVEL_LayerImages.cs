// The GIF, JPEG and PNG layers that the WMS layer opens on a server's answer: the image of the layer's Stream
// (or of its file) decoded with System.Drawing and held as the layer's bitmap (as Build makes it), one pixel a
// map unit until the caller sets the extent.
using System.Drawing;

namespace LorlaRel.NDK
{
  public class DRAROVEL_LayerPNG : DRAROVEL_LayerPixel
  {
    protected internal override void setUp() { readImage(); }
  }

  public class DRAROVEL_LayerJPG : DRAROVEL_LayerPixel
  {
    protected internal override void setUp() { readImage(); }
  }

  public class DRAROVEL_LayerGIF : DRAROVEL_LayerPixel
  {
    protected internal override void setUp() { readImage(); }
  }

  public partial class DRAROVEL_LayerPixel
  {
    /// <summary>Reads the image of Stream (or of the file at Path) into the layer's bitmap.</summary>
    protected internal void readImage()
    {
      using (Image img = Stream != null ? Image.FromStream(Stream) : Image.FromFile(Path))
      {
        Build("", __Global.GisExtent(0, 0, img.Width, img.Height), (uint)img.Width, (uint)img.Height, false, 0);
        using (Graphics g = Graphics.FromImage(impBmp)) g.DrawImage(img, 0, 0, img.Width, img.Height);
      }
      Stream = null;   // read whole: the layer holds its bitmap, the caller keeps (and frees) the stream
    }
  }
}
