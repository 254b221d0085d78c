// Stand-in for Borland.Vcl.Menus: menu items (TMenuItem, a tree of components), menus (TMenu,
// TMainMenu, TPopupMenu) and the unit's routines ShortCutToText and DrawMenuItem. No menu is shown
// on screen: Popup records the point, fires OnPopup and paints the menu into Picture, and nobody picks an item; a program (or a
// test) picks one by calling its Click, which fires OnClick. Command ids let a WM_COMMAND or
// WM_SYSCOMMAND be mapped back to its item with FindItem.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.ImgList;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;

namespace Borland.Vcl.Menus
{
  public partial class Unit
  {
    static Unit() { }

    // Shortcut modifier bits, above the virtual key code in the low byte.
    internal const int scShift = 0x2000;
    internal const int scCtrl = 0x4000;
    internal const int scAlt = 0x8000;

    /// <summary>
    ///  The text of a shortcut: the modifiers ("Shift+", "Ctrl+", "Alt+") then the key's name,
    ///  e.g. 16467 (Ctrl+S) gives "Ctrl+S". No shortcut (0) or an unnamed key gives "".
    /// </summary>
    public static string ShortCutToText(ushort ShortCut)
    {
      string key = KeyName(ShortCut & 0xFF);
      if (key.Length == 0)
        return "";
      var sb = new StringBuilder();
      if ((ShortCut & scShift) != 0) sb.Append("Shift+");
      if ((ShortCut & scCtrl) != 0) sb.Append("Ctrl+");
      if ((ShortCut & scAlt) != 0) sb.Append("Alt+");
      return sb.Append(key).ToString();
    }

    /// <summary>The name of a virtual key code, "" when it has none.</summary>
    static string KeyName(int Key)
    {
      if ((Key >= '0' && Key <= '9') || (Key >= 'A' && Key <= 'Z'))
        return ((char)Key).ToString();
      if (Key >= 0x70 && Key <= 0x87)
        return "F" + (Key - 0x6F);
      if (Key >= 0x60 && Key <= 0x69)
        return "Num " + (Key - 0x60);
      switch (Key)
      {
        case 0x08: return "BkSp";
        case 0x09: return "Tab";
        case 0x0D: return "Enter";
        case 0x1B: return "Esc";
        case 0x20: return "Space";
        case 0x21: return "PgUp";
        case 0x22: return "PgDn";
        case 0x23: return "End";
        case 0x24: return "Home";
        case 0x25: return "Left";
        case 0x26: return "Up";
        case 0x27: return "Right";
        case 0x28: return "Down";
        case 0x2D: return "Ins";
        case 0x2E: return "Del";
        case 0x6A: return "Num *";
        case 0x6B: return "Num +";
        case 0x6D: return "Num -";
        case 0x6E: return "Num Del";
        case 0x6F: return "Num /";
        case 0xBA: return ";";
        case 0xBB: return "=";
        case 0xBC: return ",";
        case 0xBD: return "-";
        case 0xBE: return ".";
        case 0xBF: return "/";
        case 0xC0: return "`";
        case 0xDB: return "[";
        case 0xDC: return "\\";
        case 0xDD: return "]";
        case 0xDE: return "'";
      }
      return "";
    }

    /// <summary>
    ///  Draws a menu item into ARect: through the item's OnAdvancedDrawItem when it has one, else
    ///  the standard way (background, a check mark, the caption without its '&amp;' markers, the
    ///  shortcut text at the right; a "-" caption is a separator line).
    /// </summary>
    public static void DrawMenuItem(TMenuItem MenuItem, TCanvas ACanvas, TRect ARect, TOwnerDrawState State)
    {
      if (MenuItem.OnAdvancedDrawItem != null)
      {
        MenuItem.OnAdvancedDrawItem(MenuItem, ACanvas, ARect, State);
        return;
      }
      bool selected = (State & TOwnerDrawState.odSelected) != 0;
      bool disabled = (State & (TOwnerDrawState.odGrayed | TOwnerDrawState.odDisabled)) != 0 || !MenuItem.Enabled;
      ACanvas.Brush.Color = selected && !disabled ? TColor.clHighlight : TColor.clMenu;
      ACanvas.FillRect(ARect);
      int height = ARect.Bottom - ARect.Top;
      if (MenuItem.Caption == "-")
      {
        int y = ARect.Top + height / 2 - 1;
        ACanvas.Pen.Color = TColor.clBtnShadow;
        ACanvas.MoveTo(ARect.Left + 1, y);
        ACanvas.LineTo(ARect.Right - 1, y);
        ACanvas.Pen.Color = TColor.clBtnHighlight;
        ACanvas.MoveTo(ARect.Left + 1, y + 1);
        ACanvas.LineTo(ARect.Right - 1, y + 1);
        return;
      }
      TColor textColor = disabled ? TColor.clGrayText : selected ? TColor.clHighlightText : TColor.clMenuText;
      int checkWidth = height;
      if (MenuItem.Checked || (State & TOwnerDrawState.odChecked) != 0)
      {
        // A tick: down from the left, then up to the right.
        int cx = ARect.Left + checkWidth / 2, cy = ARect.Top + height / 2;
        ACanvas.Pen.Color = textColor;
        ACanvas.MoveTo(cx - 3, cy - 1);
        ACanvas.LineTo(cx - 1, cy + 1);
        ACanvas.LineTo(cx + 4, cy - 4);
      }
      ACanvas.Font.Color = textColor;
      string text = StripHotkey(MenuItem.Caption);
      ACanvas.TextOut(ARect.Left + checkWidth, ARect.Top + (height - ACanvas.TextHeight(text)) / 2, text);
      string shortCut = ShortCutToText(MenuItem.ShortCut);
      if (shortCut.Length > 0)
        ACanvas.TextOut(ARect.Right - 8 - ACanvas.TextWidth(shortCut), ARect.Top + (height - ACanvas.TextHeight(shortCut)) / 2, shortCut);
    }

    /// <summary>A caption as shown: single '&amp;' markers dropped, "&amp;&amp;" kept as one '&amp;'.</summary>
    internal static string StripHotkey(string Caption)
    {
      var sb = new StringBuilder();
      string s = Caption ?? "";
      for (int i = 0; i < s.Length; i++)
      {
        if (s[i] == '&')
        {
          if (i + 1 < s.Length && s[i + 1] == '&')
          {
            sb.Append('&');
            i++;
          }
          continue;
        }
        sb.Append(s[i]);
      }
      return sb.ToString();
    }
  }

  /// <summary>Raised on a wrong use of menu items.</summary>
  public class EMenuError : Exception { public EMenuError(string message) : base(message) { } }

  /// <summary>What FindItem compares: the item's command id, its submenu handle or its shortcut.</summary>
  public enum TFindItemKind { fkCommand, fkHandle, fkShortCut }

  public delegate void TMenuMeasureItemEvent(object Sender, TCanvas ACanvas, ref int Width, ref int Height);
  public delegate void TAdvancedMenuDrawItemEvent(object Sender, TCanvas ACanvas, TRect ARect, TOwnerDrawState State);

  /// <summary>
  ///  A menu item: a component with a caption, states, a shortcut and its own sub-items. An item
  ///  inserted into another has it as Parent; the top items of a menu have the menu's Items as
  ///  Parent. Freeing an item takes it out of its parent and frees its sub-items.
  /// </summary>
  public class TMenuItem : TComponent
  {
    internal readonly List<TMenuItem> FItems = new List<TMenuItem>();
    internal TMenuItem FParent;
    internal TMenu FMenu;
    string FCaption = "";
    bool FEnabled = true;
    bool FVisible = true;
    bool FChecked;
    ushort FShortCut;
    string FHint = "";
    THelpContext FHelpContext;
    readonly ushort FCommand;
    TNotifyEvent FOnClick;
    TMenuMeasureItemEvent FOnMeasureItem;
    TAdvancedMenuDrawItemEvent FOnAdvancedDrawItem;

    static readonly HashSet<ushort> UsedCommands = new HashSet<ushort>();
    static ushort LastCommand;

    public TMenuItem(Component AOwner) : base(AOwner)
    {
      FCommand = UniqueCommand();
    }

    /// <summary>The next free command id (1..65535), taken until the item is freed.</summary>
    static ushort UniqueCommand()
    {
      lock (UsedCommands)
      {
        for (int n = 0; n < 0xFFFF; n++)
        {
          LastCommand = (ushort)(LastCommand == 0xFFFF ? 1 : LastCommand + 1);
          if (UsedCommands.Add(LastCommand))
            return LastCommand;
        }
      }
      throw new EMenuError("Out of menu command ids");
    }

    public string Caption { get { return FCaption; } set { FCaption = value ?? ""; } }
    public bool Enabled { get { return FEnabled; } set { FEnabled = value; } }
    public bool Visible { get { return FVisible; } set { FVisible = value; } }
    public bool Checked { get { return FChecked; } set { FChecked = value; } }
    public ushort ShortCut { get { return FShortCut; } set { FShortCut = value; } }
    public string Hint { get { return FHint; } set { FHint = value ?? ""; } }
    public THelpContext HelpContext { get { return FHelpContext; } set { FHelpContext = value; } }

    /// <summary>The item's command id, unique among the items that exist.</summary>
    public ushort Command { get { return FCommand; } }

    /// <summary>The item this one is inserted into, or null.</summary>
    public TMenuItem Parent { get { return FParent; } }

    public int Count { get { return FItems.Count; } }

    public TMenuItem this[int Index] { get { return get_Items(Index); } }

    public TMenuItem get_Items(int Index)
    {
      if (Index < 0 || Index >= FItems.Count)
        throw new EMenuError("Menu index out of range");
      return FItems[Index];
    }

    public TNotifyEvent OnClick { get { return FOnClick; } set { FOnClick = value; } }
    public TMenuMeasureItemEvent OnMeasureItem { get { return FOnMeasureItem; } set { FOnMeasureItem = value; } }
    public TAdvancedMenuDrawItemEvent OnAdvancedDrawItem { get { return FOnAdvancedDrawItem; } set { FOnAdvancedDrawItem = value; } }

    public int IndexOf(TMenuItem Item)
    {
      return FItems.IndexOf(Item);
    }

    public void Add(TMenuItem Item)
    {
      Insert(FItems.Count, Item);
    }

    /// <summary>Inserts Item at Index; an item already in a menu cannot be inserted again.</summary>
    public void Insert(int Index, TMenuItem Item)
    {
      if (Item.FParent != null)
        throw new EMenuError("Menu inserted twice");
      if (Index < 0 || Index > FItems.Count)
        throw new EMenuError("Menu index out of range");
      if (Item == this || Item.Contains(this))
        throw new EMenuError("Menu cannot contain itself");
      FItems.Insert(Index, Item);
      Item.FParent = this;
    }

    /// <summary>Takes the item at Index out of this one, without freeing it.</summary>
    public void Delete(int Index)
    {
      if (Index < 0 || Index >= FItems.Count)
        throw new EMenuError("Menu index out of range");
      TMenuItem item = FItems[Index];
      FItems.RemoveAt(Index);
      item.FParent = null;
    }

    bool Contains(TMenuItem Item)
    {
      foreach (TMenuItem child in FItems)
        if (child == Item || child.Contains(Item))
          return true;
      return false;
    }

    /// <summary>Chooses the item: fires OnClick when the item is enabled.</summary>
    public virtual void Click()
    {
      if (FEnabled && FOnClick != null)
        FOnClick(this);
    }

    /// <summary>
    ///  Puts the item into a menu (as a top item) or into another item, as the form reader does
    ///  for an item nested in a menu or an item in a form file.
    /// </summary>
    public virtual void SetParentComponent(Component Value)
    {
      if (FParent != null)
        FParent.Delete(FParent.IndexOf(this));
      if (Value is TMenu menu)
        menu.Items.Add(this);
      else if (Value is TMenuItem item)
        item.Add(this);
    }

    /// <summary>The item with this command id, shortcut or handle, here or below.</summary>
    internal TMenuItem Find(int Value, TFindItemKind Kind)
    {
      foreach (TMenuItem child in FItems)
      {
        switch (Kind)
        {
          case TFindItemKind.fkCommand:
            if (child.FCommand == Value) return child;
            break;
          case TFindItemKind.fkShortCut:
            if (child.FShortCut != 0 && child.FShortCut == Value) return child;
            break;
        }
        TMenuItem found = child.Find(Value, Kind);
        if (found != null)
          return found;
      }
      return null;
    }

    /// <summary>Leaves the parent, frees the sub-items and gives the command id back.</summary>
    public override void Destroy()
    {
      if (FParent != null)
      {
        int i = FParent.FItems.IndexOf(this);
        if (i >= 0)
          FParent.Delete(i);
      }
      while (FItems.Count > 0)
      {
        TMenuItem child = FItems[FItems.Count - 1];
        Delete(FItems.Count - 1);
        child.Dispose();
      }
      lock (UsedCommands)
        UsedCommands.Remove(FCommand);
      base.Destroy();
    }
  }

  /// <summary>A menu: its top items are the sub-items of Items.</summary>
  public class TMenu : TComponent
  {
    readonly TMenuItem FItems;
    TCustomImageList FImages;
    bool FOwnerDraw;

    public TMenu(Component AOwner) : base(AOwner)
    {
      FItems = new TMenuItem(null);
      FItems.FMenu = this;
    }

    /// <summary>The root item; its sub-items are the menu's top items.</summary>
    public TMenuItem Items { get { return FItems; } }

    public TCustomImageList Images
    {
      get { return FImages; }
      set
      {
        FImages = value;
        if (value != null)
          value.FreeNotification(this);
      }
    }

    /// <summary>Whether the items are drawn by OnMeasureItem / OnAdvancedDrawItem.</summary>
    public bool OwnerDraw { get { return FOwnerDraw; } set { FOwnerDraw = value; } }

    /// <summary>
    ///  The item whose command id (fkCommand) or shortcut (fkShortCut) is Value, at any depth, or
    ///  null. Submenus have no window handles here, so fkHandle finds nothing.
    /// </summary>
    public TMenuItem FindItem(int Value, TFindItemKind Kind)
    {
      return FItems.Find(Value, Kind);
    }

    protected internal override void Notification(Component AComponent, TOperation Operation)
    {
      base.Notification(AComponent, Operation);
      if (Operation == TOperation.opRemove && AComponent != null && AComponent == FImages)
        FImages = null;
    }

    /// <summary>Frees the items, then the menu.</summary>
    public override void Destroy()
    {
      FItems.Dispose();
      base.Destroy();
    }
  }

  /// <summary>A form's menu bar.</summary>
  public class TMainMenu : TMenu
  {
    public TMainMenu(Component AOwner) : base(AOwner) { }
  }

  /// <summary>A context menu, shown at a screen point by Popup.</summary>
  public class TPopupMenu : TMenu
  {
    bool FAutoPopup = true;
    TPoint FPopupPoint;
    TNotifyEvent FOnPopup;

    public TPopupMenu(Component AOwner) : base(AOwner) { }

    /// <summary>Whether a right click on the control that has this menu opens it.</summary>
    public bool AutoPopup { get { return FAutoPopup; } set { FAutoPopup = value; } }

    /// <summary>The screen point of the last Popup.</summary>
    public TPoint PopupPoint { get { return FPopupPoint; } }

    public TNotifyEvent OnPopup { get { return FOnPopup; } set { FOnPopup = value; } }

    /// <summary>
    ///  Opens the menu at screen point (X, Y): records the point and fires OnPopup. There is no
    ///  user here to choose an item, so the menu closes with none chosen.
    /// </summary>
    public virtual void Popup(int X, int Y)
    {
      FPopupPoint = new TPoint(X, Y);
      DoPopup(this);
      Paint();
    }

    /// <summary>The menu as last shown by Popup (null before): what the user would see on screen.</summary>
    public TBitmap Picture { get; private set; }

    /// <summary>
    ///  Shows the menu as the OS does: measures its visible items (through OnMeasureItem when
    ///  OwnerDraw), then draws them one under another (through OnAdvancedDrawItem when OwnerDraw).
    /// </summary>
    void Paint()
    {
      var measure = new TBitmap();
      measure.Width = 1;
      measure.Height = 1;
      var sizes = new List<TPoint>();
      var items = new List<TMenuItem>();
      for (int i = 0; i < Items.Count; i++)
      {
        TMenuItem item = Items.get_Items(i);
        if (!item.Visible) continue;
        int h = item.Caption == "-" ? 8 : measure.Canvas.TextHeight("Wg") + 6;
        int w = measure.Canvas.TextWidth(Unit.StripHotkey(item.Caption)) + 2 * h;
        if (OwnerDraw && item.OnMeasureItem != null) item.OnMeasureItem(item, measure.Canvas, ref w, ref h);
        items.Add(item);
        sizes.Add(new TPoint(w, h));
      }
      measure.Free();
      int width = 1, height = 1;
      foreach (TPoint p in sizes) { width = Math.Max(width, p.X); height += p.Y; }
      Picture?.Free();
      Picture = new TBitmap();
      Picture.Width = width;
      Picture.Height = height;
      int y = 0;
      for (int i = 0; i < items.Count; i++)
      {
        TAdvancedMenuDrawItemEvent handler = items[i].OnAdvancedDrawItem;
        if (!OwnerDraw) items[i].OnAdvancedDrawItem = null;
        Unit.DrawMenuItem(items[i], Picture.Canvas, new TRect(0, y, width, y + sizes[i].Y), 0);
        items[i].OnAdvancedDrawItem = handler;
        y += sizes[i].Y;
      }
    }

    protected internal virtual void DoPopup(object Sender)
    {
      if (FOnPopup != null)
        FOnPopup(Sender);
    }
  }
}
