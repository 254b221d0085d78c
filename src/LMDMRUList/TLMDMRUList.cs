/*
 * Keeps a most-recently-used list of strings in FItems, newest first, and mirrors it as menu
 * entries and as a drop-down popup. The entries sit beside or under a chosen menu item, and the
 * popup belongs to an optional graphic button. Most changes to the list or to display properties
 * end in UpdateMenu, which calls ClearMenu to remove the entries it made before and rebuilds them
 * with AddListEntries and AddMenuSep. A click on a generated entry reaches CheckSharedFile through
 * HandleMenuClick, where OnClick decides whether the file is removed or moved to the front.
 * RestoreState and SaveState move the list through an ini link.
 */
using Borland.Delphi;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseGraphicButton;
using ZALNETOR.Vcl.ZALNETORIniCtrl;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Windows;
using Borland.Vcl.Menus;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.LMDMRUList
{
  // TLMDMRUList ************************************************
  public partial class TLMDMRUList : ZALNETOR.Vcl.ZALNETORCustomIniComponent.TLMDCustomIniComponent
  {
    /// <summary>
    /// Index 0 is the newest entry, and each generated menu entry's Tag is its index here.
    /// </summary>
    internal TStringList FItems;
    internal TMenuItem FMenuItem;
    internal TLMDBaseGraphicButton FButton;
    internal TPopupMenu FPopUpMenu;
    internal TLMDMRUListStyle FStyle;
    internal TLMDMRUListOptions FOptions;
    internal TLMDMRUDisplay FDisplay;
    internal THelpContext FHelpContext;
    internal string FHint;
    /// <summary>
    /// Upper bound on FItems.Count, kept by Add and SetMaxEntries and passed as the count to ini
    /// reads and writes.
    /// </summary>
    internal byte FMaxEntries;
    /// <summary>
    /// Caption limit for AddListEntries: 255 means no shortening, and values below 13 show only the
    /// file name.
    /// </summary>
    internal byte FMaxLength;
    internal bool FShared;
    /// <summary>
    /// Holds 1 while a batch runs, and UpdateMenu does nothing then. It is a flag, not a counter,
    /// so the first EndUpdate re-enables rebuilding even inside nested batches.
    /// </summary>
    internal int FUpdate;
    internal TLMDMRUClickEvent FOnClick;
    internal TNotifyEvent FOnClearListClick;
    internal TNotifyEvent FOnChange;

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TLMDMRUClickEvent get_OnClick()
    {
      return FOnClick;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnClick(TLMDMRUClickEvent Value)
    {
      FOnClick = Value;
    }

    /// <summary>
    /// add replaces any handler already held instead of combining with it, so at most one handler
    /// is stored. remove clears it only when the same delegate is passed.
    /// </summary>
    public event TLMDMRUClickEvent OnClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add     {    set_OnClick(value);     }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove  {    if (object.ReferenceEquals(get_OnClick(), value)) set_OnClick(null);     }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnClearListClick()
    {
      return FOnClearListClick;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnClearListClick(TNotifyEvent Value)
    {
      FOnClearListClick = Value;
    }

    /// <summary>
    /// Same single-handler rules as OnClick.
    /// </summary>
    public event TNotifyEvent OnClearListClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add     {    set_OnClearListClick(value);     }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove  {    if (object.ReferenceEquals(get_OnClearListClick(), value)) set_OnClearListClick(null);     }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnChange()
    {
      return FOnChange;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChange(TNotifyEvent Value)
    {
      FOnChange = Value;
    }

    /// <summary>
    /// Same single-handler rules as OnClick; UpdateMenu raises it after a rebuild.
    /// </summary>
    public event TNotifyEvent OnChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add     {    set_OnChange(value);     }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove  {    if (object.ReferenceEquals(get_OnChange(), value)) set_OnChange(null);     }
    }

    /// <summary>
    /// Forces the unit-level class constructor to run before this type is used.
    /// </summary>
    static TLMDMRUList()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }

    /// <summary>
    /// Like the other setters here, this rebuilds the menus only when the value actually changes.
    /// </summary>
    internal void SetDisplay(TLMDMRUDisplay aValue)
    {
      if(aValue != FDisplay)
      {
        FDisplay = aValue;
        UpdateMenu();
      }
    }

    internal void SetHelpContext(THelpContext aValue)
    {
      if(aValue != FHelpContext)
      {
        FHelpContext = aValue;
        UpdateMenu();
      }
    }

    internal void SetHint([In] string aValue)
    {
      if(aValue != FHint)
      {
        FHint = aValue;
        UpdateMenu();
      }
    }

    /// <summary>
    /// Shrinking trims entries from the end, where the oldest ones are. For example, with 6 items
    /// and a new limit of 4, indexes 5 and then 4 are deleted; a limit of 0 empties the list.
    /// </summary>
    internal void SetMaxEntries(byte aValue)
    {
      if(aValue != FMaxEntries)
      {
        FMaxEntries = aValue;

        while(FItems.Count > FMaxEntries)
          FItems.Delete(FItems.Count - 1);

        UpdateMenu();
      }
    }

    internal void SetMaxLength(byte aValue)
    {
      if(aValue != FMaxLength)
      {
        FMaxLength = aValue;
        UpdateMenu();
      }
    }

    /// <summary>
    /// FreeNotification makes Notification clear FMenuItem and rebuild when that menu item is
    /// destroyed.
    /// </summary>
    internal void SetMenuItem(TMenuItem aValue)
    {
      if(!object.Equals(aValue, FMenuItem))
      {
        FMenuItem = aValue;
        
        if(FMenuItem != null)
          FMenuItem.FreeNotification(this);
        
        UpdateMenu();
      }
    }

    internal void SetStyle(TLMDMRUListStyle aValue)
    {
      if(aValue != FStyle)
      {
        FStyle = aValue;
        UpdateMenu();
      }
    }

    /// <summary>
    /// When the button is cleared, the old button's DropDownMenu is detached before FButton is
    /// overwritten, so it stops showing this list's popup.
    /// </summary>
    internal void SetSpeedButton(TLMDBaseGraphicButton aValue)
    {
      if(!object.Equals(aValue, FButton))
      {
        if (FButton != null)
          if (aValue == null)
            FButton.DropDownMenu = null;

        FButton = aValue;

        if (FButton != null)
          FButton.FreeNotification(this);

        UpdateMenu();
      }
    }

    /// <summary>
    /// Rebuilds nothing at design time, while loading, or during a BeginUpdate batch. A childless
    /// FMenuItem gets the list placed in its parent according to Style. An FMenuItem with children
    /// of its own gets the list appended after them.
    /// </summary>
    internal void UpdateMenu()
    {
      if(!((ComponentState & (TComponentState.csDesigning | TComponentState.csLoading)) != 0 || FUpdate == 1))
      {
        // ClearMenu runs first so that FMenuItem.Count counts only children this list did not
        // create. A submenu filled by an earlier rebuild is empty again and takes the Count == 0
        // path once more.
        ClearMenu();

        //Standard-Menü
        if(FMenuItem != null && (FItems.Count > 0 || (FMenuItem.Count == 0 && FStyle > TLMDMRUListStyle.msBeforeItem)))
        {
          if(FMenuItem.Count == 0)
          {
            if(FStyle <= TLMDMRUListStyle.msBeforeItem)
              if(FItems.Count == 0)
                return;

            // FMenuItem must have a Parent here, because entries in the before and after styles
            // are inserted into that parent around this index.
            int xPos = FMenuItem.Parent.IndexOf(FMenuItem);
            bool addOldSepAfter = false;
            TMenuItem nextItem = FMenuItem;

            switch(Style)
            {
              //--------------------------------------------------------------
              //nach dem aktuellen Menüpunkt anzeigen
              case TLMDMRUListStyle.msAfterItem:
              
                TMenuItem newMenu = FMenuItem.Parent;
                // Insertion starts just after FMenuItem. For example, with FMenuItem at 2 and a
                // plain item at 3, a separator goes to 3, the entries follow from 4, and a closing
                // separator pushes the old item further down.
                xPos++;

                //prüfen, ob insert an anderer Position nicht von Trennlinien umklammert wird
                if (xPos < newMenu.Count && !IsValidMenuSep(newMenu[xPos]))
                  addOldSepAfter = true;

                if(!IsValidMenuSep(FMenuItem))
                  AddMenuSep(ref newMenu, ref xPos);

                AddListEntries(ref newMenu, ref xPos, this, false);

                if(addOldSepAfter)
                  AddMenuSep(ref newMenu, ref xPos);

                break;

              //--------------------------------------------------------------
              //vor dem aktuellen Menüpunkt anzeigen
              case TLMDMRUListStyle.msBeforeItem:

                newMenu = FMenuItem.Parent;
                // Entries go in at FMenuItem's own index, so they land above it. A leading
                // separator is added unless FMenuItem is first or already follows a visible
                // separator.
                if(xPos > 0 && !IsValidMenuSep(newMenu[xPos - 1]))
                  AddMenuSep(ref newMenu, ref xPos);

                AddListEntries(ref newMenu, ref xPos, this, false);

                // Closes the block unless FMenuItem itself is a visible separator.
                if(!IsValidMenuSep(FMenuItem))
                  AddMenuSep(ref newMenu, ref xPos);

                break;

              //--------------------------------------------------------------
              //als SubMenü
              case TLMDMRUListStyle.msCreateSubMenu:
                // FMenuItem becomes the submenu, filled from index 0 and with the clear-list
                // option allowed. An empty list either disables FMenuItem or, with moSubIfEmpty,
                // shows one disabled none entry.
                newMenu = FMenuItem;
                xPos = 0;

                if (FItems.Count > 0)
                {
                  newMenu.Enabled = true;
                  AddListEntries(ref newMenu, ref xPos, this, true);
                }
                else
                  if((FOptions & TLMDMRUListOptions.moSubIfEmpty) != 0)
                  {
                    newMenu.Enabled = true;
                    TLMDMRUItem MyMenu = new TLMDMRUItem(this);
                    newMenu.Insert(xPos, MyMenu);
                    MyMenu.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:srNone");
                    MyMenu.Enabled = false;
                  }
                  else
                    newMenu.Enabled = false;

                break;
            }
          }
          else
          {
            // FMenuItem already has its own children, so the list is appended at its end after a
            // separator, without the clear-list option. An empty list adds nothing and also skips
            // the button and OnChange.
            if (FItems.Count == 0)
              return;
           
            TMenuItem newMenu = FMenuItem;
            int xPos = newMenu.Count;

            AddMenuSep(ref newMenu, ref xPos);
            AddListEntries(ref newMenu, ref xPos, this, false);
          }
        }

        //SpeedButton PopUp-Menü
        if(FButton != null)
        {
          // The popup is created on demand and owned by this component. ClearMenu frees it again
          // once no button uses it.
          if(FPopUpMenu == null)
            FPopUpMenu = new TPopupMenu(this);

          TMenuItem newMenu = FPopUpMenu.Items;
          int xPos = 0;

          if (FItems.Count > 0)
            AddListEntries(ref newMenu, ref xPos, this, true);
          else
          {
            // An empty list still gives the button a popup holding a single disabled none entry.
            newMenu.Enabled = true;
            TLMDMRUItem MyMenu = new TLMDMRUItem(this);
            newMenu.Insert(xPos, MyMenu);
            MyMenu.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:srNone");
            MyMenu.Enabled = false;
          }

          // Assigned on every rebuild, so a newly set button picks up the popup.
          FButton.DropDownMenu = FPopUpMenu;
        }

        // OnChange fires only when at least one of the two targets exists.
        if(FOnChange != null)
          if(FButton != null || FMenuItem != null)
          FOnChange(this);
      }
    }

    // Private Methods *********************************************************
    private void AddMenuSep([In] ref TMenuItem aMenu, [In] ref int aPos)
    {
      // A caption of "-" shows as a separator. Making it a TLMDMRUItem owned by this list lets
      // ClearMenu find and remove it later, and aPos advances so the next insert goes after it.
      TLMDMRUItem MyMenu = new TLMDMRUItem(this);
      MyMenu.Caption = "-";
      aMenu.Insert(aPos, MyMenu);
      aPos++;
    }

    /// <summary>
    /// Adds one entry per FItems string at aPos and leaves aPos after the last one. aValue is true
    /// for the submenu and popup callers, which may also get the clear-list block.
    /// </summary>
    private static void AddListEntries([In] ref TMenuItem aMenu, [In] ref int aPos, [In] TLMDMRUList Self, bool aValue)
    {
      string caption = null;

      for(int i = 0; i < Self.FItems.Count; i++)
      {
        TLMDMRUItem MyMenu = new TLMDMRUItem(Self);

        // moFileNameOnly or a limit below 13 shows only the file name. Otherwise a string is shown
        // whole if the limit is 255 or the string fits, and is shortened according to Display if
        // not.
        if((Self.FOptions & TLMDMRUListOptions.moFileNameOnly) != 0 || Self.FMaxLength < 13)
          caption = Borland.Vcl.SysUtils.Unit.ExtractFileName(Self.FItems[i]);
        else if(Self.FMaxLength == 255 || StrLength(Self.FItems[i]) <= Self.FMaxLength)
          caption = Self.FItems[i];
        else
        {
          switch(Self.FDisplay)
          {
            case TLMDMRUDisplay.mdFileName:
              // The file name is kept in full with a leading backslash, and free is the room left
              // for the front of the path.
              caption = Borland.Vcl.SysUtils.Unit.ExpandFileName(Self.FItems[i]);
              string path = Borland.Vcl.SysUtils.Unit.ExtractFilePath(caption);
              caption = "\\" + Borland.Vcl.SysUtils.Unit.ExtractFileName(caption);

              int free = Self.FMaxLength - StrLength(caption);
              int used = 0;

              if(free > 0)
              {
                int sepPos = 1;
                string rest = path;

                // Each pass takes one leading path segment up to and including its backslash.
                // sepPos is the 0-based IndexOf plus 1, so it is 1-based like CopyStr, and 0 (no
                // backslash left) ends the loop.
                while(used < free && sepPos > 0)
                {
                  sepPos = rest.IndexOf('\\') + 1;

                  if(sepPos != 0)
                  {
                    rest = CopyStr(rest, sepPos + 1, StrLength(rest));
                    // used counts the path characters kept and grows by whole segments, so the
                    // segment that reaches free is kept.
                    used = used + sepPos;
                  }
                }
              }

              // If fewer than 4 characters were kept, including when free was 0 or less, the first
              // 3 characters are used. For example, path C:\Work\ with free 3 gives used 3 and the
              // caption C:\...\report.txt.
              if(used < 4)
                caption = CopyStr(path, 1, 3) + "..." + caption;
              else
                caption = CopyStr(path, 1, used) + "..." + caption;
              break;

            case TLMDMRUDisplay.mdDefault:
              // Keeps the first MaxLength-3 characters, trimmed, then appends "...". For example,
              // a limit of 20 keeps 17 characters.
              caption = Borland.Vcl.SysUtils.Unit.Trim(CopyStr(Self.FItems[i], 1, Self.MaxLength - 3)) + "...";
              break;
          }
        }

        // The first nine entries get accelerators &1 to &9. From the tenth on, (char)(i + 56)
        // gives letters: i = 9 gives A and i = 10 gives B.
        if((Self.FOptions & TLMDMRUListOptions.moShowAccel) != 0)
        {
          if(i < 9)
            MyMenu.Caption = Borland.Vcl.SysUtils.Unit.Format("&%d %s", new object[] { i + 1, caption });
          else
            MyMenu.Caption = Borland.Vcl.SysUtils.Unit.Format("&%s %s", new object[] { (char)(i + 56), caption });
        }
        else
          MyMenu.Caption = caption;

        // Tag holds the FItems index that HandleMenuClick looks up. Every list change made through
        // this class rebuilds the menus, so tags stay in step with FItems.
        MyMenu.OnClick += Self.HandleMenuClick;
        MyMenu.Tag = i;
        MyMenu.HelpContext = Self.FHelpContext;
        MyMenu.Hint = Self.FHint;
        aMenu.Insert(aPos, MyMenu);
        aPos++;
      }

      // Only submenus and popups get the clear-list block: a separator plus an entry whose Tag
      // sends it to the clearing branch of HandleMenuClick.
      if(aValue && (Self.FOptions & TLMDMRUListOptions.moSubClearOption) != 0)
      {
        Self.AddMenuSep(ref aMenu, ref aPos);

        TLMDMRUItem ClearItem = new TLMDMRUItem(Self);
        ClearItem.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_CLEARLIST");
        ClearItem.OnClick += Self.HandleMenuClick;
        ClearItem.Tag = (ushort)65535;
        ClearItem.HelpContext = Self.FHelpContext;
        ClearItem.Hint = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_CLEARLISTHINT");
        aMenu.Insert(aPos, ClearItem);
      }
    }

    /// <summary>
    /// A hidden separator does not count, so the callers add a visible one next to it.
    /// </summary>
    private static bool IsValidMenuSep(TMenuItem aValue)
    {
      return aValue.Caption == "-" && aValue.Visible;
    }

    /// <summary>
    /// Reads up to FMaxEntries strings under key "H" of the section into FItems, then rebuilds,
    /// since the list may have changed.
    /// </summary>
    private void RestoreStateLink(ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniCtrl aLink)
    {
      aLink.ReadStringsExt(base.Section, "H", FItems, FMaxEntries);
      UpdateMenu();
    }

    private void SaveStateLink(ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniCtrl aLink)
    {
      // Writes the same key and count that RestoreStateLink reads. Saving changes nothing, so
      // there is no rebuild.
      aLink.WriteStringsExt(base.Section, "H", FItems, FMaxEntries);
    }

    /// <summary>
    /// A null string counts as length 0, so the callers need no null checks.
    /// </summary>
    private static int StrLength(string aValue)
    {
      return aValue == null ? 0 : aValue.Length;
    }

    /// <summary>
    /// 1-based copy: an index below 1 becomes 1, a start past the end or a count of 0 or less gives
    /// an empty string, and the count is clipped to what remains. For example, CopyStr("abcdef", 5,
    /// 10) returns "ef".
    /// </summary>
    private static string CopyStr(string aValue, int aIndex, int aCount)
    {
      int len = StrLength(aValue);

      if(aIndex < 1)
        aIndex = 1;

      if(aIndex > len || aCount <= 0)
        return string.Empty;

      if(aCount > len - aIndex + 1)
        aCount = len - aIndex + 1;

      return aValue.Substring(aIndex - 1, aCount);
    }

    // Protected Methods *******************************************************
    protected internal override void CreateSectionDefault(ref string aValue)
    {
      // Only fills an empty section name, using the owner's name plus up to 13 characters of the
      // class name starting at character 5. For example, owner Form1 and class name TLMDMRUList
      // give Form1.MRUList.
      if(ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(aValue))
        aValue = Owner.Name + "." + CopyStr(ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ClassName(this), 5, 13);
    }

    protected internal override void Notification(Component AComponent, TOperation Operation)
    {
      base.Notification(AComponent, Operation);
    
      // Drops the reference to a destroyed menu item or button, then rebuilds so no entries or
      // popups still point at it.
      if(object.Equals(AComponent, FMenuItem) && Operation == TOperation.opRemove)
      {
        FMenuItem = null;
        UpdateMenu();
      }

      if(object.Equals(AComponent, FButton) && Operation == TOperation.opRemove)
      {
        FButton = null;
        UpdateMenu();
      }

      if(Operation == TOperation.opInsert)
       NotificationStandard(AComponent);
    }

    /// <summary>
    /// Sets the flag rather than counting, so batches do not nest; see FUpdate.
    /// </summary>
    protected internal void BeginUpdate()
    {
      FUpdate = 1;
    }

    protected internal void EndUpdate()
    {
      FUpdate = 0;
    }

    // Constructor *************************************************************
    public TLMDMRUList(Component AOwner)
     : base(AOwner)
    {
      // FItems must exist before the rest of the object runs, since UpdateMenu and Add read it.
      // The defaults are 4 entries and no caption shortening.
      FItems = new TStringList();

      FHelpContext  = 0;
      FMaxEntries   = 4;
      FMaxLength    = 255;
      FStyle        = TLMDMRUListStyle.msAfterItem;
      FShared       = false;
      FOptions      = TLMDMRUListOptions.moShowAccel | TLMDMRUListOptions.moSubIfEmpty;
      FDisplay      = TLMDMRUDisplay.mdFileName;

      SetSectionDefault();
    }

    // Destructor **************************************************************
    public override void Dispose()
    {
      if(!Disposed_)
      {
        FItems.Free();

        FMenuItem = null;

        if(FPopUpMenu != null)
        {
          // Popup entries are freed from the last one back to the first, and then the popup
          // itself.
          while(FPopUpMenu.Items.Count > 0)
            FPopUpMenu.Items[FPopUpMenu.Items.Count - 1].Free();

          FPopUpMenu.Free();

          // Detaches the button so its DropDownMenu does not point at the freed popup.
          if(FButton != null)
            FButton.DropDownMenu = null;
        }

        base.Dispose();

        // Disposed_ makes later Dispose calls do nothing.
        Disposed_ = true;
      }
    }

    // Public Methods **********************************************************
    public void Add([In] string aValue)
    {
      // Empty strings are ignored. An existing string moves to the front, so the list holds no
      // duplicates of what it added; a new string goes in at index 0.
      if(!ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETOREmpty(aValue))
      {
        int xPos = FItems.IndexOf(aValue);

        if(xPos > -1)
          FItems.Move(xPos, 0);
        else
          FItems.Insert(0, aValue);

        // Deleting index FMaxEntries drops the oldest entry. For example, with a limit of 4,
        // [a,b,c,d] plus e becomes [e,a,b,c]. Adding c to [a,b,c,d] instead gives [c,a,b,d] with
        // nothing deleted.
        if(FItems.Count > FMaxEntries)
          FItems.Delete(FMaxEntries);

        UpdateMenu();
      }
    }

    public void AddItems(TStrings aValue)
    {
      BeginUpdate();

      // Walks backward, so aValue's first string ends up newest at index 0. EndUpdate has to come
      // before UpdateMenu, or the single closing rebuild would be skipped.
      for(int i = aValue.Count - 1; i >= 0; i--)
        Add(aValue[i]);

      EndUpdate();
      UpdateMenu();
    }

    public void ClearMenu()
    {
      if(FMenuItem != null)
      {
        TMenuItem RootMenu;

        // Picks the same menu that UpdateMenu filled: the parent of a childless FMenuItem, or
        // FMenuItem itself.
        if(FMenuItem.Count == 0)
          RootMenu = FMenuItem.Parent;
        else
          RootMenu = FMenuItem;

        // Only the entries this list generated (TLMDMRUItem it owns) are removed; the user's own
        // items and another list's entries are kept. Walking backward keeps indexes valid.
        for(int i = RootMenu.Count - 1; i >= 0; i--)
        {
          if(RootMenu[i] is TLMDMRUItem && RootMenu[i].Owner == this)
          {
            TMenuItem aItem = RootMenu[i];
            RootMenu.Delete(i);
            aItem.Free();
          }
        }
      }

      if(FPopUpMenu != null)
      {
        // Every popup entry is freed, but the popup is kept while a button still uses it.
        while(FPopUpMenu.Items.Count > 0)
          FPopUpMenu.Items[FPopUpMenu.Items.Count - 1].Free();

        if(FButton == null)
        {
          FPopUpMenu.Free();
          FPopUpMenu = null;
        }
      }
    }

    public void Remove([In] string aValue)
    {
      // Strings not in the list are ignored and cause no rebuild.
      int i = FItems.IndexOf(aValue);

      if(i > -1)
      {
        FItems.Delete(i);
        UpdateMenu();
      }
    }

    public void RemoveAll()
    {
      // Removes the menu entries and empties the list without rebuilding, so no none entry is
      // created and OnChange does not fire.
      ClearMenu();
      FItems.Clear();
    }

    public void ShareList(TStrings aValue)
    {
      BeginUpdate();

      FItems.Clear();
      // Assign copies aValue's strings into FItems in place of the old ones; the single rebuild
      // follows EndUpdate.
      FItems.Assign(aValue);

      EndUpdate();
      UpdateMenu();
    }

    public override void RestoreState()
    {
      // ioUseLink and ioUseDefault both read through IniLink and do nothing without one.
      // ioUseGlobal uses the application-wide Ini, and any other IniUse value does nothing.
      switch(IniUse)
      {
        case TLMDIniUse.ioUseLink:
        case TLMDIniUse.ioUseDefault:
          if (IniLink != null)
            RestoreStateLink(IniLink);
          break;

        case TLMDIniUse.ioUseGlobal:
          RestoreStateLink(ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.Ini);
          break;
      }
    }

    public override void SaveState()
    {
      // Chooses the storage by the same rules as RestoreState.
      switch(IniUse)
      {
        case TLMDIniUse.ioUseLink:
        case TLMDIniUse.ioUseDefault:
          if (IniLink != null)
            SaveStateLink(IniLink);
          break;

        case TLMDIniUse.ioUseGlobal:
          SaveStateLink(ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.Ini);
          break;
      }
    }

    public void ReadData()
    {
      // Same as RestoreState.
      RestoreState();
    }

    // WriteData ***************************************************************

    public void WriteData()
    {
      // Same as SaveState.
      SaveState();
    }

    public void CheckSharedFile([In] string aValue)
    {
      // The OnClick handler may set this to true. Without a handler, or if it stays false, the
      // clicked file moves to the front.
      bool Remove = false;

      if (FOnClick != null)
        FOnClick(this, aValue, ref Remove);

      if (Remove == true)
        this.Remove(aValue);
      else
        Add(aValue);
    }

    /// <summary>
    /// A click on a generated entry: the clear-list entry (Tag 65535) empties the list, any other
    /// entry reports its file through OnClick.
    /// </summary>
    internal void HandleMenuClick(object Sender)
    {
      // The range check ignores tags that no longer match FItems, for example after Items was
      // changed directly.
      int index = (Sender as TMenuItem).Tag;
      if(index == 65535)
      {
        FItems.Clear();
        UpdateMenu();
      }
      else if(index >= 0 && index < FItems.Count)
        CheckSharedFile(FItems[index]);
    }

    public void CheckClearList(object Sender)
    {
      // Raises OnClearListClick first, then treats the sender like any generated entry. The
      // generated entries themselves are wired to HandleMenuClick.
      if (FOnClearListClick != null)
        FOnClearListClick(this);

      HandleMenuClick(Sender);
    }

    // Properties **************************************************************
    [TLMDAboutVar]
    [Browsable(true)]
    public new string About
    {
      [return: TLMDAboutVar()]
      get  {    return (string)base.About;     }
      [param: TLMDAboutVar()]
      set  {    base.About = value;     }
    }

    //----

    [Browsable(false)]
    public TStrings Items
    {
      // Returns the live list. Changes made through it bypass Add and MaxEntries and do not
      // rebuild the menus.
      get  {    return FItems;     }
    }
    //----

    [Browsable(true)]
    public TLMDBaseGraphicButton Button
    {
      get  {    return FButton;     }
      set  {    SetSpeedButton(value);     }
    }
    //----

    [DefaultValue(0)]
    [Browsable(true)]
    public THelpContext HelpContext
    {
      get  {    return FHelpContext;     }
      set  {    SetHelpContext(value);     }
    }
    //----

    [DefaultValue((short)0)]
    [Browsable(true)]
    public TLMDMRUDisplay Display
    {
      get  {    return FDisplay;     }
      set  {    SetDisplay(value);     }
    }
    //----

    [Browsable(true)]
    public string Hint
    {
      get  {    return FHint;     }
      [param: In()]
      set  {    SetHint(value);     }
    }
    //----

    [DefaultValue((short)4), Browsable(true)]
    public byte MaxEntries
    {
      get  {    return FMaxEntries;     }
      set  {    SetMaxEntries(value);     }
    }
    //----

    [DefaultValue((short)255), Browsable(true)]
    public byte MaxLength
    {
      get  {    return FMaxLength;     }
      set  {    SetMaxLength(value);     }
    }
    //----

    [Browsable(true)]
    public TMenuItem MenuItem
    {
      get  {    return FMenuItem;     }
      set  {    SetMenuItem(value);     }
    }
    //----

    [DefaultValue((short)6), Browsable(true)]
    public TLMDMRUListOptions Options
    {
      get  {    return FOptions;     }
      // Stores the flags without rebuilding; they take effect at the next UpdateMenu.
      set  {    FOptions = value;     }
    }
    //----

    [DefaultValue((short)0), Browsable(true)]
    public bool Shared
    {
      get  {    return FShared;     }
      // Only stored and returned here.
      set  {    FShared = value;     }
    }
    //----

    [DefaultValue((short)0), Browsable(true)]
    public TLMDMRUListStyle Style
    {
      get  {    return FStyle;     }
      set  {    SetStyle(value);     }
    }
    //----

    // ******

    [Browsable(true)]
    public new ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniCtrl IniLink
    {
      // The cast assumes the base link is a TLMDIniCtrl, the type that RestoreStateLink and
      // SaveStateLink work with.
      get  {    return (ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniCtrl)base.IniLink;     }
      set  {    base.IniLink = value;     }
    }
    //----

    [DefaultValue((short)1), Browsable(true)]
    public new ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniUse IniUse
    {
      get  {    return (ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniUse)base.IniUse;     }
      set  {    base.IniUse = value;     }
    }
    //----

    [Browsable(true)]
    public new string Section
    {
      get  {    return (string)base.Section;     }
      [param: In()]
      set  {    base.Section = value;     }
    }
    //----
  }
}

namespace ZALNETOR.Vcl {
namespace LMDMRUList {
using Borland.Vcl.Menus;
using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto)]
    internal struct MruMenuState {
        public TLMDMRUItem MyMenu;
        public TMenuItem Main;
        public int pos;
    }
}
}
