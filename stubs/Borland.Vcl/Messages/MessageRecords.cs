// Stand-in for the message records of Borland.Vcl.Windows that the message crackers hand out: the
// owner-draw records of WM_DRAWITEM / WM_MEASUREITEM and their CN_ reflections (TWMDrawItem,
// TWMMeasureItem) and the rectangles of WM_NCCALCSIZE (TWMNCCalcSize).
// They are kept beside the message crackers that hand them out.
using Borland.Vcl.Types;

namespace Borland.Vcl.Windows
{
  /// <summary>What an owner-drawn item is to be drawn on and how (WM_DRAWITEM).</summary>
  public struct tagDRAWITEMSTRUCT
  {
    public uint CtlType, CtlID, itemID, itemAction, itemState;
    [HWND] public uint hwndItem;
    public uint hDC;
    public TRect rcItem;
    public int itemData;
  }

  /// <summary>The size of an owner-drawn item, filled in by its owner (WM_MEASUREITEM).</summary>
  public struct tagMEASUREITEMSTRUCT
  {
    public uint CtlType, CtlID, itemID, itemWidth, itemHeight;
    public int itemData;
  }

  /// <summary>The rectangles of WM_NCCALCSIZE: the new window rectangle (becomes the client area), the old window and the old client rectangle.</summary>
  public struct tagNCCALCSIZE_PARAMS
  {
    public TRect rgrc0, rgrc1, rgrc2;
    public Borland.Vcl.Messages.TWindowPos lppos;
  }
}
