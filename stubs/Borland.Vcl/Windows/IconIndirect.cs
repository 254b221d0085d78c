// Stand-in for Borland.Vcl.Windows: CreateIconIndirect and its record _ICONINFO. The icon is made
// of a copy of the colour bitmap's pixels, where the mask bitmap's white pixels become
// transparent; DestroyIcon frees it.
using System.Runtime.InteropServices;
using Borland.Vcl.Graphics;
using SD = System.Drawing;

namespace Borland.Vcl.Windows
{
  /// <summary>The record CreateIconIndirect takes: the colour bitmap and the mask bitmap (HBITMAP handles).</summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct _ICONINFO
  {
    public bool fIcon;
    public uint xHotspot;
    public uint yHotspot;
    public uint hbmMask;
    public uint hbmColor;
  }

  public partial class Unit
  {
    /// <summary>An icon of the colour bitmap with the mask; 0 when hbmColor is no bitmap.</summary>
    public static uint CreateIconIndirect(ref _ICONINFO piconinfo)
    {
      TBitmap color = GdiObjects.Find(piconinfo.hbmColor) as TBitmap;
      if (color == null || color.Image == null) return 0;
      TBitmap mask = piconinfo.hbmMask == 0 ? null : GdiObjects.Find(piconinfo.hbmMask) as TBitmap;
      var icon = new SD.Bitmap(color.Image.Width, color.Image.Height, SD.Imaging.PixelFormat.Format32bppArgb);
      for (int y = 0; y < icon.Height; y++)
        for (int x = 0; x < icon.Width; x++)
        {
          SD.Color c = color.Image.GetPixel(x, y);
          bool clear = mask != null && mask.Image != null && x < mask.Image.Width && y < mask.Image.Height
            && (mask.Image.GetPixel(x, y).ToArgb() & 0xFFFFFF) == 0xFFFFFF;
          icon.SetPixel(x, y, clear ? SD.Color.Transparent : SD.Color.FromArgb(255, c));
        }
      return GdiObjects.Add(icon);
    }
  }
}
