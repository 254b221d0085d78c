using System;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORUtils
{
  /// <summary>
  /// The helpers of the dialog components: the opening effects of a dialog form (it grows from
  /// its centre, or from its top left corner, to its final bounds) and the cleaning of text lists.
  /// </summary>
  public partial class Unit
  {
    private const int EXPLODE_STEPS = 8;

    /// <summary>
    /// Grows aForm in EXPLODE_STEPS steps from a point at the centre of its bounds to the bounds
    /// it has; the form ends at its own place and size.
    /// </summary>
    public static void ZALNETORExplodeForm(TCustomForm aForm)
    {
      ExplodeFrom(aForm, true);
    }

    /// <summary>
    /// The extended effect: the form grows from its top left corner to its bounds.
    /// </summary>
    public static void ZALNETORExplodeForm2(TCustomForm aForm)
    {
      ExplodeFrom(aForm, false);
    }

    private static void ExplodeFrom(TCustomForm aForm, bool fromCentre)
    {
      int l = aForm.Left, t = aForm.Top, w = aForm.Width, h = aForm.Height;
      for (int i = 1; i < EXPLODE_STEPS; i++)
      {
        int sw = w * i / EXPLODE_STEPS, sh = h * i / EXPLODE_STEPS;
        if (fromCentre)
          aForm.SetBounds(l + (w - sw) / 2, t + (h - sh) / 2, sw, sh);
        else
          aForm.SetBounds(l, t, sw, sh);
        aForm.Repaint();
      }
      aForm.SetBounds(l, t, w, h);
    }

    /// <summary>
    /// Deletes the lines of aList that are empty or hold only blanks.
    /// </summary>
    public static void RemoveEmptyLines(TStrings aList)
    {
      for (int i = aList.Count - 1; i >= 0; i--)
        if (aList[i].Trim() == "")
          aList.Delete(i);
    }
  }
}
