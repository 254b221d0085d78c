// Stand-in for Borland.Vcl.Design.VCLEditors, part of the IDE's designer API (the IDE is a host
// program that is not rebuilt): property editors that draw their own name and value in the
// object inspector, and the inspector's plain drawing of a property's name.
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace Borland.Vcl.Design.VCLEditors
{
  public partial class Unit
  {
    static Unit() { }

    /// <summary>Draws the property's name in the cell, as the inspector does.</summary>
    public static void DefaultPropertyDrawName(TPropertyEditor Prop, TCanvas Canvas, TRect Rect)
    {
      Canvas.TextOut(Rect.Left + 2, Rect.Top + 1, Prop.GetName());
    }
  }

  /// <summary>A property editor that draws its name and value in the inspector's cells.</summary>
  public interface ICustomPropertyDrawing
  {
    void PropDrawName(TCanvas ACanvas, TRect ARect, bool ASelected);
    void PropDrawValue(TCanvas ACanvas, TRect ARect, bool ASelected);
  }
}
