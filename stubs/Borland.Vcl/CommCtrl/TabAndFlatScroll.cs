// Stand-in for Borland.Vcl.CommCtrl, the VCL unit of that name: the tab-control hit test record
// and message, and the flat scroll bar start-up, as the library's scroll box calls them.
namespace Borland.Vcl.CommCtrl
{
  /// <summary>The TCHITTESTINFO record of a tab-control hit test: the point and the hit flags.</summary>
  public class tagTCHITTESTINFO
  {
    public Borland.Vcl.Types.TPoint pt;
    public uint flags;
  }

  public partial class Unit
  {
    /// <summary>TCM_FIRST + 13: asks a tab control which tab lies under a point.</summary>
    public const int TCM_HITTEST = 0x1300 + 13;

    /// <summary>Flat scroll bars for the window: there is no such look here, so nothing changes; reports success.</summary>
    public static bool InitializeFlatSB([Borland.Vcl.Windows.HWND] uint hWnd)
    {
      return true;
    }
  }
}
