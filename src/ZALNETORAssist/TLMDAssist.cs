/*
 * Implements a wizard-style container that shows one assist page at a time above a bottom strip of
 * five buttons (Custom, help, Prev, Next, Cancel), laid out from right to left. SetActivePage is
 * the one path for switching pages: it raises the change events, shows the new page, hides the old
 * one and calls SetMoveBtnState. SetMoveBtnState enables Prev and Next and picks the Next caption
 * by checking whether a later included page exists. All button clicks go through OnBtnsClick,
 * which sends Next either to NextPage or, on the last included page, to the OnCompleted handler
 * and the Completed flag. Each button's Tag holds the index of its caption string, so
 * AssignBtnCaptions can rebuild every caption from CustomStrings or the built-in strings.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Borland.Vcl.Classes;
using Borland.Vcl.Variants;
using Borland.Vcl.Controls;
using Borland.Vcl.Windows;
using Borland.Vcl.Registry;
using Borland.Vcl.Graphics;
using Borland.Vcl.Forms;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Menus;
using Borland.Vcl.Mask;
using Borland.Vcl.ImgList;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.StrUtils;
using ZALNETOR.Vcl.ZALNETORAssist;
using Borland.Vcl.Buttons;
using Borland.Vcl.ActnList;
using Borland.Vcl.ToolWin;
using Borland.Vcl.Grids;
using Borland.Vcl.Printers;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Consts;
using Borland.Vcl.Design;
using System.Runtime.CompilerServices;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORButton;

namespace ZALNETOR.Vcl
{
  namespace ZALNETORAssist
  {
    public class TLMDAssist : TCustomControl
    {
      /// <summary>
      /// Class reference that lets the VCL runtime create a TLMDAssist from its type alone.
      /// CreateInstance passes the owner straight to the TLMDAssist constructor.
      /// </summary>
      public class AssistFactory : Borland.Delphi.System.ComponentClass
      {
          public static AssistFactory Instance;

          public AssistFactory()
          {
              FInstanceTypeHandle = typeof(TLMDAssist).TypeHandle;
          }

          /// <summary>
          /// Builds the shared Instance once, then forces TLMDAssist's static constructor to run.
          /// That constructor in turn runs Unit's class constructor, so the unit's statics are
          /// ready before any control is created.
          /// </summary>
          static AssistFactory()
          {
              Instance = new AssistFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDAssist).TypeHandle);
          }

          public override object CreateInstance(System.ComponentModel.Component AOwner)
          {
              return new TLMDAssist(AOwner);
          }
      }

      /// <summary>
      /// Bit masks tested against the component state (loading, destroying, designing) and, for
      /// csAcceptsControls, cleared from ControlStyle in the constructor.
      /// </summary>
      private const int csLoading = 1;
      private const int csDestroying = 8;
      private const int csDesigning = 16;
      private const int csAcceptsControls = 1;

      internal string FAbout;
      /// <summary>
      /// Currently shown page, or null. Only SetActivePage assigns it.
      /// </summary>
      internal TLMDAssistPage FActivePage;
      internal TLMDAssistButtons FButtons;
      /// <summary>
      /// Five buttons indexed by the TLMDInternalButtons value, from btnCustom to btnCancel. The
      /// constructor creates them and they are never replaced.
      /// </summary>
      internal TLMDButton [] FBtns;
      internal bool FShowLine;
      internal bool FCompleted;
      /// <summary>
      /// Per-index caption overrides. Entry N replaces built-in caption N whenever it is non-empty
      /// (see GetButtonCaption).
      /// </summary>
      internal TStrings FCustomStrings;
      internal int FLineMargin;
      internal int FBtnWidth;
      internal int FBtnGap;
      internal int FBtnMargin;
      internal int FBtnHeight;
      internal Borland.Vcl.Classes.TNotifyEvent FOnCancel;
      internal Borland.Vcl.Classes.TNotifyEvent FOnChange;
      internal Borland.Vcl.Classes.TNotifyEvent FOnCustom;
      internal TLMDStandardEvent FOnComplete;
      internal TLMDAssistPageChangeEvent FOnPageChange;
      /// <summary>
      /// Pages in navigation order. FindNextPage, FirstPage, LastPage and GetChildren all walk this
      /// list, so its order defines the wizard sequence.
      /// </summary>
      internal TList FPages;
      /// <summary>
      /// Page area computed by the last AlignControls. Paint uses its Bottom to place the separator
      /// line.
      /// </summary>
      internal Borland.Vcl.Types.TRect FCRect;

      /// <summary>
      /// A null value clears the active page: the old page only gets its after-show event and is
      /// not hidden. A non-null value is ignored if it is already active or not in FPages. The
      /// OnChanging handler can veto the switch through its ref flag. The new page is made visible
      /// and brought to front before the old page gets its after-show event and is hidden. The new
      /// page's before-show event fires while it is already visible. OnChange fires last, after the
      /// buttons have been refreshed.
      /// </summary>
      internal void SetActivePage(TLMDAssistPage aValue)
      {
        bool Cancel;
        if (ReferenceEquals(aValue, null))
        {
          if (!ReferenceEquals(FActivePage, null) && !ReferenceEquals(FActivePage.FOnAfterShowPage, null))
            FActivePage.FOnAfterShowPage((object) FActivePage);
          FActivePage = null;
        }
        else
        {
          if (Object.Equals((object) aValue, (object) FActivePage) || FPages.IndexOf((object) aValue) == -1)
            return;
          bool tempCancel = false;
          if (!ReferenceEquals(FOnPageChange, null))
            FOnPageChange(this, aValue, ref tempCancel);
          Cancel = tempCancel;
          if (Cancel)
            return;
          // Alignment of the new page's children is suspended until the switch is complete and
          // resumes at EnableAlign below.
          aValue.DisableAlign();
          aValue.Visible = true;
          aValue.BringToFront();
          // Focus moves into the page only at runtime and only when the page can take focus.
          if (((int) TComponentHelper.get_ComponentState(aValue) & csDesigning) == 0 && ((TWinControl) aValue).CanFocus())
            ((TWinControl) aValue).SelectFirst();
          if (!ReferenceEquals(FActivePage, null))
          {
            if (!ReferenceEquals(FActivePage.FOnAfterShowPage, null))
              FActivePage.FOnAfterShowPage((object) FActivePage);
            FActivePage.Visible = false;
          }
          if (!ReferenceEquals(aValue.FOnBeforeShowPage, null))
            aValue.FOnBeforeShowPage((object) aValue);
          FActivePage = aValue;
          SetMoveBtnState();
          // SetMoveBtnState has already set the Finish caption in this case. This branch only
          // stores 5 in the Next button's Tag, so a later AssignBtnCaptions loads caption index 5
          // for it.
          if (ReferenceEquals(FindNextPage(FActivePage, true, true), null))
            FBtns[(int) TLMDInternalButtons.btnNext].Tag = (sbyte) 5;
          else
            SetButtonCaption(TLMDInternalButtons.btnNext, TLMDInternalButtonStrings.asNext);
          aValue.EnableAlign();
          if (ReferenceEquals(FOnChange, null))
            return;
          FOnChange((object) this);
        }
      }

      /// <summary>
      /// Only Custom, help and Cancel are toggled here. Prev and Next keep their visibility
      /// whatever flags are set. During loading the relayout is skipped, and alignment after
      /// loading places the buttons.
      /// </summary>
      internal void SetButtons(TLMDAssistButtons aValue)
      {
        if (aValue == FButtons)
          return;
        FButtons = aValue;
        FBtns[(int) TLMDInternalButtons.btnCustom].Visible = (FButtons & TLMDAssistButtons.abCustom) != 0;
        FBtns[(int) TLMDInternalButtons.btnhelp].Visible = (FButtons & TLMDAssistButtons.abHelp) != 0;
        FBtns[(int) TLMDInternalButtons.btnCancel].Visible = (FButtons & TLMDAssistButtons.abCancel) != 0;
        if (((int) TComponentHelper.get_ComponentState(this) & csLoading) != 0)
          return;
        Realign();
      }

      /// <summary>
      /// Index 0 is Completed and index 1 is ShowLine. Any other index does nothing.
      /// </summary>
      internal void SetBoolean(int Index, bool aValue)
      {
        switch (Index)
        {
          case 0:
            if (aValue == FCompleted)
              break;
            FCompleted = aValue;
            // When the wizard is completed, Prev is always disabled. If a Cancel button is shown,
            // Next is disabled and Cancel becomes the default "Close" button with modal result 1,
            // while Next's caption becomes Finish. Without Cancel, Next stays enabled and reads
            // Close, so it is the only way out.
            if (FCompleted)
            {
              FBtns[(int) TLMDInternalButtons.btnPrev].Enabled = false;
              FBtns[(int) TLMDInternalButtons.btnNext].Enabled = (FButtons & TLMDAssistButtons.abCancel) == 0;
              if ((FButtons & TLMDAssistButtons.abCancel) != 0)
              {
                TLMDButton tlmdButton = FBtns[(int) TLMDInternalButtons.btnCancel];
                tlmdButton.Cancel = false;
                SetButtonCaption(TLMDInternalButtons.btnCancel, TLMDInternalButtonStrings.asClose);
                tlmdButton.Default = true;
                tlmdButton.ModalResult = (TModalResult)1;
                SetButtonCaption(TLMDInternalButtons.btnNext, TLMDInternalButtonStrings.asFinish);
              }
              else
                SetButtonCaption(TLMDInternalButtons.btnNext, TLMDInternalButtonStrings.asClose);
              break;
            }
            // Clearing Completed recomputes Prev/Next and restores Cancel as the cancel key with
            // modal result 2 and its Cancel caption. This restore runs even when the Cancel button
            // is hidden.
            SetMoveBtnState();
            TLMDButton tlmdButton1 = FBtns[(int) TLMDInternalButtons.btnCancel];
            tlmdButton1.Cancel = true;
            SetButtonCaption(TLMDInternalButtons.btnCancel, TLMDInternalButtonStrings.asCancel);
            tlmdButton1.Default = false;
            tlmdButton1.ModalResult = (TModalResult)2;
            break;
          case 1:
            if (aValue == FShowLine)
              break;
            FShowLine = aValue;
            Invalidate();
            break;
        }
      }

      /// <summary>
      /// The string index is stored in Tag before the caption is set, so AssignBtnCaptions can
      /// later rebuild the same caption from the Tag alone, for example after CustomStrings
      /// changes.
      /// </summary>
      internal void SetButtonCaption(TLMDInternalButtons Index, TLMDInternalButtonStrings aValue)
      {
        FBtns[(int) Index].Tag = (sbyte) (byte) aValue;
        FBtns[(int) Index].Caption = GetButtonCaption((int) (byte) aValue);
      }

      /// <summary>
      /// The list is copied into FCustomStrings rather than referenced, and every caption is
      /// rebuilt from the buttons' current Tags.
      /// </summary>
      internal void SetCustomStrings(TStrings aValue)
      {
        FCustomStrings.Assign(aValue);
        AssignBtnCaptions();
      }

      /// <summary>
      /// Index 0 to 4 maps to BtnGap, BtnHeight, BtnMargin, BtnWidth and LineMargin. An unchanged
      /// value returns early. While loading, button sizes are not pushed to the buttons, because
      /// Loaded calls AssignBtnProperties afterwards.
      /// </summary>
      internal void SetInteger(int Index, int aValue)
      {
        switch (Index)
        {
          case 0:
            if (aValue == FBtnGap)
              return;
            FBtnGap = aValue;
            break;
          case 1:
            if (aValue == FBtnHeight)
              return;
            FBtnHeight = aValue;
            break;
          case 2:
            if (aValue == FBtnMargin)
              return;
            FBtnMargin = aValue;
            break;
          case 3:
            if (aValue == FBtnWidth)
              return;
            FBtnWidth = aValue;
            break;
          case 4:
            if (aValue == FLineMargin)
              return;
            FLineMargin = aValue;
            break;
        }
        if (((int) TComponentHelper.get_ComponentState(this) & csLoading) == 0)
          AssignBtnProperties();
        Invalidate();
        Realign();
      }

      /// <summary>
      /// Prev is enabled only if the control is enabled, the wizard is not completed and an
      /// included page precedes the active one. Next is enabled if the control is enabled, the
      /// active page exists and reports Completed, and the wizard is not completed with a Cancel
      /// button shown. Next reads Finish when no included page follows, which includes the case
      /// where no page is active, since FindNextPage returns null for a null page.
      /// </summary>
      internal void SetMoveBtnState()
      {
        FBtns[(int) TLMDInternalButtons.btnPrev].Enabled = Enabled && !FCompleted && !ReferenceEquals(FindNextPage(FActivePage, false, true), null);
        FBtns[(int) TLMDInternalButtons.btnNext].Enabled = Enabled && !(FCompleted && (Buttons & TLMDAssistButtons.abCancel) != 0) && !ReferenceEquals(FActivePage, null) && ActivePage.Completed;
        if (ReferenceEquals(FindNextPage(FActivePage, true, true), null))
          SetButtonCaption(TLMDInternalButtons.btnNext, TLMDInternalButtonStrings.asFinish);
        else
          SetButtonCaption(TLMDInternalButtons.btnNext, TLMDInternalButtonStrings.asNext);
      }

      internal int GetCount() => FPages.Count;

      internal TLMDButton GetButton(TLMDInternalButtons Index) => FBtns[(int) Index];

      /// <summary>
      /// Example: with CustomStrings holding ["", "Guide"], index 1 returns "Guide" and index 2
      /// falls back to the built-in string 2. Index 0, used by the Custom button, has no built-in
      /// fallback and stays empty unless CustomStrings[0] is set.
      /// </summary>
      internal string GetButtonCaption(int Index)
      {
        string str = "";
        if (FCustomStrings.Count > Index && String.CompareOrdinal(FCustomStrings[Index], "") != 0)
          str = FCustomStrings[Index];
        else if (Index != 0)
          str = AssistStrings.ResAssistStrings[(byte) Index];
        return str;
      }

      internal TLMDAssistPage GetPage(int Index) => ((object) FPages[Index] as TLMDAssistPage);

      /// <summary>
      /// Every button's OnClick points here. The sender is compared with each entry of FBtns to
      /// decide the action.
      /// </summary>
      internal void OnBtnsClick(object Sender)
      {
        if (Object.Equals(Sender, (object) FBtns[(int) TLMDInternalButtons.btnhelp]))
        {
          TWinControl twinControl = ActivePage;
          // Walks up from the active page through its parents until one has a non-default
          // HelpContext. If none has one, help is requested with the default context.
          while (!ReferenceEquals(twinControl, null) && twinControl.HelpContext == new THelpContext())
            twinControl = twinControl.Parent;
          if (!ReferenceEquals(twinControl, null))
            Borland.Vcl.Forms.Unit.Application.HelpContext(twinControl.HelpContext);
          else
            Borland.Vcl.Forms.Unit.Application.HelpContext(new THelpContext());
        }
        else if (Object.Equals(Sender, (object) FBtns[(int) TLMDInternalButtons.btnPrev]))
        {
          PrevPage();
        }
        else if (Object.Equals(Sender, (object) FBtns[(int) TLMDInternalButtons.btnCancel]))
        {
          if (ReferenceEquals(FOnCancel, null))
            return;
          FOnCancel((object) this);
        }
        else if (Object.Equals(Sender, (object) FBtns[(int) TLMDInternalButtons.btnCustom]))
        {
          if (ReferenceEquals(FOnCustom, null))
            return;
          FOnCustom((object) this);
        }
        else
        {
          // Next does nothing without an active page. Before completion it also requires the
          // active page to report Completed.
          if (!Object.Equals(Sender, (object) FBtns[(int) TLMDInternalButtons.btnNext]) || ReferenceEquals(FActivePage, null))
            return;
          if (!FCompleted && !FActivePage.Completed)
            return;
          // If an included page follows, Next simply advances. On the last included page, or once
          // the wizard is already completed, it asks OnCompleted. The handler can keep the wizard
          // open by setting Cancel, which makes Completed false.
          if (!FCompleted && !ReferenceEquals(FindNextPage(ActivePage, true, true), null))
          {
            NextPage();
          }
          else
          {
            bool Cancel = false;
            if (!ReferenceEquals(FOnComplete, null))
              FOnComplete(this, ref Cancel);
            Completed = !Cancel;
          }
        }
      }

      /// <summary>
      /// Runs when the control's Enabled state changes. Prev and Next are recomputed so they also
      /// respect page and completion state, while the other three buttons simply copy Enabled.
      /// </summary>
      [MessageMethod(45068)]
      public virtual void CMEnabledChanged(ref TMessage Message)
      {
        base.CMEnabledChanged(ref Message);
        SetMoveBtnState();
        FBtns[(int) TLMDInternalButtons.btnCancel].Enabled = Enabled;
        FBtns[(int) TLMDInternalButtons.btnhelp].Enabled = Enabled;
        FBtns[(int) TLMDInternalButtons.btnCustom].Enabled = Enabled;
      }

      /// <summary>
      /// Pages get the client area minus a 2-pixel border and a bottom strip of BtnHeight +
      /// 2*BtnMargin. Buttons are then placed right to left inside that strip. Example with a
      /// 400x300 client and the defaults: pages fill (2,2,398,251), and Cancel sits at
      /// (319,266,394,290). A gap of 8 follows Cancel, so Next takes 236 to 311 and Prev sits flush
      /// at 161 to 236. Another gap of 8 comes after Prev and after help.
      /// </summary>
      internal protected override void AlignControls(TControl aControl, ref Borland.Vcl.Types.TRect AnRect)
      {
        Borland.Vcl.Types.TRect rect = AnRect;
        AnRect = Borland.Vcl.Types.Unit.Rect(AnRect.Left + 2, AnRect.Top + 2, AnRect.Right - 2, AnRect.Bottom - (FBtnHeight + 2 * FBtnMargin));
        FCRect = AnRect;
        base.AlignControls(aControl, ref AnRect);
        rect.Top = AnRect.Bottom + 1;
        rect.Right = rect.Right - 6;
        // Counts down from btnCancel and stops when the byte-based counter drops below the first
        // value and wraps to byte.MaxValue.
        for (TLMDInternalButtons index = TLMDInternalButtons.btnCancel; index != (TLMDInternalButtons)byte.MaxValue; --index)
        {
          if (FBtns[(int) index].Visible)
          {
            FBtns[(int) index].BoundsRect = Borland.Vcl.Types.Unit.Rect(rect.Right - FBtnWidth, rect.Top + (FBtnMargin + 2), rect.Right, rect.Bottom - (FBtnMargin - 2));
            rect.Right = FBtns[(int) index].Left;
            if (index == TLMDInternalButtons.btnhelp || index == TLMDInternalButtons.btnPrev || index == TLMDInternalButtons.btnCancel)
              rect.Right = rect.Right - FBtnGap;
          }
          else
            FBtns[(int) index].BoundsRect = Borland.Vcl.Types.Unit.Rect(-20, 0, 0, 0);
        }
      }

      /// <summary>
      /// Reads each button's Tag as a caption index. Whatever index SetButtonCaption last stored is
      /// kept, so Finish or Close survives a caption refresh.
      /// </summary>
      internal protected void AssignBtnCaptions()
      {
        for (TLMDInternalButtons Index = TLMDInternalButtons.btnCustom; Index <= TLMDInternalButtons.btnCancel; ++Index)
          FBtns[(int) Index].Caption = GetButtonCaption(Convert.ToInt32(FBtns[(int) Index].Tag));
      }

      /// <summary>
      /// Resets size, Tag and default/cancel roles to the initial layout. The Tag reset returns
      /// Next to index 3 and Cancel to index 4, which undoes any Finish or Close caption choice
      /// before the captions are rebuilt.
      /// </summary>
      internal protected void AssignBtnProperties()
      {
        for (TLMDInternalButtons Index = TLMDInternalButtons.btnCustom; Index <= TLMDInternalButtons.btnCancel; ++Index)
        {
          TLMDButton tlmdButton = FBtns[(int) Index];
          tlmdButton.Width = FBtnWidth;
          tlmdButton.Height = FBtnHeight;
          switch (Index)
          {
            // The Custom button takes the default branch: it gets the new size, but its Tag and
            // caption index stay as they were.
            case TLMDInternalButtons.btnhelp:
              tlmdButton.Tag = (sbyte) 1;
              continue;
            case TLMDInternalButtons.btnPrev:
              tlmdButton.Tag = (sbyte) 2;
              continue;
            case TLMDInternalButtons.btnNext:
              tlmdButton.Tag = (sbyte) 3;
              tlmdButton.Default = true;
              continue;
            case TLMDInternalButtons.btnCancel:
              tlmdButton.Tag = (sbyte) 4;
              tlmdButton.Cancel = true;
              tlmdButton.ModalResult = (TModalResult) 2;
              continue;
            default:
              continue;
          }
        }
        AssignBtnCaptions();
      }

      /// <summary>
      /// With ShowLine, an etched line runs across the top of the button strip, just below the
      /// pages (FCRect), LineMargin pixels in from the left and right edges.
      /// </summary>
      internal protected override void Paint()
      {
        if (!FShowLine)
          return;
        // With the example layout, where the page rectangle bottom is 251, the etched line
        // occupies y 252 to 254, from x = LineMargin to ClientWidth - LineMargin.
        Borland.Vcl.Types.TRect rect = Borland.Vcl.Types.Unit.Rect(FLineMargin, FCRect.Bottom + 1, ClientWidth - FLineMargin, FCRect.Bottom + 3);
        Borland.Vcl.Windows.Unit.DrawEdge(Canvas.Handle, ref rect, (uint) Borland.Vcl.Windows.Unit.EDGE_ETCHED, (uint) Borland.Vcl.Windows.Unit.BF_TOP);
      }

      /// <summary>
      /// ORs two extra window style flags into the creation parameters.
      /// </summary>
      internal protected override void CreateParams(ref TCreateParams Params)
      {
        base.CreateParams(ref Params);
        Params.Style = Params.Style | 33554432U | 67108864U;
      }

      /// <summary>
      /// Returns null when CurPage is null or not in FPages, or when no suitable page lies in the
      /// chosen direction. With CheckInclude, pages whose Included is false are skipped. Example:
      /// for [A, B (excluded), C], FindNextPage(A, true, true) gives C, while FindNextPage(A, true,
      /// false) gives B.
      /// </summary>
      internal protected TLMDAssistPage FindNextPage(TLMDAssistPage CurPage, bool GoForward, bool CheckInclude)
      {
        int index = FPages.IndexOf((object) CurPage);
        TLMDAssistPage tlmdAssistPage = null;
        if (!ReferenceEquals(CurPage, null) && index != -1)
        {
          if (GoForward)
          {
            ++index;
            for (; index < FPages.Count; ++index)
            {
              if (!CheckInclude || ((TLMDAssistPage) FPages[index]).Included)
              {
                tlmdAssistPage = (TLMDAssistPage) FPages[index];
                break;
              }
            }
          }
          else
          {
            --index;
            if (index >= 0)
            {
              do
              {
                if (!CheckInclude || ((TLMDAssistPage) FPages[index]).Included)
                {
                  tlmdAssistPage = (TLMDAssistPage) FPages[index];
                  break;
                }
                --index;
              }
              while (index >= 0);
            }
          }
        }
        return tlmdAssistPage;
      }

      /// <summary>
      /// Runs after streaming. Sizes and captions are applied once all properties have been read.
      /// Only at runtime is the first included page activated and the buttons refreshed; at design
      /// time the streamed state is left as it is.
      /// </summary>
      internal protected override void Loaded()
      {
        base.Loaded();
        AssignBtnProperties();
        AssignBtnCaptions();
        if (((int) TComponentHelper.get_ComponentState(this) & csDesigning) != 0)
          return;
        InitPages();
      }

      internal protected override Component GetChildOwner() => base.GetChildOwner();

      /// <summary>
      /// The defaults set here match the DefaultValue attributes on the properties below. The page
      /// class is registered once per process, guarded by the shared Unit.asRegistered flag.
      /// </summary>
      public TLMDAssist(Component AnOwner)
        : base(AnOwner)
      {
        FBtns = new TLMDButton[5];
        // Clears the csAcceptsControls bit, so controls cannot be dropped straight onto the
        // assist. Pages are parented through InsertPage instead.
        ControlStyle = ControlStyle & unchecked((TControlStyle) ~csAcceptsControls);
        Align = TAlign.alClient;
        FCustomStrings = new TStringList();
        FPages = new TList();
        if (!Unit.asRegistered)
        {
          Borland.Vcl.Classes.Unit.RegisterClass((ComponentClass) TLMDAssistPage.PageCreator.Instance);
          Unit.asRegistered = true;
        }
        FBtnHeight = 25;
        FBtnWidth = 75;
        FBtnMargin = 12;
        FBtnGap = 8;
        FShowLine = true;
        FLineMargin = 4;
        FButtons = TLMDAssistButtons.abCancel;
        TLMDInternalButtons Index = TLMDInternalButtons.btnCustom;
        do
        {
          // Each button is owned and parented by this control, and its TabOrder equals its enum
          // position, so tabbing follows the button order from Custom to Cancel.
          FBtns[(int) Index] = new TLMDButton(this);
          TLMDButton tlmdButton = FBtns[(int) Index];
          tlmdButton.Parent = (TWinControl) this;
          tlmdButton.TabOrder = (TTabOrder) (sbyte) (byte) Index;
          tlmdButton.OnClick = (Borland.Vcl.Classes.TNotifyEvent) this.OnBtnsClick;
          switch (Index)
          {
            case TLMDInternalButtons.btnCustom:
              tlmdButton.Tag = (sbyte) 0;
              tlmdButton.Visible = false;
              break;
            case TLMDInternalButtons.btnhelp:
              tlmdButton.Visible = false;
              tlmdButton.Tag = (sbyte) 1;
              break;
            case TLMDInternalButtons.btnPrev:
              tlmdButton.Tag = (sbyte) 2;
              break;
            case TLMDInternalButtons.btnNext:
              tlmdButton.Tag = (sbyte) 3;
              tlmdButton.Default = true;
              break;
            case TLMDInternalButtons.btnCancel:
              tlmdButton.Cancel = true;
              tlmdButton.Tag = (sbyte) 4;
              tlmdButton.ModalResult = (TModalResult) 2;
              break;
          }
        }
        while (++Index <= TLMDInternalButtons.btnCancel);
        // At runtime the constructor leaves captions empty. They are filled by Loaded or by later
        // SetButtonCaption and AssignBtnCaptions calls. Only at design time are they assigned
        // here.
        if (((int) TComponentHelper.get_ComponentState(this) & csDesigning) == 0)
          return;
        AssignBtnCaptions();
      }

      /// <summary>
      /// The Disposed_ flag makes repeated calls return at once. The page list and the string list
      /// are freed before the base destructor runs, so FPages is null from that point on;
      /// RemovePage allows for this.
      /// </summary>
      public override void Destroy()
      {
        if (Disposed_)
          return;
        object obj1 = FPages;
        Borland.Vcl.SysUtils.Unit.FreeAndNil(ref obj1);
        FPages = obj1 as TList;
        object obj2 = FCustomStrings;
        Borland.Vcl.SysUtils.Unit.FreeAndNil(ref obj2);
        FCustomStrings = obj2 as TStrings;
        base.Destroy();
        Disposed_ = true;
      }

      /// <summary>
      /// Hands each page to Proc in FPages order, so pages are streamed in navigation order. With
      /// no pages, Proc is never called. Root is not used.
      /// </summary>
      public override void GetChildren(TGetChildProc Proc, Component Root)
      {
        int Index = 0;
        int num = FPages.Count - 1;
        int index;
        if (Index > num)
          return;
        do
        {
          Proc(FPages[Index] as Component);
          index = Index + 1;
          Index = index;
        }
        while (index != num + 1);
      }

      /// <summary>
      /// Activates the first page whose Included is true. If none is included, ActivePage stays
      /// unchanged. The switch still goes through SetActivePage, so OnChanging can veto it.
      /// </summary>
      public void FirstPage()
      {
        if (FPages.Count <= 0)
          return;
        for (int index = 0; index < Count; ++index)
        {
          if (((TLMDAssistPage) FPages[index]).Included)
          {
            ActivePage = (TLMDAssistPage) FPages[index];
            break;
          }
        }
      }

      /// <summary>
      /// Shows the first included page and then refreshes Prev/Next. Loaded calls this at runtime.
      /// </summary>
      public void InitPages()
      {
        FirstPage();
        SetMoveBtnState();
      }

      /// <summary>
      /// A page already in the list is not added twice but is still re-parented. Outside loading it
      /// becomes the active page at once, unless OnChanging vetoes the switch.
      /// </summary>
      public void InsertPage(TLMDAssistPage aValue)
      {
        if (ReferenceEquals(aValue, null))
          return;
        if (FPages.IndexOf((object) aValue) == -1)
          FPages.Add((object) aValue);
        aValue.Parent = (TWinControl) this;
        if (((int) TComponentHelper.get_ComponentState(this) & csLoading) != 0)
          return;
        ActivePage = aValue;
      }

      /// <summary>
      /// Mirror of FirstPage: it searches from the end of the list for the last included page.
      /// </summary>
      public void LastPage()
      {
        if (FPages.Count <= 0)
          return;
        for (int index = Count - 1; index >= 0; --index)
        {
          if (((TLMDAssistPage) FPages[index]).Included)
          {
            ActivePage = (TLMDAssistPage) FPages[index];
            break;
          }
        }
      }

      /// <summary>
      /// Only reorders FPages. The active page and the button states are not touched, so call
      /// VerifyNext afterwards if Prev/Next or the Finish caption depend on the new order.
      /// </summary>
      public void MovePage(int OldIndex, int NewIndex) => FPages.Move(OldIndex, NewIndex);

      /// <summary>
      /// Requires ActivePage to be non-null, since its handler field is read directly. The page's
      /// own next-page handler can veto the move before the next included page is looked up. On the
      /// last included page nothing happens.
      /// </summary>
      public void NextPage()
      {
        bool Cancel = false;
        if (!ReferenceEquals(ActivePage.FOnNextPage, null))
          ActivePage.FOnNextPage(this, ref Cancel);
        if (Cancel)
          return;
        TLMDAssistPage nextPage = FindNextPage(ActivePage, true, true);
        if (ReferenceEquals(nextPage, null))
          return;
        ActivePage = nextPage;
      }

      /// <summary>
      /// Same flow as NextPage, but backward. It uses the page's prev-page handler and the
      /// preceding included page.
      /// </summary>
      public void PrevPage()
      {
        bool Cancel = false;
        if (!ReferenceEquals(ActivePage.FOnPrevPage, null))
          ActivePage.FOnPrevPage(this, ref Cancel);
        if (Cancel)
          return;
        TLMDAssistPage nextPage = FindNextPage(ActivePage, false, true);
        if (ReferenceEquals(nextPage, null))
          return;
        ActivePage = nextPage;
      }

      /// <summary>
      /// Before deleting, another page becomes active: the next page in the list, else the previous
      /// one, ignoring Included. This happens even if the removed page was not active. If it was
      /// the only page, the neighbour is null and SetActivePage clears the active page. The page's
      /// back reference to this control is cleared afterwards.
      /// </summary>
      public void RemovePage(TLMDAssistPage aValue)
      {
        int index = !ReferenceEquals(FPages, null) ? FPages.IndexOf((object) aValue) : -1;
        if (index != -1)
        {
          if (FPages.Count > 0)
          {
            TLMDAssistPage tlmdAssistPage = FindNextPage(aValue, true, false) ?? FindNextPage(aValue, false, false);
            ActivePage = tlmdAssistPage;
          }
          FPages.Delete(index);
          aValue.FAssistControl = null;
        }
        // Outside destruction, an empty list leaves no active page. This check is skipped once
        // Destroy has set FPages to null.
        if (ReferenceEquals(FPages, null) || ((int) TComponentHelper.get_ComponentState(this) & csDestroying) != 0 || FPages.Count != 0)
          return;
        ActivePage = null;
      }

      /// <summary>
      /// Public entry that recomputes the Prev/Next enabled states and the Next caption. Useful
      /// after a page changes its Completed or Included state.
      /// </summary>
      public void VerifyNext() => SetMoveBtnState();

      [Browsable(false)]
      public int Count { get { return GetCount(); } }

      /// <summary>
      /// Setting this goes through SetBoolean(0), which switches the button roles between
      /// navigation and finish/close.
      /// </summary>
      [Browsable(false)]
      public bool Completed { get { return FCompleted; } set { SetBoolean(0, value); } }

      [Browsable(false)]
      [IndexerName("Button")]
      public TLMDButton this[TLMDInternalButtons Index] { get { return GetButton(Index); } }

      public TLMDAssistPage get_Page(int Index) => GetPage(Index);

      [return: TLMDAboutVar]
      public string get_About() => FAbout;
      public void set_About([TLMDAboutVar] string Value) => FAbout = Value;

      /// <summary>
      /// Returning false keeps About out of the stored form data.
      /// </summary>
      public bool stored_About() => false;

      [Browsable(true)]
      public TLMDAssistPage ActivePage { get { return FActivePage; } set { SetActivePage(value); } }

      [DefaultValue((short) 5)]
      [Browsable(true)]
      public new TAlign Align { get { return base.Align; } set { base.Align = value; } }

      [DefaultValue(8)]
      [Browsable(true)]
      public int BtnGap { get { return FBtnGap; } set { SetInteger(0, value); } }

      [Browsable(true)]
      [DefaultValue(25)]
      public int BtnHeight { get { return FBtnHeight; } set { SetInteger(1, value); } }

      [Browsable(true)]
      [DefaultValue(12)]
      public int BtnMargin { get { return FBtnMargin; } set { SetInteger(2, value); } }

      [DefaultValue(75)]
      [Browsable(true)]
      public int BtnWidth { get { return FBtnWidth; } set { SetInteger(3, value); } }

      public new TColor get_Color() => base.Color;
      public new void set_Color(TColor Value) => base.Color = Value;
      public new bool stored_Color() => base.stored_Color();

      [Browsable(true)]
      public TStrings CustomStrings { get { return FCustomStrings; } set { SetCustomStrings(value); } }

      [Browsable(true)]
      [DefaultValue((short) -12)]
      public new TCursor DragCursor { get { return base.DragCursor; } set { base.DragCursor = value; } }

      [DefaultValue((short) 0)]
      [Browsable(true)]
      public new TDragMode DragMode { get { return base.DragMode; } set { base.DragMode = value; } }

      public new bool get_Enabled() => base.Enabled;
      public new void set_Enabled(bool Value) => base.Enabled = Value;
      public new bool stored_Enabled() => base.stored_Enabled();

      public new TFont get_Font() => base.Font;
      public new void set_Font(TFont Value) => base.Font = Value;
      public new bool stored_Font() => base.stored_Font();

      [Browsable(true)]
      [DefaultValue((short) 4)]
      public TLMDAssistButtons Buttons { get { return FButtons; } set { SetButtons(value); } }

      [Browsable(true)]
      [DefaultValue(4)]
      public int LineMargin { get { return FLineMargin; } set { SetInteger(4, value); } }

      [DefaultValue((short) -1)]
      [Browsable(true)]
      public new bool ParentColor { get { return base.ParentColor; } set { base.ParentColor = value; } }

      [DefaultValue((short) -1)]
      [Browsable(true)]
      public new bool ParentFont { get { return base.ParentFont; } set { base.ParentFont = value; } }

      [DefaultValue((short) -1)]
      [Browsable(true)]
      public new bool ParentShowHint { get { return base.ParentShowHint; } set { base.ParentShowHint = value; } }

      [Browsable(true)]
      public new TPopupMenu PopupMenu { get { return base.PopupMenu; } set { base.PopupMenu = value; } }

      public new bool get_ShowHint() => base.ShowHint;
      public new void set_ShowHint(bool Value) => base.ShowHint = Value;
      public new bool stored_ShowHint() => base.stored_ShowHint();

      [Browsable(true)]
      [DefaultValue((short) -1)]
      public bool ShowLine { get { return FShowLine; } set { SetBoolean(1, value); } }

      [Browsable(true)]
      [DefaultValue((short) -1)]
      public new TTabOrder TabOrder { get { return base.TabOrder; } set { base.TabOrder = value; } }

      [Browsable(true)]
      [DefaultValue((short) 0)]
      public new bool TabStop { get { return base.TabStop; } set { base.TabStop = value; } }

      public new bool get_Visible() => base.Visible;
      public new void set_Visible(bool Value) => base.Visible = Value;
      public new bool stored_Visible() => base.stored_Visible();

      [MethodImpl(MethodImplOptions.Synchronized)]
      public Borland.Vcl.Classes.TNotifyEvent get_OnCancelClick() => FOnCancel;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnCancelClick(Borland.Vcl.Classes.TNotifyEvent Value) => FOnCancel = Value;
      /// <summary>
      /// Each event holds a single handler. Adding replaces any handler already set, and removing
      /// clears it only if the same delegate is passed. The accessors are synchronized on this
      /// instance.
      /// </summary>
      public event Borland.Vcl.Classes.TNotifyEvent OnCancelClick { [MethodImpl(MethodImplOptions.Synchronized)] add => set_OnCancelClick(value); [MethodImpl(MethodImplOptions.Synchronized)] remove { if ((object) get_OnCancelClick() != (object) value) return; set_OnCancelClick(null); } }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public Borland.Vcl.Classes.TNotifyEvent get_OnChange() => FOnChange;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnChange(Borland.Vcl.Classes.TNotifyEvent Value) => FOnChange = Value;
      public event Borland.Vcl.Classes.TNotifyEvent OnChange { [MethodImpl(MethodImplOptions.Synchronized)] add => set_OnChange(value); [MethodImpl(MethodImplOptions.Synchronized)] remove { if ((object) get_OnChange() != (object) value) return; set_OnChange(null); } }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public Borland.Vcl.Classes.TNotifyEvent get_OnCustomClick() => FOnCustom;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnCustomClick(Borland.Vcl.Classes.TNotifyEvent Value) => FOnCustom = Value;
      public event Borland.Vcl.Classes.TNotifyEvent OnCustomClick { [MethodImpl(MethodImplOptions.Synchronized)] add => set_OnCustomClick(value); [MethodImpl(MethodImplOptions.Synchronized)] remove { if ((object) get_OnCustomClick() != (object) value) return; set_OnCustomClick(null); } }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public TLMDStandardEvent get_OnCompleted() => FOnComplete;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnCompleted(TLMDStandardEvent Value) => FOnComplete = Value;
      public event TLMDStandardEvent OnCompleted { [MethodImpl(MethodImplOptions.Synchronized)] add => set_OnCompleted(value); [MethodImpl(MethodImplOptions.Synchronized)] remove { if ((object) get_OnCompleted() != (object) value) return; set_OnCompleted(null); } }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public TLMDAssistPageChangeEvent get_OnChanging() => FOnPageChange;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public void set_OnChanging(TLMDAssistPageChangeEvent Value) => FOnPageChange = Value;
      public event TLMDAssistPageChangeEvent OnChanging { [MethodImpl(MethodImplOptions.Synchronized)] add => set_OnChanging(value); [MethodImpl(MethodImplOptions.Synchronized)] remove { if ((object) get_OnChanging() != (object) value) return; set_OnChanging(null); } }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TDragDropEvent get_OnDragDrop() => base.OnDragDrop;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnDragDrop(TDragDropEvent Value) => base.OnDragDrop = Value;

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TDragOverEvent get_OnDragOver() => base.OnDragOver;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnDragOver(TDragOverEvent Value) => base.OnDragOver = Value;

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TEndDragEvent get_OnEndDrag() => base.OnEndDrag;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnEndDrag(TEndDragEvent Value) => base.OnEndDrag = Value;

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new Borland.Vcl.Classes.TNotifyEvent get_OnEnter() => base.OnEnter;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnEnter(Borland.Vcl.Classes.TNotifyEvent Value) => base.OnEnter = Value;

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new Borland.Vcl.Classes.TNotifyEvent get_OnExit() => base.OnExit;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnExit(Borland.Vcl.Classes.TNotifyEvent Value) => base.OnExit = Value;

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TMouseEvent get_OnMouseDown() => base.OnMouseDown;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnMouseDown(TMouseEvent Value) => base.OnMouseDown = Value;

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TMouseMoveEvent get_OnMouseMove() => base.OnMouseMove;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnMouseMove(TMouseMoveEvent Value) => base.OnMouseMove = Value;

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TMouseEvent get_OnMouseUp() => base.OnMouseUp;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnMouseUp(TMouseEvent Value) => base.OnMouseUp = Value;

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TStartDragEvent get_OnStartDrag() => base.OnStartDrag;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnStartDrag(TStartDragEvent Value) => base.OnStartDrag = Value;

      public new TAnchors get_Anchors() => base.Anchors;
      public new void set_Anchors(TAnchors Value) => base.Anchors = Value;
      public new bool stored_Anchors() => base.stored_Anchors();

      [Browsable(true)]
      public new TSizeConstraints Constraints { get { return base.Constraints; } [param: In] set { base.Constraints = value; } }

      [DefaultValue((short) 0)]
      [Browsable(true)]
      public new TDragKind DragKind { get { return base.DragKind; } set { base.DragKind = value; } }

      public new TBiDiMode get_BiDiMode() => base.BiDiMode;
      public new void set_BiDiMode(TBiDiMode Value) => base.BiDiMode = Value;
      public new bool stored_BiDiMode() => base.stored_BiDiMode();

      [Browsable(true)]
      [DefaultValue((short) -1)]
      public new bool ParentBiDiMode { get { return base.ParentBiDiMode; } set { base.ParentBiDiMode = value; } }

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TEndDragEvent get_OnEndDock() => base.OnEndDock;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnEndDock(TEndDragEvent Value) => base.OnEndDock = Value;

      [MethodImpl(MethodImplOptions.Synchronized)]
      public new TStartDockEvent get_OnStartDock() => base.OnStartDock;
      [MethodImpl(MethodImplOptions.Synchronized)]
      public new void set_OnStartDock(TStartDockEvent Value) => base.OnStartDock = Value;

      /// <summary>
      /// Forces Unit's class constructor to run before TLMDAssist is used, so statics such as
      /// Unit.asRegistered are initialised.
      /// </summary>
      static TLMDAssist() => RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }
  }
}
