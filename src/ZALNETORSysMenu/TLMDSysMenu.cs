/*
 * Adds custom entries to the system menu of the owning window, and optionally of the application
 * window, then routes WM_SYSCOMMAND clicks on them back to the program. In string mode,
 * ActivateMenu inserts each line of Items at InsertFrom with a command ID equal to its 1-based
 * index, and clicks reach OnClick. In mmMenu mode, ActivatePopUpMenu copies the visible items of a
 * TPopupMenu, submenus included, using their own Command IDs, and a click calls the matching
 * item's Click. Init activates the chosen mode, and RestoreState goes through DeActivateMenu to
 * have Windows revert the menus. FMenuList holds the snapshot of Items that index-based lookups
 * read while active.
 */
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.Messages;
using Borland.Vcl.Registry;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORIniCtrl;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORResWinControl;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace ZALNETOR.Vcl.ZALNETORSysMenu
{
    public partial class TLMDSysMenu : TLMDWndProcComponent
    {
        /// <summary>
        /// Bit flags tested against the component state; they are combined with OR, so StateLoading
        /// | StateDesigning is 17.
        /// </summary>
        private const int StateLoading = 1;
        private const int StateDestroying = 8;
        private const int StateDesigning = 16;

        /// <summary>
        /// Set once entries are installed and cleared by DeActivateMenu; the index-based getters
        /// and setters do nothing or return defaults while it is false.
        /// </summary>
        internal bool FActive;
        /// <summary>
        /// Copy of FItems taken by ActivateMenu, so later edits to Items do not change command
        /// lookups until the menu is rebuilt.
        /// </summary>
        internal TStringList FMenuList;
        internal TStringList FItems;
        /// <summary>
        /// Position at which ActivateMenu inserts the first entry; -1 appends to the end, and
        /// SetFirst keeps the value within -1..15.
        /// </summary>
        internal int FFirst;
        internal TLMDSysMenuEntries FSysEntries;
        internal TPopupMenu FMenu;
        internal TLMDSysMenuMode FMode;
        internal TLMDSysMenuClickEvent FOnClick;
        internal TNotifyEvent FOnChange;
        /// <summary>
        /// Holds the popup item last found for a WM_SYSCOMMAND in mmMenu mode.
        /// </summary>
        internal TMenuItem it;

        /// <summary>
        /// The menu flags for a state, indexed with 1 for true and 0 for false.
        /// </summary>
        private static class MenuFlagTable
        {
            internal static readonly ushort[] CheckIds = { (ushort)Borland.Vcl.Windows.Unit.MF_UNCHECKED, (ushort)Borland.Vcl.Windows.Unit.MF_CHECKED };
            /// <summary>
            /// The disabled entry combines MF_GRAYED with MF_DISABLED, so the item is both dimmed
            /// and unselectable; GetEnabled tests the same two bits.
            /// </summary>
            internal static readonly ushort[] EnabledIds = { (ushort)(Borland.Vcl.Windows.Unit.MF_GRAYED | Borland.Vcl.Windows.Unit.MF_DISABLED), (ushort)Borland.Vcl.Windows.Unit.MF_ENABLED };
        }

        /// <summary>
        /// Class-reference factory: it records TLMDSysMenu's type handle, names the base WndProc
        /// component factory as its parent, and builds new instances for an owner through
        /// CreateInstance.
        /// </summary>
        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public class SysMenuFactory : TLMDWndProcComponent.WndProcComponentFactory
        {
            public SysMenuFactory()
            {
                base.FInstanceTypeHandle = typeof(TLMDSysMenu).TypeHandle;
                base.FClassParent = ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent.WndProcComponentFactory.Instance;
            }
            public new static TLMDSysMenu.SysMenuFactory Default = new ZALNETOR.Vcl.ZALNETORSysMenu.TLMDSysMenu.SysMenuFactory();

            static SysMenuFactory()
            {
                // Forces TLMDSysMenu's class constructor to run before the factory is used, which
                // in turn runs the class constructor of Unit.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDSysMenu).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                TLMDSysMenu result;
                result = new TLMDSysMenu(AOwner);
                return result;
            }

        }

        /// <summary>
        /// Rebuilds the string-mode entries: it removes any earlier ones, applies ShowEntries when
        /// it differs from the default, then snapshots Items into FMenuList and inserts each line
        /// by position. With InsertFrom 2 and Items "A", "-", "B", A goes to position 2 with
        /// command 1, a separator goes to position 3, and B goes to position 4 with command 3. The
        /// separator uses up command 2, so a command always equals its index plus one. Passing true
        /// redraws the menu bars. FActive stays false when the window has no system menu or Items
        /// is empty.
        /// </summary>
        internal void ActivateMenu(bool aValue)
        {
            int itemId;
            int appMenu;
            int id;
            if (FActive)
                DeActivateMenu(false);
            // With revert false, GetSystemMenu returns the window's modifiable copy of its system
            // menu, or 0 when it has none.
            id = (int)Borland.Vcl.Windows.Unit.GetSystemMenu(WndHandle, false);
            if (id != 0)
            {
                if (HandleApp)
                    appMenu = (int)Borland.Vcl.Windows.Unit.GetSystemMenu(Borland.Vcl.Forms.Unit.Application.Handle, false);
                else
                    appMenu = 0;
                if (FSysEntries != Unit.defShowEntries)
                    CheckSysEntries(id, appMenu);
                if (Items.Count != 0)
                {
                    FMenuList.Assign((MarshalByRefObject)FItems);
                    itemId = FFirst;
                    int last = FMenuList.Count - 1;
                    for (int i = 0; i <= last; i++)
                    {
                        // A line that is exactly "-" becomes a separator; any other text becomes a
                        // string entry.
                        if (FMenuList[i] != "-")
                        {
                            Borland.Vcl.Windows.Unit.InsertMenu((uint)id, (uint)itemId, (uint)(Borland.Vcl.Windows.Unit.MF_BYPOSITION | Borland.Vcl.Windows.Unit.MF_STRING), (uint)(i + 1), FMenuList[i]);
                            if (HandleApp)
                                Borland.Vcl.Windows.Unit.InsertMenu((uint)appMenu, (uint)itemId, (uint)(Borland.Vcl.Windows.Unit.MF_BYPOSITION | Borland.Vcl.Windows.Unit.MF_STRING), (uint)(i + 1), FMenuList[i]);
                        }
                        else
                        {
                            Borland.Vcl.Windows.Unit.InsertMenu((uint)id, (uint)itemId, (uint)(Borland.Vcl.Windows.Unit.MF_BYPOSITION | Borland.Vcl.Windows.Unit.MF_SEPARATOR), 0, null);
                            if (HandleApp)
                                Borland.Vcl.Windows.Unit.InsertMenu((uint)appMenu, (uint)itemId, (uint)(Borland.Vcl.Windows.Unit.MF_BYPOSITION | Borland.Vcl.Windows.Unit.MF_SEPARATOR), 0, null);
                        }
                        // With -1, every InsertMenu call appends, so the position stays -1 and
                        // items still land in list order; otherwise each item goes one slot after
                        // the previous one.
                        if (itemId != -1)
                            itemId++;
                    }
                    FActive = true;
                    if (aValue)
                    {
                        Borland.Vcl.Windows.Unit.DrawMenuBar(WndHandle);
                        if (HandleApp)
                            Borland.Vcl.Windows.Unit.DrawMenuBar(Borland.Vcl.Forms.Unit.Application.Handle);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the assigned TPopupMenu into the system menu. Each visible item is appended with
        /// its own Command ID; the window menu shows the caption with the shortcut text after a
        /// tab, and the application menu gets the bare caption. Items with children become MF_POPUP
        /// entries backed by newly created menus that ActivateChildMenu fills. Afterwards the
        /// checked and enabled states are copied over, and the popup becomes the owning form's
        /// PopupMenu if the form has none.
        /// </summary>
        internal void ActivatePopUpMenu()
        {
            TMenuItem m;
            int id;
            int flag, sm, popM;
            int tmpchd;
            if (FActive)
                DeActivateMenu(false);
            sm = (int)Borland.Vcl.Windows.Unit.GetSystemMenu(WndHandle, false);
            if (sm != 0)
            {
                if (HandleApp)
                    popM = (int)Borland.Vcl.Windows.Unit.GetSystemMenu(Borland.Vcl.Forms.Unit.Application.Handle, false);
                else
                    popM = 0;
                if (FSysEntries != Unit.defShowEntries)
                    CheckSysEntries(sm, popM);
                TPopupMenu popup = FMenu;
                if (popup != null)
                {
                    // AutoPopup is switched off on the assigned popup, and DeActivateMenu does not
                    // switch it back on.
                    popup.AutoPopup = false;
                    int last = popup.Items.Count - 1;
                    for (int i = 0; i <= last; i++)
                    {
                        m = popup.Items[i];
                        if (m.Visible)
                        {
                            id = m.Command;
                            tmpchd = id;
                            if (m.Caption != "-")
                            {
                                if (m.Count != 0)
                                {
                                    // With MF_POPUP, AppendMenu takes a submenu handle in place of
                                    // a command ID, so id is replaced by a fresh menu. The
                                    // application menu gets its own separate submenu only when
                                    // that menu exists, and 0 otherwise.
                                    id = (int)Borland.Vcl.Windows.Unit.CreateMenu();
                                    if (popM != 0)
                                        tmpchd = (int)Borland.Vcl.Windows.Unit.CreateMenu();
                                    else
                                        tmpchd = 0;
                                    flag = (int)Borland.Vcl.Windows.Unit.MF_POPUP;
                                }
                                else
                                    flag = 0;
                            }
                            else
                                flag = (int)Borland.Vcl.Windows.Unit.MF_SEPARATOR;
                            // Invisible items were skipped above, so they leave no entry at all,
                            // not even a disabled one.
                            Borland.Vcl.Windows.Unit.AppendMenu((uint)sm, (uint)flag, (uint)id, m.Caption + "\t" + Borland.Vcl.Menus.Unit.ShortCutToText(m.ShortCut));
                            if (popM != 0)
                                Borland.Vcl.Windows.Unit.AppendMenu((uint)popM, (uint)flag, (uint)tmpchd, m.Caption);
                            if (flag == (int)Borland.Vcl.Windows.Unit.MF_POPUP)
                                ActivateChildMenu(id, tmpchd, FMenu.Items[i]);
                        }
                    }
                    FActive = true;
                    UpdatePopUpMenu();
                    // DeActivateMenu clears the form's PopupMenu only while it still equals FMenu,
                    // so a popup that other code set is left as it is.
                    if (FMode == TLMDSysMenuMode.mmMenu && TComponentHelper.get_Owner(this) is TForm)
                    {
                        TForm frm;
                        frm = TComponentHelper.get_Owner(this) as TForm;
                        if (frm.PopupMenu == null)
                            frm.PopupMenu = FMenu;
                    }
                }
            }
        }


        /// <summary>
        /// Applies ShowEntries through ZALNETORCheckSystemMenu, passing false as the last argument
        /// for the window's menu and true for the application's; a 0 handle is skipped.
        /// </summary>
        internal void CheckSysEntries(int hMenu, int hAppMenu)
        {
            if (hMenu != 0)
                ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORCheckSystemMenu(FSysEntries, hMenu, false);
            if (hAppMenu != 0)
                ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORCheckSystemMenu(FSysEntries, hAppMenu, true);
        }


        /// <summary>
        /// Clears the state and, if the owner is valid, calls GetSystemMenu with revert true.
        /// Windows then resets the menu to its default copy, dropping the inserted entries.
        /// FMenuList is cleared even when the owner is not valid, so MenuCount drops to 0 at once.
        /// </summary>
        internal void DeActivateMenu(bool aValue)
        {
            FActive = false;
            FMenuList.Clear();
            if (ValidOwner())
            {
                Borland.Vcl.Windows.Unit.GetSystemMenu(WndHandle, true);
                if (HandleApp)
                    Borland.Vcl.Windows.Unit.GetSystemMenu(Borland.Vcl.Forms.Unit.Application.Handle, true);
                if (aValue)
                {
                    Borland.Vcl.Windows.Unit.DrawMenuBar(WndHandle);
                    if (HandleApp)
                        Borland.Vcl.Windows.Unit.DrawMenuBar(Borland.Vcl.Forms.Unit.Application.Handle);
                }
                if (FMode == TLMDSysMenuMode.mmMenu && TComponentHelper.get_Owner(this) is TForm)
                {
                    TForm frm;
                    frm = TComponentHelper.get_Owner(this) as TForm;
                    if (frm.PopupMenu != null && frm.PopupMenu.Equals(FMenu))
                        frm.PopupMenu = null;
                }
            }
        }


        /// <summary>
        /// Copies Checked and Enabled from each popup item onto the system-menu entry with the same
        /// command, recursing into children; command IDs are truncated to 16 bits. SysMenuState
        /// carries both menu handles, and HAppMenu is 0 when HandleApp is off, so only the window
        /// menu is touched.
        /// </summary>
        internal void UpdatePopUpMenu()
        {
            SysMenuState wBlock = default(SysMenuState);
            if (FMenu != null)
            {
                wBlock.HMenu = (int)Borland.Vcl.Windows.Unit.GetSystemMenu(WndHandle, false);
                if (HandleApp)
                    wBlock.HAppMenu = (int)Borland.Vcl.Windows.Unit.GetSystemMenu(Borland.Vcl.Forms.Unit.Application.Handle, false);
                else
                    wBlock.HAppMenu = 0;
                TMenuItem m;
                TPopupMenu popup = FMenu;
                int last = popup.Items.Count - 1;
                for (int i = 0; i <= last; i++)
                {
                    m = popup.Items[i];
                    MenuCheck((ushort)(m.Command), m.Checked, ref wBlock);
                    MenuEnable((ushort)(m.Command), m.Enabled, ref wBlock);
                    if (m.Count != 0)
                        ChildMenuUpdate(FMenu.Items[i], ref wBlock);
                }
            }
        }


        /// <summary>
        /// Returns the window's current system menu only while entries are installed, and 0
        /// otherwise.
        /// </summary>
        internal int GetSystemMenuHandle()
        {
            int result;
            result = 0;
            if (FActive)
                result = (int)Borland.Vcl.Windows.Unit.GetSystemMenu(WndHandle, false);
            return result;
        }


        internal TStrings GetItems()
        {
            return FItems;
        }


        /// <summary>
        /// Counts the activation snapshot, not Items: it is 0 before the first ActivateMenu and
        /// after DeActivateMenu, and mmMenu activation never fills it.
        /// </summary>
        internal int GetItemsCount()
        {
            return FMenuList.Count;
        }


        /// <summary>
        /// Copies the strings into the owned list rather than keeping the caller's object; the
        /// system menu changes only on the next ActivateMenu, for example through UpdateMenu.
        /// </summary>
        internal void SetItems(TStrings aValue)
        {
            FItems.Assign((MarshalByRefObject)aValue);
        }


        /// <summary>
        /// Out-of-range values fall back to appending: 20 or -5 become -1, while values from 0 to
        /// 15 are kept.
        /// </summary>
        internal void SetFirst(int aValue)
        {
            if (aValue != FFirst)
            {
                if (aValue < -1 || aValue > 15)
                    aValue = -1;
                FFirst = aValue;
            }
        }


        /// <summary>
        /// FreeNotification makes the popup report its removal to Notification, which then drops
        /// FMenu.
        /// </summary>
        internal void SetMenu(TPopupMenu aValue)
        {
            FMenu = aValue;
            if (FMenu != null)
                FMenu.FreeNotification(this);
        }


        /// <summary>
        /// The mode changes only while the component is loading or designing; assignments through
        /// Mode at run time are ignored.
        /// </summary>
        internal void SetMode(TLMDSysMenuMode aValue)
        {
            if (((int)TComponentHelper.get_ComponentState(this) & (StateLoading | StateDesigning)) != 0)
                FMode = aValue;
        }


        /// <summary>
        /// Activates the chosen mode after the base setup, and only when Enabled.
        /// </summary>
        protected internal override void Init()
        {
            base.Init();
            if (Enabled)
                if (FMode != TLMDSysMenuMode.mmMenu)
                    ActivateMenu(true);
                else
                    ActivatePopUpMenu();
        }


        /// <summary>
        /// Removes the entries and redraws the bars before the base restoration runs.
        /// </summary>
        protected internal override void RestoreState()
        {
            DeActivateMenu(true);
            base.RestoreState();
        }


        /// <summary>
        /// Raises OnChange only for edits to Items, outside design time and while active; the
        /// system menu itself is not rebuilt here.
        /// </summary>
        protected internal override void GetChange(object Sender)
        {
            if (object.Equals(Sender, FItems) && ((int)TComponentHelper.get_ComponentState(this) & StateDesigning) == 0 && FActive && FOnChange != null)
                FOnChange(this);
        }


        /// <summary>
        /// When the assigned popup is removed, FMenu is cleared. In mmMenu mode, when neither
        /// designing nor destroying, the entries copied from that popup are then removed through
        /// RestoreState.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove && (AComponent is TPopupMenu) && AComponent.Equals(FMenu))
            {
                FMenu = null;
                if (FMode == TLMDSysMenuMode.mmMenu && ((int)TComponentHelper.get_ComponentState(this) & (StateDesigning | StateDestroying)) == 0)
                    RestoreState();
            }
        }


        /// <summary>
        /// Handles WM_SYSCOMMAND seen on the application window and returns true once it has
        /// dispatched the command. In mmMenu mode, WParam is matched against popup Command IDs.
        /// Otherwise its low 16 bits are a 1-based index into FMenuList, so WParam 3 with three
        /// items calls OnClick with index 2 and the third string. Larger values, such as the
        /// built-in system commands, fall through unhandled.
        /// </summary>
        protected internal override bool AppWndProc(ref TMessage Message)
        {
            bool result;
            result = false;
            switch (Message.Msg)
            {
                case Borland.Vcl.Messages.Unit.WM_SYSCOMMAND:
                    if (FMode == TLMDSysMenuMode.mmMenu && FMenu != null)
                    {
                        it = FMenu.FindItem(Message.WParam, TFindItemKind.fkCommand);
                        if (it != null)
                        {
                            it.Click();
                            result = true;
                        }
                    }
                    else if (FOnClick != null && FMenuList.Count > 0 && (ushort)(Message.WParam) <= FMenuList.Count)
                    {
                        FOnClick(this, (ushort)Message.WParam - 1, FMenuList[(ushort)Message.WParam - 1]);
                        result = true;
                    }
                    break;
            }
            return result;
        }


        /// <summary>
        /// Performs the same dispatch for the owning window while Enabled, then always passes the
        /// message on to base.WndProc, also after a handled click; when disabled, the message goes
        /// straight to the base.
        /// </summary>
        protected internal override void WndProc(ref TMessage Message)
        {
            if (!Enabled)
            {
                base.WndProc(ref Message);
                return;
            }
            switch (Message.Msg)
            {
                case Borland.Vcl.Messages.Unit.WM_SYSCOMMAND:
                    if (FMode == TLMDSysMenuMode.mmMenu && FMenu != null)
                    {
                        it = FMenu.FindItem(Message.WParam, TFindItemKind.fkCommand);
                        if (it != null)
                            it.Click();
                    }
                    else if (FOnClick != null && FMenuList.Count > 0 && (ushort)(Message.WParam) <= FMenuList.Count)
                    {
                        FOnClick(this, (ushort)Message.WParam - 1, FMenuList[(ushort)Message.WParam - 1]);
                        Message.Result = 0;
                    }
                    break;
            }
            base.WndProc(ref Message);
        }
        /// <summary>
        /// Starts with no entries, append position -1 and the default ShowEntries; FItems.OnChange
        /// routes edits to GetChange. At design time, LMDEOneInstError is raised when
        /// ZALNETORCheckForSameClass reports this class on the owner already.
        /// </summary>
        public TLMDSysMenu(Component AOwner)
            : base(AOwner)
        {
            FHandleMDI = true;
            FActive = false;
            FFirst = -1;
            FMenuList = new TStringList();
            FItems = new TStringList();
            FItems.OnChange = GetChange;
            FSysEntries = Unit.defShowEntries;
            FMenu = null;
            if (((int)TComponentHelper.get_ComponentState(this) & StateDesigning) != 0 && ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORCheckForSameClass(AOwner, this.ClassType(), false))
            {
                throw new ZALNETOR.Vcl.ZALNETORClass.LMDEOneInstError(ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ClassName(Borland.Delphi.System.Unit.ClassOf(this) as SysMenuFactory), 0);
            }
        }


        /// <summary>
        /// OnChange is detached before the lists are freed, so GetChange is not reached while they
        /// are released; Disposed_ turns later calls into no-ops.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FItems.OnChange = null;
                object aobj;
                aobj = FMenuList;
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref aobj);
                FMenuList = aobj as TStringList;
                object bobj;
                bobj = FItems;
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref bobj);
                FItems = bobj as TStringList;
                base.Dispose();
                Disposed_ = true;
            }
        }


        /// <summary>
        /// Index is 0-based into the snapshot and addresses the entry by command ID Index+1,
        /// matching ActivateMenu's numbering. Calls while inactive or with Index past the end are
        /// ignored, and the state is mirrored to the application menu when HandleApp is on.
        /// </summary>
        public void SetChecked(int Index, bool aValue)
        {
            SysMenuIndexOne mBlock;
            mBlock.Index = Index;
            if (FActive && mBlock.Index < FMenuList.Count)
                if (aValue)
                    ApplyCheck(ref mBlock, this, (ushort)Borland.Vcl.Windows.Unit.MF_CHECKED);
                else
                    ApplyCheck(ref mBlock, this, (ushort)Borland.Vcl.Windows.Unit.MF_UNCHECKED);
        }


        /// <summary>
        /// Same addressing as SetChecked; false sets MF_GRAYED together with MF_DISABLED.
        /// </summary>
        public void SetEnabled(int Index, bool aValue)
        {
            SysMenuIndexTwo mBlock;
            mBlock.Index = Index;
            if (FActive && mBlock.Index < FMenuList.Count)
                if (aValue)
                    ApplyEnable(ref mBlock, this, (ushort)Borland.Vcl.Windows.Unit.MF_ENABLED);
                else
                    ApplyEnable(ref mBlock, this, (ushort)(Borland.Vcl.Windows.Unit.MF_GRAYED | Borland.Vcl.Windows.Unit.MF_DISABLED));
        }


        /// <summary>
        /// Reads the window menu's state for command Index+1. It returns false when inactive or out
        /// of range, as GetEnabled also does, so false can also mean there is no such entry.
        /// </summary>
        public bool GetChecked(int Index)
        {
            bool result;
            result = false;
            if (FActive && Index < FMenuList.Count)
                result = (Borland.Vcl.Windows.Unit.GetMenuState((uint)GetSystemMenuHandle(), (uint)(Index + 1), (uint)Borland.Vcl.Windows.Unit.MF_BYCOMMAND) & (uint)Borland.Vcl.Windows.Unit.MF_CHECKED) == (uint)Borland.Vcl.Windows.Unit.MF_CHECKED;
            return result;
        }


        /// <summary>
        /// An entry counts as enabled only when neither the grayed bit nor the disabled bit is set.
        /// </summary>
        public bool GetEnabled(int Index)
        {
            bool result;
            result = false;
            if (FActive && Index < FMenuList.Count)
                result = (Borland.Vcl.Windows.Unit.GetMenuState((uint)GetSystemMenuHandle(), (uint)(Index + 1), (uint)Borland.Vcl.Windows.Unit.MF_BYCOMMAND) & (uint)(Borland.Vcl.Windows.Unit.MF_GRAYED | Borland.Vcl.Windows.Unit.MF_DISABLED)) == 0;
            return result;
        }


        /// <summary>
        /// In string mode, this rebuilds every entry from the current Items, even when none were
        /// active. In mmMenu mode, it only refreshes the checked and enabled states, and only while
        /// active.
        /// </summary>
        public void UpdateMenu()
        {
            if (FMode != TLMDSysMenuMode.mmMenu)
                ActivateMenu(true);
            else
            {
                if (FActive)
                    UpdatePopUpMenu();
            }
        }


        /// <summary>
        /// Rebuilds the popup copy by tearing it down and running Init again, which reactivates
        /// only when Enabled; in string mode or while inactive it does nothing.
        /// </summary>
        public void ForceUpdate()
        {
            if (FActive && FMode == TLMDSysMenuMode.mmMenu)
            {
                RestoreState();
                Init();
            }
        }


        /// <summary>
        /// Returns "" when inactive or when Index is past the snapshot's end.
        /// </summary>
        public string MenuString(int Index)
        {
            string result;
            result = "";
            if (FActive && Index < FMenuList.Count)
                result = FMenuList[Index];
            return result;
        }


        [BrowsableAttribute(false)]
        public int MenuCount
        {
            get
            {
                return GetItemsCount();
            }
        }


        [BrowsableAttribute(true)]
        [TLMDAboutVar]
        public new string About
        {
            [return: TLMDAboutVar]
            get
            {
                return base.About;
            }
            [param: TLMDAboutVar]
            set
            {
                base.About = value;
            }
        }


        [DefaultValueAttribute((short)-1)]
        [BrowsableAttribute(true)]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }


        [BrowsableAttribute(true)]
        public TStrings Items
        {
            get
            {
                return GetItems();
            }
            set
            {
                SetItems(value);
            }
        }


        /// <summary>
        /// The default of -1 matches the constructor's FFirst, meaning entries are appended.
        /// </summary>
        [DefaultValueAttribute(-1)]
        [BrowsableAttribute(true)]
        public int InsertFrom
        {
            get
            {
                return FFirst;
            }
            set
            {
                SetFirst(value);
            }
        }


        [DefaultValueAttribute((short)0)]
        [BrowsableAttribute(true)]
        public new bool HandleApp
        {
            get
            {
                return base.HandleApp;
            }
            set
            {
                base.HandleApp = value;
            }
        }

        [BrowsableAttribute(true)]
        public TPopupMenu Menu
        {
            get
            {
                return FMenu;
            }
            set
            {
                SetMenu(value);
            }
        }


        [DefaultValueAttribute((short)0)]
        [BrowsableAttribute(true)]
        public TLMDSysMenuMode Mode
        {
            get
            {
                return FMode;
            }
            set
            {
                SetMode(value);
            }
        }


        /// <summary>
        /// The value is only stored; it reaches the menus on the next activation through
        /// CheckSysEntries.
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)127)]
        public TLMDSysMenuEntries ShowEntries
        {
            get
            {
                return FSysEntries;
            }
            set
            {
                FSysEntries = value;
            }
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public TLMDSysMenuClickEvent get_OnClick()
        {
            return FOnClick;
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClick(TLMDSysMenuClickEvent Value)
        {
            FOnClick = Value;
        }


        /// <summary>
        /// Holds one handler only: add replaces the current one, and remove clears it only when the
        /// same delegate is passed.
        /// </summary>
        public event TLMDSysMenuClickEvent OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnClick(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_OnClick() == (object)value)
                   set_OnClick(null);
            }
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
        /// Single-handler event like OnClick: adding replaces the handler, and removing needs the
        /// same delegate.
        /// </summary>
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_OnChange() == (object)value)
                   set_OnChange(null);
            }
        }

        /// <summary>
        /// Runs Unit's class constructor before this type is used; the constructor reads
        /// Unit.defShowEntries.
        /// </summary>
        static TLMDSysMenu()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }


        /// <summary>
        /// Recursive counterpart of the popup loop in ActivatePopUpMenu. m1 is the window submenu,
        /// and m2 is the application submenu or 0 when none is mirrored. Each child that has
        /// children gets new menus and one more level of recursion.
        /// </summary>
        private static void ActivateChildMenu(int m1, int m2, TMenuItem MenuItem)
        {
            TMenuItem m;
            int id;
            int flag;
            int tmpchd;
            int last = MenuItem.Count - 1;
            for (int i = 0; i <= last; i++)
            {
                m = MenuItem[i];
                if (m.Visible)
                {
                    id = m.Command;
                    tmpchd = id;
                    if (m.Caption != "-")
                    {
                        if (m.Count != 0)
                        {
                            id = (int)Borland.Vcl.Windows.Unit.CreateMenu();
                            if (m2 != 0)
                                tmpchd = (int)Borland.Vcl.Windows.Unit.CreateMenu();
                            else
                                tmpchd = 0;
                            flag = (int)Borland.Vcl.Windows.Unit.MF_POPUP;
                        }
                        else
                            flag = 0;
                    }
                    else
                        flag = (int)Borland.Vcl.Windows.Unit.MF_SEPARATOR;
                    Borland.Vcl.Windows.Unit.AppendMenu((uint)m1, (uint)flag, (uint)id, m.Caption + "\t" + Borland.Vcl.Menus.Unit.ShortCutToText(m.ShortCut));
                    if (m2 != 0)
                        Borland.Vcl.Windows.Unit.AppendMenu((uint)m2, (uint)flag, (uint)tmpchd, m.Caption);
                    if (flag == (int)Borland.Vcl.Windows.Unit.MF_POPUP)
                        ActivateChildMenu(id, tmpchd, MenuItem[i]);
                }
            }
        }

        /// <summary>
        /// Index 1 of the flag table stands for true. A checked item with command 5 gets
        /// CheckMenuItem(HMenu, 5, MF_CHECKED), and the same call on the application menu when
        /// HAppMenu is nonzero; no MF_BYPOSITION is passed, so the item is found by command.
        /// </summary>
        private static void MenuCheck(ushort com, bool aValue, [In] ref SysMenuState a)
        {
            Borland.Vcl.Windows.Unit.CheckMenuItem((uint)a.HMenu, (uint)com, (uint)(MenuFlagTable.CheckIds[aValue ? (1) : (0)]));
            if (a.HAppMenu != 0)
                Borland.Vcl.Windows.Unit.CheckMenuItem((uint)a.HAppMenu, (uint)com, (uint)(MenuFlagTable.CheckIds[aValue ? (1) : (0)]));
        }


        private static void MenuEnable(ushort com, bool aValue, [In] ref SysMenuState a)
        {
            Borland.Vcl.Windows.Unit.EnableMenuItem((uint)a.HMenu, (uint)com, (uint)(MenuFlagTable.EnabledIds[aValue ? (1) : (0)]));
            if (a.HAppMenu != 0)
                Borland.Vcl.Windows.Unit.EnableMenuItem((uint)a.HAppMenu, (uint)com, (uint)(MenuFlagTable.EnabledIds[aValue ? (1) : (0)]));
        }


        /// <summary>
        /// Walks the whole subtree depth first, applying each item's checked and enabled state to
        /// both menus.
        /// </summary>
        private static void ChildMenuUpdate(TMenuItem MenuItem, [In] ref SysMenuState a)
        {
            TMenuItem m;
            int last = MenuItem.Count - 1;
            for (int i = 0; i <= last; i++)
            {
                m = MenuItem[i];
                MenuCheck((ushort)(m.Command), m.Checked, ref a);
                MenuEnable((ushort)(m.Command), m.Enabled, ref a);
                if (m.Count != 0)
                    ChildMenuUpdate(MenuItem[i], ref a);
            }
        }


        /// <summary>
        /// Addresses the entry by command ID Index+1, and fetches the application menu handle
        /// afresh rather than taking it from a stored state.
        /// </summary>
        private static void ApplyCheck([In] ref SysMenuIndexOne a, [In] TLMDSysMenu Self, ushort flag)
        {
            Borland.Vcl.Windows.Unit.CheckMenuItem((uint)Self.GetSystemMenuHandle(), (uint)(a.Index + 1), (uint)flag);
            if (Self.HandleApp)
                Borland.Vcl.Windows.Unit.CheckMenuItem(Borland.Vcl.Windows.Unit.GetSystemMenu(Borland.Vcl.Forms.Unit.Application.Handle, false), (uint)(a.Index + 1), (uint)flag);
        }


        private static void ApplyEnable([In] ref SysMenuIndexTwo a, [In] TLMDSysMenu Self, ushort flag)
        {
            Borland.Vcl.Windows.Unit.EnableMenuItem((uint)Self.GetSystemMenuHandle(), (uint)(a.Index + 1), (uint)flag);
            if (Self.HandleApp)
                Borland.Vcl.Windows.Unit.EnableMenuItem(Borland.Vcl.Windows.Unit.GetSystemMenu(Borland.Vcl.Forms.Unit.Application.Handle, false), (uint)(a.Index + 1), (uint)flag);
        }
    }
}
