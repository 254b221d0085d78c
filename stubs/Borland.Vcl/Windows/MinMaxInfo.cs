// Stand-in for Borland.Vcl.Windows's TMinMaxInfo, the record WM_GETMINMAXINFO fills: a window's
// maximized size and place and its smallest and largest tracking (resizing) sizes. Here it is the
// message's Data (a class, so that the window's handlers fill the one the sender reads); a size
// left 0 sets no limit.
using Borland.Vcl.Types;

namespace Borland.Vcl.Windows
{
  public class TMinMaxInfo
  {
    public TPoint ptReserved;
    public TPoint ptMaxSize;
    public TPoint ptMaxPosition;
    public TPoint ptMinTrackSize;
    public TPoint ptMaxTrackSize;
  }
}
