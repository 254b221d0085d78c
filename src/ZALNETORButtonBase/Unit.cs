/*
 * Static helpers for drawing and configuring buttons. It defines bit flags for a button's drawing
 * state, and maps stored style identifiers to a style value plus an XP flag. It classifies XP tool
 * styles, cuts one glyph out of a strip bitmap resource and gives a bevel width for each style.
 * The face index helpers fill, copy and synchronize arrays of nine entries, and each needs arrays
 * of at least that length. The type initializer clears the glyph cache field held by the glyph
 * unit.
 */
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using System.Runtime.InteropServices;

namespace ZALNETOR.Vcl.ZALNETORButtonBase
{
  public class Unit
  {
    /// <summary>
    /// Each flag is its own power of two, so flags combine with bitwise OR and are tested with AND.
    /// The last two need ushort because they are above 255.
    /// </summary>
    public const byte BDF_ROUNDED = 1;
    public const byte BDF_FOCUSED = 2;
    public const byte BDF_SPEEDBUTTON = 4;
    public const byte BDF_EXTDOWNSTYLE = 8;
    public const byte BDF_MIDDLE = 16;
    public const byte BDF_DEFAULT = 32;
    public const byte BDF_MOUSEOVER = 64;
    public const byte BDF_SPLIT = 128;
    public const ushort BDF_SPLITPARTTWO = 256;
    public const ushort BDF_CTLXP = 512;
    /// <summary>
    /// Values that tell the two kinds of button timer apart.
    /// </summary>
    public const byte LMDBTNTIMERBORDER = 0;
    public const byte LMDBTNTIMERREPEATED = 1;
    public static readonly byte[] IDS_BUTTONFACEINDICESNEW = new byte[21]
    {
      (byte) 20,
      (byte) 66,
      (byte) 117,
      (byte) 116,
      (byte) 116,
      (byte) 111,
      (byte) 110,
      (byte) 70,
      (byte) 97,
      (byte) 99,
      (byte) 101,
      (byte) 73,
      (byte) 110,
      (byte) 100,
      (byte) 105,
      (byte) 99,
      (byte) 101,
      (byte) 115,
      (byte) 78,
      (byte) 101,
      (byte) 119
    };
    public static readonly byte[] IDS_BUTTONFACEINDICESNEW2 = new byte[22]
    {
      (byte) 21,
      (byte) 66,
      (byte) 117,
      (byte) 116,
      (byte) 116,
      (byte) 111,
      (byte) 110,
      (byte) 70,
      (byte) 97,
      (byte) 99,
      (byte) 101,
      (byte) 73,
      (byte) 110,
      (byte) 100,
      (byte) 105,
      (byte) 99,
      (byte) 101,
      (byte) 115,
      (byte) 78,
      (byte) 101,
      (byte) 119,
      (byte) 50
    };
    public static readonly byte[] IDS_BUTTONFACETRANSCOLNEW = new byte[24]
    {
      (byte) 21,
      (byte) 66,
      (byte) 117,
      (byte) 116,
      (byte) 116,
      (byte) 111,
      (byte) 110,
      (byte) 70,
      (byte) 97,
      (byte) 99,
      (byte) 101,
      (byte) 84,
      (byte) 114,
      (byte) 97,
      (byte) 110,
      (byte) 115,
      (byte) 67,
      (byte) 111,
      (byte) 108,
      (byte) 78,
      (byte) 101,
      (byte) 119,
      (byte) 77,
      (byte) 0
    };
    public static readonly byte[] IDS_UNCOLORMAIN = new byte[12]
    {
      (byte) 11,
      (byte) 85,
      (byte) 110,
      (byte) 67,
      (byte) 111,
      (byte) 108,
      (byte) 111,
      (byte) 114,
      (byte) 77,
      (byte) 97,
      (byte) 105,
      (byte) 110
    };
    public static readonly byte[] IDS_TRANSPARENT = new byte[12]
    {
      (byte) 11,
      (byte) 84,
      (byte) 114,
      (byte) 97,
      (byte) 110,
      (byte) 115,
      (byte) 112,
      (byte) 97,
      (byte) 114,
      (byte) 101,
      (byte) 110,
      (byte) 116
    };
    public static readonly byte[] IDS_BUTTONFACE = new byte[11]
    {
      (byte) 10,
      (byte) 66,
      (byte) 117,
      (byte) 116,
      (byte) 116,
      (byte) 111,
      (byte) 110,
      (byte) 70,
      (byte) 97,
      (byte) 99,
      (byte) 101
    };
    public static readonly byte[] IDS_BUTTONFACEINDICES = new byte[18]
    {
      (byte) 17,
      (byte) 66,
      (byte) 117,
      (byte) 116,
      (byte) 116,
      (byte) 111,
      (byte) 110,
      (byte) 70,
      (byte) 97,
      (byte) 99,
      (byte) 101,
      (byte) 73,
      (byte) 110,
      (byte) 100,
      (byte) 105,
      (byte) 99,
      (byte) 101,
      (byte) 115
    };
    public static readonly byte[] IDS_BUTTONFACETRANSCOL = new byte[19]
    {
      (byte) 18,
      (byte) 66,
      (byte) 117,
      (byte) 116,
      (byte) 116,
      (byte) 111,
      (byte) 110,
      (byte) 70,
      (byte) 97,
      (byte) 99,
      (byte) 101,
      (byte) 84,
      (byte) 114,
      (byte) 97,
      (byte) 110,
      (byte) 115,
      (byte) 67,
      (byte) 111,
      (byte) 108
    };
    /// <summary>
    /// Indexed by the normal style's ordinal; entry 0 is an empty string.
    /// </summary>
    public static readonly string[] TLMDNormalBtnStyleString = new string[3]
    {
      "",
      "nbsWin31",
      "nbsWin40"
    };

    static Unit()
    {
      ResetGlyphCache();
    }

    /// <summary>
    /// Reads one identifier. The three XP names map to a plain style and set aXP to true, so
    /// "ubsWinXPCombo" gives ubsCombo with aXP true. Any other name goes through GetEnumValue and
    /// leaves aXP unchanged, so the caller must set its starting value.
    /// </summary>
    public static void ZALNETORButtonReadExtStyle(TReader Reader, ref TLMDUserButtonStyle aExtStyle, ref bool aXP)
    {
      string aValue = Reader.ReadIdent();
      if ((string.CompareOrdinal(aValue, "ubsWinXP") == 0))
      {
        aExtStyle = TLMDUserButtonStyle.ubsWin40;
        aXP = true;
      }
      else if ((string.CompareOrdinal(aValue, "ubsWinXPCombo") == 0))
      {
        aExtStyle = TLMDUserButtonStyle.ubsCombo;
        aXP = true;
      }
      else if ((string.CompareOrdinal(aValue, "ubsWinXPTool") == 0))
      {
        aExtStyle = TLMDUserButtonStyle.ubsExplorer;
        aXP = true;
      }
      else
        aExtStyle = (TLMDUserButtonStyle) (byte) Borland.Vcl.TypInfo.Unit.GetEnumValue(typeof (TLMDUserButtonStyle), aValue);
    }

    public static bool ZALNETORIsXPToolButton([In] TLMDUserButtonStyle Value)
    {
      int num;
      // True for ordinals 2 to 4, 6 to 8 and 11 to 12. For example, 5 gives false, 12 gives true
      // and 13 gives false.
      if (((byte) Value >= (byte) 2 && (byte) Value < (byte) 5 || ((byte) Value >= (byte) 6 && (byte) Value < (byte) 9 || (byte) Value >= (byte) 11) && (byte) Value < (byte) 13))
        num = 1;
      else
        num = 0;
      return num != 0;
    }

    /// <summary>
    /// Loads the strip bitmap into aValue in place, and a null bitmap returns without doing
    /// anything. Glyphs are 13 by 14 pixel cells placed side by side.
    /// </summary>
    public static void ZALNETORGetGlyphKind(TBitmap aValue, TLMDGlyphKind Kind)
    {
      if (aValue == null)
        return;
      aValue.LoadFromResourceName("LMDBMPGLYPH", "ZALNETOR.Vcl.ZALNETORTools", System.Reflection.Assembly.GetExecutingAssembly(), (System.Globalization.CultureInfo) null);
      // For any kind other than gkEllipsis, copies the cell at x = (ordinal - 1) * 13 to the
      // origin; ordinal 3 copies x 26 to 39. Ellipsis skips the copy, so the first cell stays at
      // the origin. Setting the width to 13 then cuts the strip down to that one cell, and the
      // height is not changed.
      if ((Kind != TLMDGlyphKind.gkEllipsis))
        aValue.Canvas.CopyRect(Borland.Vcl.Types.Unit.Rect(0, 0, 13, 14), aValue.Canvas, Borland.Vcl.Types.Unit.Rect(((byte) Kind - 1) * 13, 0, (byte) Kind * 13, 14));
      ((TGraphic) aValue).Width = 13;
    }

    /// <summary>
    /// State is ignored. Listed styles get 2, ubsWin31 gets 3 and every other style gets 1.
    /// </summary>
    public static byte ZALNETORGetButtonBevel(TLMDUserButtonStyle Style, TLMDButtonState State)
    {
      switch (Style)
      {
        case TLMDUserButtonStyle.ubsWin40:
        case TLMDUserButtonStyle.ubsDelphi:
        case TLMDUserButtonStyle.ubsDelphiFlat:
        case TLMDUserButtonStyle.ubsNavigator:
        case TLMDUserButtonStyle.ubsIntegrated:
        case TLMDUserButtonStyle.ubsWin40Ext:
          return 2;
        case TLMDUserButtonStyle.ubsWin31:
          return 3;
        default:
          return 1;
      }
    }

    public static TLMDButtonFaceIndex LMDMMReturnFaceIndex(int ListIndex, int ImageIndex)
    {
      TLMDButtonFaceIndex tlmdButtonFaceIndex;
      // Both values are cast to ushort, so in an unchecked context out-of-range input wraps
      // around: 70000 becomes 4464 and -1 becomes 65535.
      tlmdButtonFaceIndex.ListIndex = (ushort) ListIndex;
      tlmdButtonFaceIndex.ImageIndex = (ushort) ImageIndex;
      return tlmdButtonFaceIndex;
    }

    /// <summary>
    /// TLMDButtonFaceIndex is a value type, so each assignment copies an entry. Entry 0 goes into 1
    /// and 8, and entry 4 goes into 3, 6 and 7. Entry 5 takes entry 2 when HotState is true;
    /// otherwise both 2 and 5 take entry 0.
    /// </summary>
    public static void LMDMMSynchronize(ref TLMDButtonFaceIndex[] aValue, [DefaultParameterValue(false)] bool HotState)
    {
      aValue[1] = aValue[0];
      if (HotState)
        aValue[5] = aValue[2];
      else
        aValue[5] = aValue[2] = aValue[0];
      aValue[8] = aValue[0];
      aValue[3] = aValue[6] = aValue[7] = aValue[4];
    }

    /// <summary>
    /// Zeroes both indices of the first nine entries. A shorter array throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static void LMDMMInitFace(ref TLMDButtonFaceIndex[] aValue)
    {
      for (int index = 0; index < 9; index++)
      {
        aValue[index].ListIndex = (ushort) 0;
        aValue[index].ImageIndex = (ushort) 0;
      }
    }

    public static void LMDMMCopyFace(ref TLMDButtonFaceIndex[] aTarget, TLMDButtonFaceIndex[] aSource)
    {
      // Reads from a copy of the source, so writes to aTarget cannot change values still to be
      // read, even when both are the same array. A null source throws here.
      aSource = (TLMDButtonFaceIndex[]) aSource.Clone();
      for (int index = 0; index < 9; index++)
      {
        aTarget[index].ListIndex = aSource[index].ListIndex;
        aTarget[index].ImageIndex = aSource[index].ImageIndex;
      }
    }

    /// <summary>
    /// Sets the shared cache field to null. The static constructor calls this, so the field is null
    /// once this class is initialized.
    /// </summary>
    public static void ResetGlyphCache()
    {
      ZALNETOR.Vcl.ZALNETORGlyph.Unit.ZALNETORGlyphCache = null;
    }
  }
}
