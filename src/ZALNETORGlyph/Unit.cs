/*
 * Holds the shared glyph cache field; its initialization hook is empty.
 */
using Borland.Vcl;

namespace ZALNETOR.Vcl.ZALNETORGlyph
{
  public class Unit
  {
    public static TLMDGlyphCache ZALNETORGlyphCache;

    static Unit()
    {
      InitGlyphUnit();
    }

    public static void InitGlyphUnit()
    {
    }
  }
}
