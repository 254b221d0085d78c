// Stand-in for Borland.Vcl.Windows: the window menu functions. There is no window manager here:
// each call is recorded in the window's menu commands and reports success.
using System.Collections.Generic;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    /// <summary>The menu commands deleted so far, by menu handle.</summary>
    public static readonly Dictionary<uint, List<uint>> DeletedMenuItems = new Dictionary<uint, List<uint>>();

    /// <summary>Deletes a menu item; recorded, and reports success.</summary>
    public static bool DeleteMenu(uint hMenu, uint uPosition, uint uFlags)
    {
      lock (DeletedMenuItems)
      {
        List<uint> list;
        if (!DeletedMenuItems.TryGetValue(hMenu, out list))
          DeletedMenuItems[hMenu] = list = new List<uint>();
        list.Add(uPosition);
      }
      return RemoveMenuItem(hMenu, uPosition, uFlags);
    }
  }
}
