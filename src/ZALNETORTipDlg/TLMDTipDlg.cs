/*
 * A tip-of-the-day dialog component: each run builds a form in code that shows one string from a
 * tip list, with Next/Previous navigation and a "show at start" check box. ExecuteEnh creates and
 * lays out the controls, resets the navigation state, wires the handlers and passes the form to
 * BaseExecute. FormActivate shows the first tip. GetTip picks new tips and records each tip index
 * as a string in Last, and lasttip steps back through that history. The control fields and Last
 * exist only during one ExecuteEnh call: the form owns the controls, and FormDestroy frees Last
 * when the form is destroyed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORSimplePanel;

namespace ZALNETOR.Vcl.ZALNETORTipDlg
{
	public partial class TLMDTipDlg : TLMDBaseDialog
	{
		/// <summary>
		/// Tip texts; every change runs DoChange, which removes empty lines.
		/// </summary>
		internal TStringList FTips;
		/// <summary>
		/// Chooses random over sequential picking in GetTip; the constructor sets it to true.
		/// </summary>
		internal bool FShowRandom;
		/// <summary>
		/// When true, the check box is hidden, the form is cut off above it, and FShowStart keeps
		/// its value after the dialog closes.
		/// </summary>
		internal bool FHide;
		/// <summary>
		/// Index of the tip to show first; -1 means none, and ExecuteEnh ignores any value outside
		/// the list.
		/// </summary>
		internal int FFirst;
		/// <summary>
		/// Set for each run when FFirst is valid; GetTip clears it after using FFirst once.
		/// </summary>
		internal bool FFirstFlag;
		internal TLMDTipsDialogMode FMode;
		internal bool FShowStart;
		internal string FCaptionHeader;
		internal string FCaptionHelp;
		internal THelpContext FHelpContext;
		/// <summary>
		/// Position in Last (not in FTips) of the tip on screen.
		/// </summary>
		internal int Actualpos;
		/// <summary>
		/// Guards FormActivate so the first tip is picked only on the first activation of a run.
		/// </summary>
		internal bool show;
		/// <summary>
		/// History of shown tip indices, stored as decimal strings in display order.
		/// </summary>
		internal TStringList Last;
		internal TLMDButton ok;
		internal TLMDButton prev;
		internal TLMDButton next;
		internal TLMDButton help;
		internal TLabel tiplabel;
		internal TLabel tiptitle;
		internal ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox showtips;
		/// <summary>
		/// Copies the strings instead of keeping the caller's list, so FTips stays owned by this
		/// component.
		/// </summary>
		internal void SetTips(TStringList aStrings)
		{
			FTips.Assign(aStrings);
		}
		internal void SetTipsCount(int aInt)
		{
		}
		/// <summary>
		/// The count always follows FTips; SetTipsCount leaves it unchanged and stored_TipsCount
		/// keeps it from being streamed.
		/// </summary>
		internal int GetTipsCount()
		{
			return FTips.Count;
		}
		/// <summary>
		/// The Next button either replays a history entry the user stepped back over or picks a new
		/// tip.
		/// </summary>
		internal void nexttip(object Sender)
		{
			GetTip();
		}
		/// <summary>
		/// Previous button; prev is disabled at position 0, so Actualpos never goes below 0 here.
		/// Example: Last = ["3","7"] and Actualpos 1 gives Actualpos 0, shows FTips[3] and disables
		/// prev.
		/// </summary>
		internal void lasttip(object Sender)
		{
			Actualpos--;
			tiplabel.Caption = GetListTip(Borland.Vcl.SysUtils.Unit.StrToInt(Last.get_Strings(Actualpos)));
			prev.Enabled = Actualpos > 0;
			next.Enabled = FTips.Count > Actualpos + 1;
		}
		/// <summary>
		/// Runs when the form is destroyed at the end of ExecuteEnh, releasing the history made for
		/// that run.
		/// </summary>
		internal void FormDestroy(object Sender)
		{
			Last.Free();
			Last = null;
		}
		internal void DoChange(object Sender)
		{
			// The handler is detached while RemoveEmptyLines edits the list, so those edits do not
			// call DoChange again; finally reattaches it even if removal throws.
			FTips.OnChange = null;
			try
			{
				ZALNETOR.Vcl.ZALNETORUtils.Unit.RemoveEmptyLines(FTips);
			}
			finally
			{
				FTips.OnChange = new TNotifyEvent(DoChange);
			}
		}
		internal void FormActivate(object Sender)
		{
			// OnActivate can fire again when the form is reactivated; the flag keeps a new tip
			// from being picked each time.
			if (!show)
			{
				GetTip();
				prev.Enabled = Actualpos > 0;
				ok.SetFocus();
				show = true;
			}
		}
		internal void helpClick(object Sender)
		{
			// Uses the context that ExecuteEnh copied from FHelpContext onto the button.
			Borland.Vcl.Forms.Unit.Application.HelpContext(help.HelpContext);
		}
		internal string GetListTip(int index)
		{
			string result = null;
			// An out-of-range index yields null, so the label goes blank instead of throwing.
			if (index >= 0 && index < FTips.Count)
				result = FTips.get_Strings(index);
			return result;
		}
		internal void GetTip()
		{
			int i = 0;
			bool found = false;
			TStringList l = Last;
			// If the user has stepped back, move forward through the history rather than pick a
			// new tip.
			if (Actualpos < Last.Count - 1)
			{
				Actualpos++;
				tiplabel.Caption = GetListTip(Borland.Vcl.SysUtils.Unit.StrToInt(Last.get_Strings(Actualpos)));
			}
			else
			{
				// The first-tip choice is honoured once per run.
				if (FFirstFlag)
				{
					i = FFirst;
					FFirstFlag = false;
				}
				else
				{
					// Starting at -1 makes sequential mode try 0, 1, 2 and so on. A candidate is
					// rejected if its string is already in Last. Example: Last = ["0","1"] rejects
					// 0 and 1 and accepts 2. The loop ends only when an unused index exists, which
					// the next.Enabled rule below keeps true whenever Next can be pressed.
					i = -1;
					do
					{
						if (FShowRandom)
							i = Borland.Delphi.System.Unit.Random(FTips.Count);
						else
							i = i + 1;
						found = true;
						int lastIndex = l.Count - 1;
						for (int j = 0; j <= lastIndex; j++)
							if (string.CompareOrdinal(Borland.Vcl.SysUtils.Unit.IntToStr(i), Last.get_Strings(j)) == 0)
							{
								found = false;
								break;
							}
					} while (!found);
				}
				// The new index goes to the end of the history, and Actualpos moves there.
				l.Add(Borland.Vcl.SysUtils.Unit.IntToStr(i));
				tiplabel.Caption = GetListTip(i);
				Actualpos = Last.Count - 1;
			}
			prev.Enabled = Actualpos > 0;
			// Next stays enabled while fewer positions than tips exist. Example: with 5 tips and
			// Actualpos 4 it is disabled, because every tip has been shown.
			next.Enabled = FTips.Count > Actualpos + 1;
		}
		public TLMDTipDlg(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			FShowRandom = true;
			FTips = new TStringList();
			FTips.OnChange = new TNotifyEvent(DoChange);
			FHide = false;
			// -1 marks "no first tip".
			FFirst = -1;
		}
		public override void Dispose()
		{
			if (!Disposed_)
			{
				// The change handler is detached before the list is freed, so DoChange is not
				// wired to a freed list; FreeAndNil goes through an object variable and leaves
				// FTips null.
				FTips.OnChange = null;
				object FTipsObj = FTips;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref FTipsObj);
				FTips = FTipsObj as TStringList;
				base.Dispose();
				Disposed_ = true;
			}
		}
		public override bool Execute()
		{
			// Uses the stored mode and no main form.
			return ExecuteEnh(null, FMode);
		}
		public bool ExecuteEnh(TForm main, TLMDTipsDialogMode Mode)
		{
			bool result = false;
			// Shows only in normal mode, or in start mode when ShowAtStart is set; an empty list
			// gets a warning instead.
			if (Mode == TLMDTipsDialogMode.moStart && FShowStart || Mode == TLMDTipsDialogMode.moNormal)
			{
				if (FTips.Count == 0)
					Borland.Vcl.Dialogs.Unit.MessageDlg(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_TIPERROR"), TMsgDlgType.mtWarning, TMsgDlgButtons.mbOK, 0);
				else
				{
					FMode = Mode;
					TForm dlg = new TForm(null);
					try
					{
						dlg.Font.Color = TColor.clWindowText;
						dlg.BorderStyle = TFormBorderStyle.bsDialog;
						dlg.Font.Name = "MS Sans Serif";
						dlg.Font.Height = -11;
						dlg.Position = TPosition.poDefault;
						// Fixed 96 dpi with scaling off keeps the pixel layout below as written.
						dlg.PixelsPerInch = 96;
						dlg.Scaled = false;
						// Button width is at least 80 and fits the wider of the Next/Previous
						// captions plus 6. Example: captions of 60 and 95 pixels give 101. Every
						// button is right-aligned to x = 417.
						int tmpwidth = 80;
						tmpwidth = Max(tmpwidth, dlg.Canvas.TextWidth(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_TIPNEXT")) + 6);
						tmpwidth = Max(tmpwidth, dlg.Canvas.TextWidth(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_TIPPREV")) + 6);
						ok = new TLMDButton(dlg);
						ok.Parent = dlg;
						ok.Left = 417 - tmpwidth;
						ok.Top = 9;
						ok.Width = tmpwidth;
						ok.Height = 24;
						ok.ModalResult = TModalResult.mrOk;
						ok.Caption = "OK";
						ok.Default = true;
						ok.Cancel = true;
						ok.TabOrder = 0;
						prev = new TLMDButton(dlg);
						prev.Parent = dlg;
						prev.Left = 417 - tmpwidth;
						prev.Top = 69;
						prev.Width = tmpwidth;
						prev.Height = 24;
						prev.TabOrder = 2;
						showtips = new ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox(dlg);
						showtips.Parent = dlg;
						showtips.Left = 5;
						showtips.Top = 202;
						showtips.Width = 300;
						showtips.Height = 18;
						showtips.Flat = UseXP();
						showtips.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_SHOWATSTART");
						showtips.AutoSize = true;
						showtips.TabOrder = 5;
						showtips.State = TCheckBoxState.cbChecked;
						showtips.Transparent = true;
						next = new TLMDButton(dlg);
						next.Parent = dlg;
						next.Left = 417 - tmpwidth;
						next.Top = 42;
						next.Width = tmpwidth;
						next.Height = 24;
						next.TabOrder = 1;
						TLMDButton chapter = new TLMDButton(dlg);
						chapter.Parent = dlg;
						chapter.Left = 417 - tmpwidth;
						chapter.Top = 104;
						chapter.Width = tmpwidth;
						chapter.Height = 24;
						chapter.TabOrder = 3;
						chapter.Visible = false;
						help = new TLMDButton(dlg);
						help.Parent = dlg;
						help.Left = 417 - tmpwidth;
						help.Top = 171;
						help.Width = tmpwidth;
						help.Height = 24;
						help.TabOrder = 4;
						help.Visible = false;
						TLMDSimplePanel panel = new TLMDSimplePanel(dlg);
						panel.Parent = dlg;
						panel.Left = 5;
						panel.Top = 8;
						// The panel fills the space left of the button column with a 12-pixel gap.
						// Example: tmpwidth 80 puts buttons at 337 and makes the panel 325 wide,
						// spanning 5 to 330.
						panel.Width = 417 - tmpwidth - 12;
						panel.Height = 187;
						panel.Bevel.StyleOuter = ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelStyle.bvLowered;
						panel.Bevel.WidthOuter = (ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelWidth)2;
						panel.Color = (TColor)0x00DFFFFF;
						panel.TabOrder = 6;
						tiptitle = new TLabel(dlg);
						tiptitle.Parent = panel;
						tiptitle.Left = 38;
						tiptitle.Top = 22;
						tiptitle.Width = 5;
						tiptitle.Height = 16;
						tiptitle.Font.Style = TFontStyles.fsBold;
						tiptitle.Font.Height = -14;
						tiptitle.ShowAccelChar = false;
						tiptitle.Transparent = true;
						tiplabel = new TLabel(dlg);
						tiplabel.Parent = panel;
						tiplabel.AutoSize = false;
						tiplabel.Left = 38;
						tiplabel.Top = 49;
						// The label leaves 38 pixels on the left for the icon and 30 on the right.
						tiplabel.Width = panel.Width - tiplabel.Left - 30;
						tiplabel.Height = 134;
						tiplabel.Color = (TColor)0x00DFFFFF;
						tiplabel.ShowAccelChar = false;
						tiplabel.Font.Height = -12;
						tiplabel.Transparent = true;
						tiplabel.WordWrap = true;
						ZALNETOR.Vcl.LMDNImage.TLMDNImage im = new ZALNETOR.Vcl.LMDNImage.TLMDNImage(dlg);
						im.Parent = panel;
						im.Left = 5;
						im.Top = 7;
						im.Width = 30;
						im.Height = 40;
						im.Style = ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbAutosize;
						im.TransparentStyle.Color = TColor.clRed;
						im.TransparentStyle.Mode = ZALNETOR.Vcl.ZALNETORGraph.TLMDTransparentMode.tpRestoreBack;
						im.Bitmap.LoadFromResourceName("LMDBMPTIP", "ZALNETOR.Vcl.ZALNETORTools", System.Reflection.Assembly.GetExecutingAssembly(), null);
						ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler styler = new ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler(dlg);
						// Styler and background are created disabled and passed to BaseExecute.
						styler.Enabled = false;
						ZALNETOR.Vcl.ZALNETORBack.TLMDBack back = new ZALNETOR.Vcl.ZALNETORBack.TLMDBack(dlg);
						back.Enabled = false;
						// The help button appears only for a positive help context; an empty
						// CaptionHelp falls back to the resource caption.
						if ((int)FHelpContext > 0)
						{
							help.Visible = true;
							help.Caption = FCaptionHelp;
							help.HelpContext = FHelpContext;
						}
						string tmpcaption;
						if (help.Visible)
						{
							tmpcaption = FCaptionHelp;
							if ((tmpcaption != null ? tmpcaption.Length : 0) == 0)
								help.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_HELP");
						}
						next.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_TIPNEXT");
						prev.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_TIPPREV");
						// An out-of-range FirstHintNumber leaves the flag false, so normal picking
						// applies.
						FFirstFlag = FFirst > -1 && FFirst < FTips.Count ? true : false;
						// This overrides the checked state set when the box was created.
						showtips.State = FShowStart ? TCheckBoxState.cbChecked : TCheckBoxState.cbUnchecked;
						if ((FCaptionHeader != null ? FCaptionHeader.Length : 0) > 0)
							tiptitle.Caption = FCaptionHeader;
						else
							tiptitle.Caption = "Tip...";
						// Hints map by position: 0 OK, 1 chapter, 2 Next, 3 Previous, 4 Help, 5
						// check box; shorter lists leave the rest without hints.
						if (ShowHints && Hints.Count > 0)
						{
							dlg.ShowHint = true;
							ok.Hint = Hints.get_Strings(0);
							if (Hints.Count > 1)
								chapter.Hint = Hints.get_Strings(1);
							if (Hints.Count > 2)
								next.Hint = Hints.get_Strings(2);
							if (Hints.Count > 3)
								prev.Hint = Hints.get_Strings(3);
							if (Hints.Count > 4)
								help.Hint = Hints.get_Strings(4);
							if (Hints.Count > 5)
								showtips.Hint = Hints.get_Strings(5);
						}
						dlg.OnActivate = new TNotifyEvent(FormActivate);
						dlg.OnDestroy = new TNotifyEvent(FormDestroy);
						// Navigation state is reset for each run, and Last is created here and
						// freed by FormDestroy through OnDestroy.
						Actualpos = 0;
						show = false;
						Last = new TStringList();
						help.OnClick = new TNotifyEvent(helpClick);
						prev.OnClick = new TNotifyEvent(lasttip);
						next.OnClick = new TNotifyEvent(nexttip);
						// The width places the button column's right edge, which is always 417, 7
						// pixels from the border, giving 424.
						dlg.ClientWidth = ok.Left + ok.Width + 7;
						if (FHide)
						{
							showtips.Visible = false;
							dlg.ClientHeight = showtips.Top;
						}
						else
							dlg.ClientHeight = showtips.Top + showtips.Height + 6;
						// The check box is read after this call and before the form is freed,
						// while it still exists.
						BaseExecute(dlg, main, chapter, styler, back, "Tips&Tricks " + Borland.Vcl.Forms.Unit.Application.Title + "...");
						if (!FHide)
							FShowStart = showtips.State == TCheckBoxState.cbChecked;
					}
					finally
					{
						// Freeing the form frees the controls it owns and fires OnDestroy; show is
						// reset for the next run.
						dlg.Free();
						show = false;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// From here the properties mostly republish base dialog members unchanged as browsable, or
		/// read and write the fields ExecuteEnh uses.
		/// </summary>
		[BrowsableAttribute(true)]
		[ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
		new public string About
		{
			get
			{
				return base.About;
			}
			set
			{
				base.About = value;
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValue((short)0)]
		new public bool CaptionFill
		{
			get
			{
				return base.CaptionFill;
			}
			set
			{
				base.CaptionFill = value;
			}
		}
		[BrowsableAttribute(true)]
		public string CaptionHeader
		{
			get
			{
				return FCaptionHeader;
			}
			set
			{
				FCaptionHeader = value;
			}
		}
		[BrowsableAttribute(true)]
		public string CaptionHelp
		{
			get
			{
				return FCaptionHelp;
			}
			set
			{
				FCaptionHelp = value;
			}
		}
		[BrowsableAttribute(true)]
		new public string CaptionTitle
		{
			get
			{
				return base.CaptionTitle;
			}
			set
			{
				base.CaptionTitle = value;
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValue((short)32)]
		new public byte Colors
		{
			get
			{
				return base.Colors;
			}
			set
			{
				base.Colors = value;
			}
		}
		[BrowsableAttribute(true)]
		new public string CustomButton
		{
			get
			{
				return base.CustomButton;
			}
			set
			{
				base.CustomButton = value;
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValue((short)-1)]
		new public bool CtlXP
		{
			get
			{
				return base.CtlXP;
			}
			set
			{
				base.CtlXP = value;
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValue((short)0)]
		new public TLMDDlgEffect Effect
		{
			get
			{
				return base.Effect;
			}
			set
			{
				base.Effect = value;
			}
		}
		/// <summary>
		/// Backs FHide, which hides the check box and shortens the form.
		/// </summary>
		[BrowsableAttribute(true)]
		[DefaultValue((short)0)]
		public bool HideShowAtStart
		{
			get
			{
				return FHide;
			}
			set
			{
				FHide = value;
			}
		}
		/// <summary>
		/// Backs FFirst; values outside the tip list are ignored at run time.
		/// </summary>
		[BrowsableAttribute(true)]
		[DefaultValue(-1)]
		public int FirstHintNumber
		{
			get
			{
				return FFirst;
			}
			set
			{
				FFirst = value;
			}
		}
		/// <summary>
		/// A positive value makes the help button visible.
		/// </summary>
		[BrowsableAttribute(true)]
		[DefaultValue(0)]
		public THelpContext HelpContext
		{
			get
			{
				return FHelpContext;
			}
			set
			{
				FHelpContext = value;
			}
		}
		[BrowsableAttribute(true)]
		new public TStrings Hints
		{
			get
			{
				return base.Hints;
			}
			set
			{
				base.Hints = value;
			}
		}
		new public TLMDCustomImageList get_ImageList()
		{
			return base.ImageList;
		}
		new public void set_ImageList(TLMDCustomImageList aValue)
		{
			base.ImageList = aValue;
		}
		new public bool stored_ImageList()
		{
			return base.stored_ImageList();
		}
		[BrowsableAttribute(true)]
		[DefaultValue(0)]
		new public int ImageIndex
		{
			get
			{
				return base.ImageIndex;
			}
			set
			{
				base.ImageIndex = value;
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValue(0)]
		new public int ListIndex
		{
			get
			{
				return base.ListIndex;
			}
			set
			{
				base.ListIndex = value;
			}
		}
		/// <summary>
		/// Compared in ExecuteEnh to decide whether the dialog appears.
		/// </summary>
		[BrowsableAttribute(true)]
		[DefaultValue((short)0)]
		public TLMDTipsDialogMode Mode
		{
			get
			{
				return FMode;
			}
			set
			{
				FMode = value;
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValue((short)5)]
		new public ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition Position
		{
			get
			{
				return base.Position;
			}
			set
			{
				base.Position = value;
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValue((short)0)]
		new public ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel RelatePos
		{
			get
			{
				return base.RelatePos;
			}
			set
			{
				base.RelatePos = value;
			}
		}
		/// <summary>
		/// Seeds the check box and, unless it is hidden, is updated from it after each run.
		/// </summary>
		[BrowsableAttribute(true)]
		[DefaultValue((short)0)]
		public bool ShowAtStart
		{
			get
			{
				return FShowStart;
			}
			set
			{
				FShowStart = value;
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValue((short)-1)]
		new public bool ShowHints
		{
			get
			{
				return base.ShowHints;
			}
			set
			{
				base.ShowHints = value;
			}
		}
		[BrowsableAttribute(true)]
		[DefaultValue((short)-1)]
		public bool ShowRandom
		{
			get
			{
				return FShowRandom;
			}
			set
			{
				FShowRandom = value;
			}
		}
		[BrowsableAttribute(true)]
		public TStringList Tips
		{
			get
			{
				return FTips;
			}
			set
			{
				// The setter copies the given strings into the existing list.
				SetTips(value);
			}
		}
		public int get_TipsCount()
		{
			return GetTipsCount();
		}
		public void set_TipsCount(int aInt)
		{
			SetTipsCount(aInt);
		}
		public bool stored_TipsCount()
		{
			return false;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		new public TNotifyEvent get_OnCustomize()
		{
			return base.get_OnCustomize();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		new public void set_OnCustomize(TNotifyEvent Value)
		{
			base.set_OnCustomize(Value);
		}
		public new event TNotifyEvent OnCustomize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnCustomize += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCustomize -= value;
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		new public TNotifyEvent get_OnCustomClick()
		{
			return base.get_OnCustomClick();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		new public void set_OnCustomClick(TNotifyEvent Value)
		{
			base.set_OnCustomClick(Value);
		}
		public new event TNotifyEvent OnCustomClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnCustomClick += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCustomClick -= value;
			}
		}
		/// <summary>
		/// Forces the static constructor of Unit to run before this class is used.
		/// </summary>
		static TLMDTipDlg()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		/// <summary>
		/// Returns the larger value; ties return i1.
		/// </summary>
		static int Max(int i1, int i2)
		{
			int result = i1;
			if (i2 > i1)
				result = i2;
			return result;
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TipDlgFactory : ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog.BaseDialogClassInfo
		{
			public static new TipDlgFactory Instance;

			public TipDlgFactory()
			{
				FInstanceTypeHandle = typeof(TLMDTipDlg).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog.BaseDialogClassInfo.Prototype;
			}
			/// <summary>
			/// Creates the shared Instance and makes sure TLMDTipDlg's static constructor has run.
			/// </summary>
			static TipDlgFactory()
			{
				Instance = new TLMDTipDlg.TipDlgFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDTipDlg).TypeHandle);
			}
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDTipDlg(AOwner);
			}
		}
	}
}
