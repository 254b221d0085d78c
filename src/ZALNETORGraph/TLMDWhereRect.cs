using System.Runtime.InteropServices;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORGraph
{
    /// <summary>
    /// Where a caption and its glyph were drawn (or would be drawn, when only measured): the text
    /// rectangle, the glyph rectangle and the rectangle that holds both.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    public struct TLMDWhereRect
    {
        public TRect TextRect;
        public TRect GlyphRect;
        public TRect CompleteRect;
    }
}
