// Stand-in for Borland.Vcl.Windows: the menu functions of the Windows API (GetSystemMenu,
// CreateMenu, AppendMenu, InsertMenu, CheckMenuItem, EnableMenuItem, GetMenuState, DrawMenuBar)
// and the MF_* and SC_* constants. A menu handle stands for a list of items kept here (flags,
// command, text, submenu); each window gets its own copy of the standard system menu (Restore,
// Move, Size, Minimize, Maximize, Close) when it asks for it. No menu is shown on a screen.
using System.Collections.Generic;
using Borland.Delphi.System;
using Borland.Vcl.Controls;

namespace Borland.Vcl.Windows
{
  public partial class Unit
  {
    // Menu item flags.
    public const int MF_INSERT = 0x0, MF_CHANGE = 0x80, MF_APPEND = 0x100, MF_DELETE = 0x200, MF_REMOVE = 0x1000,
      MF_BYCOMMAND = 0x0, MF_BYPOSITION = 0x400, MF_SEPARATOR = 0x800, MF_ENABLED = 0x0, MF_GRAYED = 0x1,
      MF_DISABLED = 0x2, MF_UNCHECKED = 0x0, MF_CHECKED = 0x8, MF_USECHECKBITMAPS = 0x200, MF_STRING = 0x0,
      MF_BITMAP = 0x4, MF_OWNERDRAW = 0x100, MF_POPUP = 0x10, MF_MENUBARBREAK = 0x20, MF_MENUBREAK = 0x40,
      MF_UNHILITE = 0x0, MF_HILITE = 0x80, MF_DEFAULT = 0x1000, MF_SYSMENU = 0x2000, MF_HELP = 0x4000,
      MF_RIGHTJUSTIFY = 0x4000, MF_MOUSESELECT = 0x8000;

    // System menu commands (WM_SYSCOMMAND).
    public const int SC_SIZE = 0xF000, SC_MOVE = 0xF010, SC_MINIMIZE = 0xF020, SC_MAXIMIZE = 0xF030,
      SC_NEXTWINDOW = 0xF040, SC_PREVWINDOW = 0xF050, SC_CLOSE = 0xF060, SC_VSCROLL = 0xF070,
      SC_HSCROLL = 0xF080, SC_MOUSEMENU = 0xF090, SC_KEYMENU = 0xF100, SC_ARRANGE = 0xF110, SC_RESTORE = 0xF120,
      SC_TASKLIST = 0xF130, SC_SCREENSAVE = 0xF140, SC_HOTKEY = 0xF150, SC_DEFAULT = 0xF160,
      SC_MONITORPOWER = 0xF170, SC_CONTEXTHELP = 0xF180, SC_ICON = SC_MINIMIZE, SC_ZOOM = SC_MAXIMIZE;

    // The flags an item keeps (the others say how to find or insert it).
    const uint ItemStateFlags = MF_GRAYED | MF_DISABLED | MF_CHECKED | MF_BITMAP | MF_OWNERDRAW | MF_POPUP
      | MF_MENUBARBREAK | MF_MENUBREAK | MF_HILITE | MF_DEFAULT | MF_SEPARATOR | MF_RIGHTJUSTIFY;

    sealed class MenuItem
    {
      public uint Flags;
      public uint Command;
      public uint SubMenu;
      public string Text;
    }

    sealed class MenuObject
    {
      public readonly List<MenuItem> Items = new List<MenuItem>();
    }

    static readonly Dictionary<uint, MenuObject> FMenus = new Dictionary<uint, MenuObject>();
    static readonly Dictionary<int, uint> FSystemMenus = new Dictionary<int, uint>();
    static uint FNextMenu = 0x00A00000;

    /// <summary>The number of DrawMenuBar calls per window (the menu bar is redrawn on a screen that is not here).</summary>
    internal static readonly Dictionary<int, int> MenuBarRedraws = new Dictionary<int, int>();

    static MenuObject MenuOf(uint hMenu)
    {
      lock (FMenus)
      {
        MenuObject m;
        return FMenus.TryGetValue(hMenu, out m) ? m : null;
      }
    }

    /// <summary>An empty menu.</summary>
    public static uint CreateMenu()
    {
      lock (FMenus)
      {
        uint h = FNextMenu += 4;
        FMenus[h] = new MenuObject();
        return h;
      }
    }

    static uint StandardSystemMenu()
    {
      uint h = CreateMenu();
      AppendMenu(h, MF_STRING | MF_GRAYED, SC_RESTORE, "&Restore");
      AppendMenu(h, MF_STRING, SC_MOVE, "&Move");
      AppendMenu(h, MF_STRING, SC_SIZE, "&Size");
      AppendMenu(h, MF_STRING, SC_MINIMIZE, "Mi&nimize");
      AppendMenu(h, MF_STRING, SC_MAXIMIZE, "Ma&ximize");
      AppendMenu(h, MF_SEPARATOR, 0, null);
      AppendMenu(h, MF_STRING | MF_DEFAULT, SC_CLOSE, "&Close\tAlt+F4");
      return h;
    }

    /// <summary>
    ///  The window's own copy of the system menu (made on first use); with bRevert, the copy is
    ///  dropped, so the standard menu comes back, and 0 is returned. 0 for an unknown window.
    /// </summary>
    public static uint GetSystemMenu(int hWnd, bool bRevert)
    {
      if (FindControl(hWnd) == null) return 0;
      lock (FSystemMenus)
      {
        uint h;
        bool has = FSystemMenus.TryGetValue(hWnd, out h);
        if (bRevert)
        {
          if (has)
          {
            FSystemMenus.Remove(hWnd);
            lock (FMenus) FMenus.Remove(h);
          }
          return 0;
        }
        if (!has) FSystemMenus[hWnd] = h = StandardSystemMenu();
        return h;
      }
    }

    public static uint GetSystemMenu(uint hWnd, bool bRevert)
    {
      return GetSystemMenu((int)hWnd, bRevert);
    }

    /// <summary>
    ///  The menu and index of an item: by position in this menu (MF_BYPOSITION), or by command in
    ///  this menu and its submenus. False when there is no such item.
    /// </summary>
    static bool FindItem(uint hMenu, uint uItem, uint uFlags, out MenuObject Menu, out int Index)
    {
      Menu = MenuOf(hMenu);
      Index = -1;
      if (Menu == null) return false;
      if ((uFlags & MF_BYPOSITION) != 0)
      {
        Index = (int)uItem;
        return uItem < (uint)Menu.Items.Count;
      }
      return FindCommand(Menu, uItem, out Menu, out Index, 0);
    }

    static bool FindCommand(MenuObject Where, uint Command, out MenuObject Menu, out int Index, int Depth)
    {
      Menu = Where;
      for (Index = 0; Index < Where.Items.Count; Index++)
      {
        MenuItem item = Where.Items[Index];
        if ((item.Flags & MF_POPUP) == 0 && (item.Flags & MF_SEPARATOR) == 0 && item.Command == Command) return true;
      }
      if (Depth < 16)
        foreach (MenuItem item in Where.Items)
        {
          MenuObject sub = (item.Flags & MF_POPUP) != 0 ? MenuOf(item.SubMenu) : null;
          if (sub != null && FindCommand(sub, Command, out Menu, out Index, Depth + 1)) return true;
        }
      Menu = null;
      Index = -1;
      return false;
    }

    /// <summary>
    ///  Inserts an item before the item at uPosition (MF_BYPOSITION; a position past the end
    ///  appends) or before the item of command uPosition: a string, a separator (MF_SEPARATOR) or
    ///  a submenu (MF_POPUP, uIDNewItem being its handle).
    /// </summary>
    public static BOOL InsertMenu(uint hMenu, uint uPosition, uint uFlags, uint uIDNewItem, string lpNewItem)
    {
      MenuObject menu = MenuOf(hMenu);
      if (menu == null) return false;
      int index;
      if ((uFlags & MF_BYPOSITION) != 0)
        index = uPosition >= (uint)menu.Items.Count ? menu.Items.Count : (int)uPosition;
      else
      {
        MenuObject owner;
        if (!FindCommand(menu, uPosition, out owner, out index, 0)) return false;
        menu = owner;
      }
      var item = new MenuItem
      {
        Flags = uFlags & ItemStateFlags,
        Command = (uFlags & MF_POPUP) != 0 ? 0xFFFFFFFF : uIDNewItem,
        SubMenu = (uFlags & MF_POPUP) != 0 ? uIDNewItem : 0,
        Text = (uFlags & MF_SEPARATOR) != 0 ? null : lpNewItem ?? ""
      };
      lock (FMenus) menu.Items.Insert(index, item);
      return true;
    }

    /// <summary>Adds an item at the end of the menu (see InsertMenu).</summary>
    public static BOOL AppendMenu(uint hMenu, uint uFlags, uint uIDNewItem, string lpNewItem)
    {
      return InsertMenu(hMenu, 0xFFFFFFFF, (uFlags & ~(uint)MF_BYPOSITION) | MF_BYPOSITION, uIDNewItem, lpNewItem);
    }

    /// <summary>Checks (MF_CHECKED) or unchecks an item; returns its previous check state, 0xFFFFFFFF when there is no such item.</summary>
    public static uint CheckMenuItem(uint hMenu, uint uIDCheckItem, uint uCheck)
    {
      MenuObject menu;
      int index;
      if (!FindItem(hMenu, uIDCheckItem, uCheck, out menu, out index)) return 0xFFFFFFFF;
      MenuItem item = menu.Items[index];
      uint old = item.Flags & MF_CHECKED;
      item.Flags = (item.Flags & ~(uint)MF_CHECKED) | (uCheck & MF_CHECKED);
      return old;
    }

    /// <summary>Enables (MF_ENABLED), greys (MF_GRAYED) or disables (MF_DISABLED) an item; returns its previous state, 0xFFFFFFFF when there is no such item.</summary>
    public static uint EnableMenuItem(uint hMenu, uint uIDEnableItem, uint uEnable)
    {
      MenuObject menu;
      int index;
      if (!FindItem(hMenu, uIDEnableItem, uEnable, out menu, out index)) return 0xFFFFFFFF;
      MenuItem item = menu.Items[index];
      uint old = item.Flags & (MF_GRAYED | MF_DISABLED);
      item.Flags = (item.Flags & ~(uint)(MF_GRAYED | MF_DISABLED)) | (uEnable & (MF_GRAYED | MF_DISABLED));
      return old;
    }

    /// <summary>
    ///  The flags of an item (MF_CHECKED, MF_GRAYED, MF_DISABLED, MF_SEPARATOR, MF_POPUP, ...; for
    ///  a submenu its number of items in the high byte); 0xFFFFFFFF when there is no such item.
    /// </summary>
    public static uint GetMenuState(uint hMenu, uint uId, uint uFlags)
    {
      MenuObject menu;
      int index;
      if (!FindItem(hMenu, uId, uFlags, out menu, out index)) return 0xFFFFFFFF;
      MenuItem item = menu.Items[index];
      if ((item.Flags & MF_POPUP) != 0)
      {
        MenuObject sub = MenuOf(item.SubMenu);
        return (item.Flags & 0xFF) | (uint)((sub == null ? 0 : sub.Items.Count) << 8);
      }
      return item.Flags;
    }

    /// <summary>Removes an item (by position or command) from the menu model; for DeleteMenu.</summary>
    internal static bool RemoveMenuItem(uint hMenu, uint uPosition, uint uFlags)
    {
      MenuObject menu;
      int index;
      if (!FindItem(hMenu, uPosition, uFlags, out menu, out index)) return false;
      lock (FMenus) menu.Items.RemoveAt(index);
      return true;
    }

    /// <summary>Redraws the window's menu bar: counted in MenuBarRedraws; false for an unknown window.</summary>
    public static BOOL DrawMenuBar(int hWnd)
    {
      if (FindControl(hWnd) == null) return false;
      lock (MenuBarRedraws)
      {
        int n;
        MenuBarRedraws.TryGetValue(hWnd, out n);
        MenuBarRedraws[hWnd] = n + 1;
      }
      return true;
    }

    public static BOOL DrawMenuBar(uint hWnd)
    {
      return DrawMenuBar((int)hWnd);
    }
  }
}
