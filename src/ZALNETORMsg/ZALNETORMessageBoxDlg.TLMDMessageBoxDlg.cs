/*
 * Configures and shows a modal message dialog that is built as a fresh form on every call.
 * Published properties store values through small setters, most of which write only when the value
 * changes. Fonts, 3D caption styles, message layout and string lists are copied into owned objects
 * with Assign, and their edits are reported through the inherited GetChange. Execute is the one
 * path that displays anything: it resolves defaults, lays out an icon label and a bottom button
 * panel, sizes and places the form, optionally plays a wave and fires OnCustomize, then returns
 * ShowModal's result and frees the form. ShowMessage, MessageDlg, MessageDlgPos, ShowMessageFmt
 * and the MessageBox overloads each turn their arguments into a single Execute call. The
 * constructor also publishes the instance as ZALNETORApplication.MsgBox, and Dispose clears that
 * reference.
 */
namespace ZALNETOR.Vcl.ZALNETORMsg {
	using Borland.Delphi.System;

	/// <summary>
	/// Contains methods and properties for message box dialog component
	/// </summary>
	public partial class TLMDMessageBoxDlg : ZALNETOR.Vcl.ZALNETORContainerComponent.TLMDContainerComponent {
		/// <summary>
		/// Owned style objects created in the constructor and freed in Dispose; setters copy into
		/// them with Assign instead of replacing the reference, so the OnChange handlers wired to
		/// GetChange stay attached.
		/// </summary>
		internal global::Borland.Vcl.Graphics.TFont FMessageFont;
		internal global::Borland.Vcl.Graphics.TFont FCaptionFont;
		internal global::Borland.Vcl.Graphics.TFont FButtonFont;
		internal global::ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption FMessageF3D;
		internal global::ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption FCaption3D;
		internal global::ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout FMessageAlign;
		internal string FCaptionTitle;
		internal global::Borland.Vcl.Classes.TAlignment FCaptionAlignment;
		internal global::Borland.Vcl.Classes.TStringList FButtonTitles;
		internal global::Borland.Vcl.Classes.TStringList FHints;
		internal global::ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList FCustomGlyphImageList;
		/// <summary>
		/// When FCustomGlyph is true, Execute shows image FCustomGlyphImageIndex of list
		/// FCustomGlyphListIndex from FCustomGlyphImageList in place of the stock icon; the index
		/// setters reject negative values.
		/// </summary>
		internal int FCustomGlyphListIndex;
		internal int FCustomGlyphImageIndex;
		internal bool FCustomGlyph;
		/// <summary>
		/// Execute plays entry FWaveListIndex of FWaveList only when FPlayWave is set and
		/// WaveListEmpty returns false.
		/// </summary>
		internal global::ZALNETOR.Vcl.ZALNETORWaveList.TLMDWaveList FWaveList;
		internal int FWaveListIndex;
		internal global::ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink FWaveChangeLink;
		internal bool FPlayWave;
		/// <summary>
		/// Button set used whenever Execute receives an empty set; it holds one bit per TMsgDlgBtn
		/// ordinal, in the layout built by ButtonSet.
		/// </summary>
		internal global::Borland.Vcl.Dialogs.TMsgDlgButtons FButtons;
		internal global::Borland.Vcl.Dialogs.TMsgDlgType FDlgType;
		internal global::ZALNETOR.Vcl.ZALNETORButtonBase.TLMDUserButtonStyle FButtonsStyle;
		internal global::ZALNETOR.Vcl.ZALNETORButtonBase.TLMDNormalButtonStyle FButtonStyle;
		/// <summary>
		/// FPosition and FBoxRel choose where ZALNETORPositionWindow places the form; FLeft and
		/// FTop shift the target rectangle only for bpDesigned, and a nonzero FWidth or FHeight
		/// overrides the computed size.
		/// </summary>
		internal global::ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition FPosition;
		internal global::ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel FBoxRel;
		internal int FLeft;
		internal int FTop;
		internal int FWidth;
		internal int FHeight;
		internal int FColors;
		internal global::Borland.Vcl.Graphics.TColor FColor;
		/// <summary>
		/// Read only through UseXP, which also requires application XP themes to be enabled and
		/// available.
		/// </summary>
		internal bool FCtlXP;
		internal bool FParentShowHint;
		internal bool FFillCaption;
		/// <summary>
		/// The checkbox created when FShowAgainBox is set starts checked when FShowAgain is false,
		/// and clicking it writes the inverse back; Execute itself reads FShowAgain only for that
		/// starting state.
		/// </summary>
		internal bool FShowAgain;
		internal bool FShowAgainBox;
		/// <summary>
		/// Move the checkbox from its default spot; the Y offset also adds to the button panel's
		/// height.
		/// </summary>
		internal int FShowAgainOffsetX;
		internal int FShowAgainOffsetY;
		internal global::Borland.Vcl.Classes.TNotifyEvent FOnHelpClick;
		internal global::Borland.Vcl.Classes.TNotifyEvent FOnCustomize;

		/// <summary>
		/// Stock icon identifiers passed to LoadIcon, chosen by Kind in Execute.
		/// </summary>
		private const int IDI_HAND = 32513;
		private const int IDI_QUESTION = 32514;
		private const int IDI_EXCLAMATION = 32515;
		private const int IDI_ASTERISK = 32516;
		/// <summary>
		/// System metric index; Execute adds the caption bar height to the form height.
		/// </summary>
		private const int SM_CYCAPTION = 4;
		/// <summary>
		/// Bit tested in ComponentState; when it is set, Execute positions the box relative to the
		/// screen whatever RelatePos says.
		/// </summary>
		private const int CS_DESIGNING = 16;
		/// <summary>
		/// Windows MessageBox style flags read by MessageBox(string, string, int); several values
		/// share bits, so the order of the checks there decides which button set wins.
		/// </summary>
		private const int MB_OKCANCEL = 1;
		private const int MB_ABORTRETRYIGNORE = 2;
		private const int MB_YESNOCANCEL = 3;
		private const int MB_YESNO = 4;
		private const int MB_RETRYCANCEL = 5;
		private const int MB_ICONHAND = 16;
		private const int MB_ICONQUESTION = 32;
		private const int MB_ICONEXCLAMATION = 48;
		private const int MB_ICONASTERISK = 64;
		/// <summary>
		/// Isolates the icon bits so a single icon value can be compared exactly.
		/// </summary>
		private const int MB_ICONMASK = 240;
		private const int MB_DEFBUTTON2 = 256;
		private const int MB_DEFBUTTON3 = 512;
		private const int MB_DEFBUTTON4 = 768;
		/// <summary>
		/// Windows-style return codes that MessageBox maps the modal result onto.
		/// </summary>
		private const int IDOK = 1;
		private const int IDCANCEL = 2;
		private const int IDABORT = 3;
		private const int IDRETRY = 4;
		private const int IDIGNORE = 5;
		private const int IDYES = 6;
		private const int IDNO = 7;

		/// <summary>
		/// Sets bit 1 &lt;&lt; ordinal for each button; ordinals 2 and 3, for example, give 4 | 8 =
		/// 12. Repeated buttons set the same bit again, and no arguments give the empty set, which
		/// Execute treats as "use Buttons".
		/// </summary>
		private static global::Borland.Vcl.Dialogs.TMsgDlgButtons ButtonSet(params global::Borland.Vcl.Dialogs.TMsgDlgBtn[] buttons) {
			int result = 0;
			foreach (var b in buttons) result |= 1 << (int)b;
			return (global::Borland.Vcl.Dialogs.TMsgDlgButtons)result;
		}
		/// <summary>
		/// True when the bit for b's ordinal is set, the inverse of ButtonSet.
		/// </summary>
		private static bool HasButton(global::Borland.Vcl.Dialogs.TMsgDlgButtons buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn b) {
			return ((int)buttons & (1 << (int)b)) != 0;
		}
		/// <summary>
		/// FreeAndNil frees the object through a local reference and leaves that reference nil;
		/// callers assign the returned value back to their field so it stops pointing at the freed
		/// object.
		/// </summary>
		private static T Release<T>(T obj) where T : class {
			object o = obj;
			global::Borland.Vcl.SysUtils.Unit.FreeAndNil(ref o);
			return o as T;
		}
		/// <summary>
		/// Index 0 is the message font, 1 the caption font and 2 the button font, matching the
		/// property setters; any other index is ignored.
		/// </summary>
		internal void SetFont(int index, global::Borland.Vcl.Graphics.TFont aValue) {
			switch (index) {
				case 0:
					FMessageFont.Assign(aValue);
					break;
				case 1:
					FCaptionFont.Assign(aValue);
					break;
				case 2:
					FButtonFont.Assign(aValue);
					break;
			}
		}
		/// <summary>
		/// Index 0 is the message style and 1 the caption style; any other index is ignored.
		/// </summary>
		internal void SetFont3D(int index, global::ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption aValue) {
			switch (index) {
				case 0:
					FMessageF3D.Assign(aValue);
					break;
				case 1:
					FCaption3D.Assign(aValue);
					break;
			}
		}
		internal void SetCaptionTitle(string aValue) {
			if (aValue != FCaptionTitle) FCaptionTitle = aValue;
		}
		/// <summary>
		/// Index 0 copies into ButtonTitles and 1 into Hints; any other index is ignored.
		/// </summary>
		internal void SetStringList(int index, global::Borland.Vcl.Classes.TStringList aValue) {
			switch (index) {
				case 0:
					FButtonTitles.Assign(aValue);
					break;
				case 1:
					FHints.Assign(aValue);
					break;
			}
		}
		/// <summary>
		/// Unregisters the inherited change link from the old list before storing the new one, so
		/// only the current list notifies this component. FreeNotification asks the new list to
		/// report its destruction. The final call raises a change even when the list is set to
		/// null.
		/// </summary>
		internal void SetCustomGlyphImageList(global::ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue) {
			if (FCustomGlyphImageList is not null)
				FCustomGlyphImageList.UnRegisterChanges(FChangeLink);
			FCustomGlyphImageList = aValue;
			if (FCustomGlyphImageList is not null) {
				FCustomGlyphImageList.RegisterChanges(FChangeLink);
				FCustomGlyphImageList.FreeNotification(this);
			}
			GetCustomGlyphIMLChange(null);
		}
		/// <summary>
		/// Negative and unchanged values are ignored, so the index cannot be set back to -1; a
		/// change is reported only when a list is assigned.
		/// </summary>
		internal void SetCustomGlyphListIndex(int aValue) {
			if (aValue != FCustomGlyphListIndex) {
				if (aValue > -1) {
					FCustomGlyphListIndex = aValue;
					if (FCustomGlyphImageList is not null) GetCustomGlyphIMLChange(null);
				}
			}
		}
		internal void SetCustomGlyphImageIndex(int aValue) {
			if (aValue != FCustomGlyphImageIndex) {
				if (aValue > -1) {
					FCustomGlyphImageIndex = aValue;
					if (FCustomGlyphImageList is not null) GetCustomGlyphIMLChange(null);
				}
			}
		}
		/// <summary>
		/// Same hand-over as SetCustomGlyphImageList, using FWaveChangeLink for the wave list.
		/// </summary>
		internal void SetWaveList(global::ZALNETOR.Vcl.ZALNETORWaveList.TLMDWaveList aValue) {
			if (FWaveList is not null)
				FWaveList.UnRegisterChanges(FWaveChangeLink);
			FWaveList = aValue;
			if (FWaveList is not null) {
				FWaveList.RegisterChanges(FWaveChangeLink);
				FWaveList.FreeNotification(this);
			}
			GetWaveListChange(null);
		}
		internal void SetButtons(Borland.Vcl.Dialogs.TMsgDlgButtons aValue) {
			if (aValue != FButtons) FButtons = aValue;
		}
		/// <summary>
		/// Indexes 0 to 3 are the box left, top, width and height, 4 the wave index and 5 the color
		/// count; only the wave index rejects negatives and reports a change.
		/// </summary>
		internal void SetInteger(int index, int aValue) {
			switch (index) {
				case 0:
					if (aValue != FLeft) FLeft = aValue;
					break;
				case 1:
					if (aValue != FTop) FTop = aValue;
					break;
				case 2:
					if (aValue != FWidth) FWidth = aValue;
					break;
				case 3:
					if (aValue != FHeight) FHeight = aValue;
					break;
				case 4:
					if (aValue != FWaveListIndex) {
						if (aValue > -1) {
							FWaveListIndex = aValue;
							if (FWaveList is not null) GetWaveListChange(null);
						}
					}
					break;
				case 5:
					if (aValue != FColors) FColors = aValue;
					break;
			}
		}
		internal void SetBoxPos(global::ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition aValue) {
			if (aValue != FPosition) FPosition = aValue;
		}
		internal void SetAlignment(global::ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout aValue) {
			FMessageAlign.Assign(aValue);
		}
		/// <summary>
		/// Index 0 is ShowHints, 1 CustomGlyph, 2 PlayWave and 3 CaptionFill; these only store the
		/// flag and report no change.
		/// </summary>
		internal void SetBool(int index, bool aValue) {
			switch (index) {
				case 0:
					if (aValue != FParentShowHint) FParentShowHint = aValue;
					break;
				case 1:
					if (aValue != FCustomGlyph) FCustomGlyph = aValue;
					break;
				case 2:
					if (aValue != FPlayWave) FPlayWave = aValue;
					break;
				case 3:
					if (aValue != FFillCaption) FFillCaption = aValue;
					break;
			}
		}
		internal void SetBoxRel(global::ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel aValue) {
			if (aValue != FBoxRel) FBoxRel = aValue;
		}
		/// <summary>
		/// Both change-link handlers forward to the inherited GetChange; setters also call them
		/// directly with a null sender.
		/// </summary>
		internal void GetCustomGlyphIMLChange(object Sender) {
			GetChange(Sender);
		}
		internal void GetWaveListChange(object Sender) {
			GetChange(Sender);
		}
		/// <summary>
		/// True with no list or an index past the end; for example, Count 3 with index 3 counts as
		/// empty.
		/// </summary>
		internal bool WaveListEmpty() {
			return FWaveList is null || FWaveListIndex >= FWaveList.Count;
		}
		/// <summary>
		/// Read side of the internal streamed property: it resolves the stored identifier to an
		/// image list and assigns it through the setter, so the change link is registered.
		/// </summary>
		internal void ReadIdent(global::Borland.Vcl.Classes.TReader Reader) {
			SetCustomGlyphImageList(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORReadGlobalIdent(Reader));
		}
		/// <summary>
		/// Reads the streamed ButtonStyle identifier into FButtonsStyle. "nbsAutoDetect" maps to
		/// ubsWin40; otherwise the first three TLMDNormalButtonStyle names are compared and a match
		/// is cast by ordinal to TLMDUserButtonStyle. An unknown name leaves the style unchanged.
		/// </summary>
		internal void ReadStyle(global::Borland.Vcl.Classes.TReader Reader) {
			var cStyle = Reader.ReadIdent();
			if (cStyle == "nbsAutoDetect") FButtonsStyle = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDUserButtonStyle.ubsWin40;
			else
				for (ZALNETOR.Vcl.ZALNETORButtonBase.TLMDNormalButtonStyle i = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDNormalButtonStyle.nbsAutoDetect; i < ZALNETOR.Vcl.ZALNETORButtonBase.TLMDNormalButtonStyle.nbsAutoDetect + 3; ++i)
					if (cStyle == global::ZALNETOR.Vcl.ZALNETORButtonBase.Unit.TLMDNormalBtnStyleString[(int)i]) FButtonsStyle = (ZALNETOR.Vcl.ZALNETORButtonBase.TLMDUserButtonStyle)i;
		}
		internal void WriteIdent(global::Borland.Vcl.Classes.TWriter Writer) {
			ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORWriteGlobalIdent(Writer, FCustomGlyphImageList);
		}
		/// <summary>
		/// Decides whether the internal identifier property is written to the stream.
		/// </summary>
		internal bool CheckCont() {
			return global::ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FCustomGlyphImageList);
		}
		internal void GetHelpClick(object Sender) {
			if (FOnHelpClick is not null) FOnHelpClick(Sender);
		}
		/// <summary>
		/// A key code of 27 sets the form's ModalResult to mrCancel, which ends ShowModal; Execute
		/// turns on KeyPreview so the form sees the key before the focused button does.
		/// </summary>
		internal void DoKeyDown(object Sender, ref ushort Key, global::Borland.Vcl.Classes.TShiftState Shift) {
			if (Key == 27) (Sender as global::Borland.Vcl.Forms.TForm).ModalResult = global::Borland.Vcl.Controls.TModalResult.mrCancel;
		}
		internal void OnShowAgain(object Sender) {
			FShowAgain = !(Sender as global::ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox).Checked;
		}
		/// <summary>
		/// Adds two unpublished streamed properties: the internal identifier, read and written and
		/// stored only when CheckCont allows, and ButtonStyle, which has no writer and is never
		/// stored, so it is only read when a stream contains it.
		/// </summary>
		protected internal override void DefineProperties(global::Borland.Vcl.Classes.TFiler Filer) {
			base.DefineProperties(Filer);
			Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL), ReadIdent, WriteIdent, CheckCont());
			Filer.DefineProperty("ButtonStyle", ReadStyle, null, false);
		}
		/// <summary>
		/// Returns FCtlXP only when the application uses XP themes and they are available;
		/// otherwise false.
		/// </summary>
		protected internal bool UseXP() {
			var Result = false;
			if (ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.UseXPThemes && ZALNETOR.Vcl.ZALNETORClass.Unit.XPThemesAvailable)
				Result = FCtlXP;
			return Result;
		}
		/// <summary>
		/// Registers this instance as ZALNETORApplication.MsgBox, so the most recently created one
		/// is the shared instance. It then creates the owned style objects with OnChange routed to
		/// GetChange, wires both change links, and sets defaults: an OK button, mtCustom, centered
		/// on the screen, and ShowAgain true.
		/// </summary>
		public TLMDMessageBoxDlg(global::System.ComponentModel.Component aOwner) : base(aOwner) {
			global::ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.MsgBox = this;
			FMessageF3D = new global::ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption();
			FMessageF3D.set_OnChange(GetChange);
			FCaption3D = new global::ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption();
			FCaption3D.set_OnChange(GetChange);
			FCaptionFont = new global::Borland.Vcl.Graphics.TFont();
			FCaptionFont.OnChange = GetChange;
			FButtonFont = new global::Borland.Vcl.Graphics.TFont();
			FButtonFont.OnChange = GetChange;
			FMessageFont = new global::Borland.Vcl.Graphics.TFont();
			FMessageFont.OnChange = GetChange;
			FMessageAlign = new ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout();
			FMessageAlign.set_OnChange(GetChange);
			FCustomGlyph = false;
			FCustomGlyphImageIndex = 0;
			FCustomGlyphListIndex = 0;
			FCustomGlyphImageList = null;
			FWaveList = null;
			FButtonTitles = new global::Borland.Vcl.Classes.TStringList();
			FButtonTitles.OnChange = GetChange;
			FHints = new global::Borland.Vcl.Classes.TStringList();
			FHints.OnChange = GetChange;
			FParentShowHint = false;
			FPlayWave = false;
			FCaptionAlignment = global::Borland.Vcl.Classes.TAlignment.taLeftJustify;
			FFillCaption = false;
			// FChangeLink is inherited; its notifications from the custom glyph list route to
			// GetCustomGlyphIMLChange.
			FChangeLink = new global::ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink();
			FChangeLink.set_OnChange(GetCustomGlyphIMLChange);
			FWaveChangeLink = new global::ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink();
			FWaveChangeLink.set_OnChange(GetWaveListChange);
			FBoxRel = ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel.brScreen;
			FPosition = ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition.bpCenter;
			FDlgType = global::Borland.Vcl.Dialogs.TMsgDlgType.mtCustom;
			FCtlXP = true;
			FButtonsStyle = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDUserButtonStyle.ubsWin40;
			FButtons = ButtonSet(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbOK);
			FLeft = 0;
			FTop = 0;
			FColors = 32;
			FColor = global::Borland.Vcl.Graphics.Unit.clBtnFace;
			FShowAgain = true;
			FShowAgainBox = false;
		}
		/// <summary>
		/// Disposed_ makes repeated calls do nothing. The method clears the global MsgBox
		/// reference, detaches each owned object's handler before freeing it, and calls
		/// base.Dispose last.
		/// </summary>
		public override void Dispose() {
			if (!Disposed_) {
				ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.MsgBox = null;
				FWaveChangeLink.set_OnChange(null);
				FWaveChangeLink = Release(FWaveChangeLink);
				FChangeLink.set_OnChange(null);
				FChangeLink = Release(FChangeLink);
				FHints.OnChange = null;
				FHints = Release(FHints);
				FButtonTitles.OnChange = null;
				FButtonTitles = Release(FButtonTitles);
				FButtonFont.OnChange = null;
				FButtonFont = Release(FButtonFont);
				FCaptionFont.OnChange = null;
				FCaptionFont = Release(FCaptionFont);
				FCaption3D.set_OnChange(null);
				FCaption3D = Release(FCaption3D);
				FMessageFont.OnChange = null;
				FMessageFont = Release(FMessageFont);
				FMessageF3D.set_OnChange(null);
				FMessageF3D = Release(FMessageF3D);
				FMessageAlign.set_OnChange(null);
				FMessageAlign = Release(FMessageAlign);
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <param name="Caption">Specifies the text to display in the title bar of the message box. If you provide no string, the box uses CaptionTitle or else the application's title.</param>
		/// <param name="MessageTxt">Specifies the text to display in the message box client area.</param>
		/// <param name="Params">An open array of values defining variables in Message format specifiers.</param>
		/// <param name="Buttons">Buttons contains flags that specify the push buttons to display in a message box. If empty, the Buttons property is used.</param>
		/// <param name="Kind">Specifies the type of icon preset from me <see cref="ZALNETOR.Vcl.ZALNETORMsg.TLMDMessageBoxDlg">TLMDMessageBoxDlg</see> component to be displayed in the message box. If -1 then Kind will be set to DlgType property value that defined at the design time</param>
		/// <param name="DefaultBtn">Defines button that has default state</param>
		public global::Borland.Vcl.Controls.TModalResult Execute(string Caption, string MessageTxt, object[] Params, global::Borland.Vcl.Dialogs.TMsgDlgButtons Buttons, int Kind, int HelpCtx, int X, int Y, int DefaultBtn) {
			if (Kind == -1) Kind = (int)FDlgType;
			if (Buttons == default(global::Borland.Vcl.Dialogs.TMsgDlgButtons)) Buttons = FButtons;
			if (string.IsNullOrEmpty(Caption))
				if (string.IsNullOrEmpty(FCaptionTitle)) Caption = global::Borland.Vcl.Forms.Unit.Application.Title;
				else Caption = FCaptionTitle;
			// A new form with no owner is built on every call; the finally block frees it,
			// together with the bitmap list, after ShowModal returns or when building fails.
			global::Borland.Vcl.Forms.TForm fDlgForm = new(null);
			fDlgForm.Color = FColor;
			fDlgForm.KeyPreview = true;
			fDlgForm.OnKeyDown = DoKeyDown;
			fDlgForm.Visible = false;
			// poDesigned leaves placement to the explicit positioning that follows the layout.
			fDlgForm.Position = global::Borland.Vcl.Forms.TPosition.poDesigned;
			// ListBox is the running left edge for the next button, and BtnCount is the zero-based
			// index of the next button created; CreateButton captures and advances both.
			int ListBox = 0, BtnCount = 0;
			global::ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList cImageList = null;
			ZALNETOR.Vcl.ZALNETORSimplePanel.TLMDSimplePanel Panel = null;
			try {
				// The styler stays disabled while the dialog is built and is switched to
				// FFillCaption only after positioning.
				ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyler xs = new(fDlgForm);
				xs.Enabled = false;
				xs.Options = ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsAdjustRect | ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsUseDefaultFont | ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsUseFormCaption;
				xs.Colors = (ZALNETOR.Vcl.ZALNETORGraph.TLMDColorCount)FColors;
				xs.Font.Assign(FCaptionFont);
				xs.Font3D.Assign(FCaption3D);
				xs.Alignment = FCaptionAlignment;
				// Client-area panel that shows the component's own ImageList, ListIndex and
				// ImageIndex behind the message.
				ZALNETOR.Vcl.ZALNETORBackPanel.TLMDBackPanel BasePnl = new(fDlgForm);
				BasePnl.ParentColor = true;
				BasePnl.Parent = fDlgForm;
				BasePnl.Align = global::Borland.Vcl.Controls.TAlign.alClient;
				BasePnl.ImageList = ImageList;
				BasePnl.ListIndex = ListIndex;
				BasePnl.ImageIndex = ImageIndex;
				fDlgForm.Caption = Caption;
				fDlgForm.BorderStyle = global::Borland.Vcl.Forms.TFormBorderStyle.bsDialog;
				fDlgForm.Scaled = false;
				fDlgForm.ShowHint = FParentShowHint;
				// The form starts at screen size and is resized once the label and panel sizes are
				// known.
				fDlgForm.Height = global::Borland.Vcl.Forms.Unit.Screen.Height;
				fDlgForm.Width = global::Borland.Vcl.Forms.Unit.Screen.Width;
				if (!FCustomGlyph) {
					var cBitmap = new global::Borland.Vcl.Graphics.TBitmap();
					cImageList = new global::ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList(fDlgForm);
					// For mtCustom no icon is loaded, so the list still gets one entry holding an
					// empty bitmap; the label uses entry 0 in every non-custom case.
					if (Kind != (int)global::Borland.Vcl.Dialogs.TMsgDlgType.mtCustom) {
						var iicon = new global::Borland.Vcl.Graphics.TIcon();
						try {
							switch (Kind) {
							case (int)global::Borland.Vcl.Dialogs.TMsgDlgType.mtError:
								iicon.Handle = global::Borland.Vcl.Windows.Unit.LoadIcon(0, IDI_HAND);
								break;
							case (int)global::Borland.Vcl.Dialogs.TMsgDlgType.mtInformation:
								iicon.Handle = global::Borland.Vcl.Windows.Unit.LoadIcon(0, IDI_ASTERISK);
								break;
							case (int)global::Borland.Vcl.Dialogs.TMsgDlgType.mtConfirmation:
								iicon.Handle = global::Borland.Vcl.Windows.Unit.LoadIcon(0, IDI_QUESTION);
								break;
							case (int)global::Borland.Vcl.Dialogs.TMsgDlgType.mtWarning:
								iicon.Handle = global::Borland.Vcl.Windows.Unit.LoadIcon(0, IDI_EXCLAMATION);
								break;
							}
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORIcon2Bitmap(cBitmap, iicon, fDlgForm.Color);
						} finally {
							iicon.Free();
						}
					}
					cImageList.Insert(0, null);
					cImageList[0].Bitmap.Assign(cBitmap);
					cBitmap.Free();
				}
				ZALNETOR.Vcl.ZALNETORGlyphLabel.TLMDGlyphLabel ilbl = new(fDlgForm);
				ilbl.Parent = BasePnl;
				ilbl.Left = 0;
				ilbl.Top = 0;
				ilbl.Font.Assign(FMessageFont);
				ilbl.Font.Charset = FMessageFont.Charset;
				ilbl.Font3D.Assign(FMessageF3D);
				// Format runs only when Params has items; a null or empty Params shows MessageTxt
				// as given, so format specifiers in it are not interpreted.
				if ((Params?.Length ?? 0) > 0) ilbl.Caption = global::Borland.Vcl.SysUtils.Unit.Format(MessageTxt, Params);
				else ilbl.Caption = MessageTxt;
				ilbl.MultiLine = true;
				ilbl.Transparent = true;
				ilbl.ShowHint = FParentShowHint;
				ilbl.Hint = GetBtnHint(11);
				ilbl.Alignment.Assign(FMessageAlign);
				if (FCustomGlyph) {
					ilbl.ImageList = FCustomGlyphImageList;
					ilbl.ListIndex = FCustomGlyphListIndex;
					ilbl.ImageIndex = FCustomGlyphImageIndex;
				} else {
					ilbl.ImageList = cImageList;
					ilbl.ListIndex = 0;
					ilbl.ImageIndex = 0;
				}
				// The label's offsets grow by 10 horizontally and 3 vertically, and its spacing
				// grows by 4 only when it has an image.
				ilbl.Alignment.OffsetY += 3;
				ilbl.Alignment.OffsetX += 10;
				if (!ilbl.IMLEmpty())
					ilbl.Alignment.Spacing += 4;
				ilbl.AutoSize = true;
				// With a label 200 wide and an OffsetX of 10 after the increase, xWidth is 220;
				// the height adds the system caption height plus 10 to the label height.
				int xWidth = ilbl.Width + 2 * ilbl.Alignment.OffsetX;
				int yHeight = ilbl.Height + global::Borland.Vcl.Windows.Unit.GetSystemMetrics(SM_CYCAPTION) + 10;
				// The label is measured with AutoSize on, then set to fill the client area with
				// AutoSize off so it keeps the measured layout.
				ilbl.Align = global::Borland.Vcl.Controls.TAlign.alClient;
				ilbl.AutoSize = false;
				// The bottom panel exists only when at least one button is requested; it starts 47
				// high.
				if (Buttons != default(global::Borland.Vcl.Dialogs.TMsgDlgButtons)) {
					Panel = new(fDlgForm);
					Panel.Parent = BasePnl;
					Panel.ParentColor = true;
					Panel.Transparent = true;
					Panel.Align = global::Borland.Vcl.Controls.TAlign.alBottom;
					Panel.Top = yHeight;
					Panel.Height = 47;
				}
				// Counts the requested buttons from mbYes through mbHelp; the width math below
				// reserves 80 per button.
				int cButtCount = 0;
				for (var b = global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbYes; b <= global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbHelp; ++b)
					if (HasButton(Buttons, b)) ++cButtCount;
				// The checkbox is added only when ShowAgainBox is set and a button panel exists.
				// If chk.Width + chk.Left + 4 exceeds xWidth, the form widens to chk.Width + 2 *
				// chk.Left + 7; for Left 10 and Width 250 against 220, that gives 277.
				if (FShowAgainBox && Panel is not null) {
					ZALNETOR.Vcl.ZALNETORCheckBox.TLMDCheckBox chk = new(fDlgForm);
					chk.Parent = Panel;
					chk.AutoSize = false;
					chk.Caption = Borland.Delphi.System.Unit.LoadResString(typeof(global::ZALNETOR.Vcl.ZALNETORConst.Unit), global::ZALNETOR.Vcl.ZALNETORConst.Unit.IDS_DONTSHOWAGAIN);
					chk.Left = ilbl.Alignment.OffsetX + FShowAgainOffsetX;
					chk.Top = 50 + FShowAgainOffsetY;
					chk.Checked = !FShowAgain;
					chk.Transparent = true;
					chk.Flat = true;
					chk.set_OnClick(OnShowAgain);
					chk.CtlXP = UseXP();
					chk.AutoSize = true;
					if (chk.Width + chk.Left + 4 > xWidth) xWidth = chk.Width + 2 * chk.Left + 7;
					Panel.Height += chk.Height + 6 + FShowAgainOffsetY;
				}
				if (Panel is not null) yHeight += Panel.Height;
				// Guarantees room for the buttons; for 3 buttons the minimum is 20 + 240 = 260, so
				// an xWidth of 220 becomes 266.
				if (xWidth < (20 + cButtCount * 80)) xWidth = 20 + cButtCount * 80 + 6;
				fDlgForm.Height = yHeight;
				fDlgForm.Width = xWidth;
				// A nonzero BoxWidth or BoxHeight overrides the computed size before ListBox is
				// derived, so the buttons are centered on the final width.
				if (FWidth != 0) fDlgForm.Width = FWidth + 4;
				if (FHeight != 0) fDlgForm.Height = FHeight + 20;
				// For width 266 and 3 buttons this gives (266 - 240) / 2 - 5 = 8, so the first
				// button sits at 13 and the next at 93.
				ListBox = (fDlgForm.Width - cButtCount * 80) / 2 - 5;
				// The call order fixes the buttons' left-to-right order and the meaning of
				// DefaultBtn; Help comes last and uses mrNone, so clicking it does not close the
				// form.
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbYes)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbYes, global::Borland.Vcl.Controls.TModalResult.mrYes, global::Borland.Vcl.Consts.Unit.SYesButton);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbNo)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbNo, global::Borland.Vcl.Controls.TModalResult.mrNo, global::Borland.Vcl.Consts.Unit.SNoButton);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbOK)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbOK, global::Borland.Vcl.Controls.TModalResult.mrOk, global::Borland.Vcl.Consts.Unit.SOKButton);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbCancel)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbCancel, global::Borland.Vcl.Controls.TModalResult.mrCancel, global::Borland.Vcl.Consts.Unit.SCancelButton);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbAbort)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbAbort, global::Borland.Vcl.Controls.TModalResult.mrAbort, global::Borland.Vcl.Consts.Unit.SAbortButton);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbRetry)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbRetry, global::Borland.Vcl.Controls.TModalResult.mrRetry, global::Borland.Vcl.Consts.Unit.SRetryButton);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbIgnore)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbIgnore, global::Borland.Vcl.Controls.TModalResult.mrIgnore, global::Borland.Vcl.Consts.Unit.SIgnoreButton);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbAll)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbAll, global::Borland.Vcl.Controls.TModalResult.mrAll, global::Borland.Vcl.Consts.Unit.SAllButton);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbNoToAll)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbNoToAll, global::Borland.Vcl.Controls.TModalResult.mrNoToAll, global::Borland.Vcl.Consts.Unit.SMsgDlgNoToAll);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbYesToAll)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbYesToAll, global::Borland.Vcl.Controls.TModalResult.mrYesToAll, global::Borland.Vcl.Consts.Unit.SMsgDlgYesToAll);
				if (HasButton(Buttons, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbHelp)) CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbHelp, global::Borland.Vcl.Controls.TModalResult.mrNone, global::Borland.Vcl.Consts.Unit.SHelpButton);
				global::Borland.Vcl.Types.TRect Dr;
				// At design time the target rectangle is always the screen; otherwise RelatePos
				// chooses it.
				if (((int)global::Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & CS_DESIGNING) != 0)
					Dr = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDlgGetTargetRect(ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel.brScreen);
				else Dr = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDlgGetTargetRect(FBoxRel);
				// Only bpDesigned shifts the target rectangle by BoxLeft and BoxTop before
				// positioning.
				if (FPosition == ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition.bpDesigned) {
					Dr.Left += FLeft;
					Dr.Top += FTop;
				}
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORPositionWindow(fDlgForm.Handle, Dr, FPosition, true);
				// X and Y of MessageDlgPos place the box's top left corner; -1 keeps the placement
				// above.
				if (X >= 0) fDlgForm.Left = X;
				if (Y >= 0) fDlgForm.Top = Y;
				xs.Enabled = FFillCaption;
				xs.Options |= ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions.fsCheckSystemGradient;
				// The sound starts before OnCustomize and ShowModal run.
				if (FPlayWave && !WaveListEmpty())
					FWaveList[FWaveListIndex].Wave.Play();
				// The handler receives the finished dialog form as its sender, after layout and
				// positioning and just before it is shown.
				if (FOnCustomize is not null) FOnCustomize(fDlgForm);
				return (global::Borland.Vcl.Controls.TModalResult)fDlgForm.ShowModal();
			} finally {
				cImageList?.Free();
				fDlgForm.Free();
			}
			// DefaultBtn is compared with BtnCount before the increment, so it is a zero-based
			// index in creation order; with Yes, No and Cancel, a DefaultBtn of 1 makes No the
			// default and focused button. Each button is 75 wide at ListBox + 5 and top 10, and
			// ListBox then advances by 80.
			void CreateButton(global::Borland.Vcl.Dialogs.TMsgDlgBtn btntype, global::Borland.Vcl.Controls.TModalResult res, string capt) {
				ZALNETOR.Vcl.ZALNETORButton.TLMDButton ib = new(fDlgForm);
				ib.Parent = Panel;
				if (BtnCount == DefaultBtn) {
					ib.Default = true;
					fDlgForm.ActiveControl = ib;
				}
				// The Help button is recognized by its standard caption and given the OnHelpClick
				// forwarder.
				if (capt == global::Borland.Vcl.Consts.Unit.SHelpButton) ib.OnClick = GetHelpClick;
				ib.Caption = GetBtnCaption((int)btntype, capt);
				ib.Hint = GetBtnHint((int)btntype);
				++BtnCount;
				ib.ShowHint = FParentShowHint;
				ib.Font.Assign(FButtonFont);
				ib.Color = global::Borland.Vcl.Graphics.Unit.clBtnFace;
				ib.ModalResult = res;
				ib.CtlXP = UseXP();
				ib.ButtonStyle = FButtonsStyle;
				ib.Width = 75;
				ib.SetBounds(ListBox + 5, 10, ib.Width, ib.Height);
				ListBox += ib.Width + 5;
			}
			// A ButtonTitles line at the button's ordinal replaces the standard caption only when
			// it is present and not empty.
			string GetBtnCaption(int nr, string std) {
				if (nr < FButtonTitles.Count && FButtonTitles[nr] != "")
					return FButtonTitles[nr];
				return std;
			}
			// Returns an empty hint when the Hints line is missing or empty.
			string GetBtnHint(int nr) {
				if (nr < FHints.Count && FHints[nr] != "")
					return FHints[nr];
				return string.Empty;
			}
		}
		/// <param name="MessageTxt">Specifies the text to display in the message box client area.</param>
		// SHOW MESSAGE
		public int ShowMessage(string MessageTxt) {
			// Always offers OK with the DlgType icon, the caption fallback and the first button as
			// default; the modal result is discarded and 1 is returned.
			Execute("", MessageTxt, new object[0], ButtonSet(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbOK), (int)FDlgType, -1, -1, -1, 0);
			return 1;
		}
		/// <param name="Msg">Specifies the text to display in the client area of the message box.</param>
		/// <param name="AType">Specifies the type of icon preset from me <see cref="ZALNETOR.Vcl.ZALNETORMsg.TLMDMessageBoxDlg">TLMDMessageBoxDlg</see> component to be displayed in the message box. </param>
		/// <param name="AButtons">Specifies the push buttons to display in the message box.</param>

		// MESSAGE DLG
		public ushort MessageDlg(string Msg, global::Borland.Vcl.Dialogs.TMsgDlgType AType, global::Borland.Vcl.Dialogs.TMsgDlgButtons AButtons, int HelpCtx) {
			// X and Y of -1 keep the computed placement, and the first created button is the
			// default.
			return (ushort)Execute("", Msg, new object[0], AButtons, (int)AType, HelpCtx, -1, -1, 0);
		}
		/// <param name="Msg">Specifies the text to display in the client area of the message box.</param>
		/// <param name="AType">Specifies the type of icon preset from me <see cref="ZALNETOR.Vcl.ZALNETORMsg.TLMDMessageBoxDlg">TLMDMessageBoxDlg</see> component to be displayed in the message box. </param>
		/// <param name="AButtons">Specifies the push buttons to display in the message box.</param>
		public ushort MessageDlgPos(string Msg, global::Borland.Vcl.Dialogs.TMsgDlgType AType, global::Borland.Vcl.Dialogs.TMsgDlgButtons AButtons, int HelpCtx, int X, int Y) {
			return (ushort)Execute("", Msg, new object[0], AButtons, (int)AType, HelpCtx, X, Y, 0);
		}
		/// <param name="Params">An open array of values defining variables in Message format specifiers.</param>
		/// <inheritdoc cref="ShowMessage(string)"/>
		public void ShowMessageFmt(string Msg, params object[] Params) {
			// Same as ShowMessage, but the text goes through Format whenever Params is not empty.
			Execute("", Msg, Params, ButtonSet(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbOK), (int)FDlgType, -1, -1, -1, 0);
		}
		/// <param name="Text">Specifies the text to display in the message box client area.</param>
		/// <param name="Caption">Specifies the title bar of the message box.</param>
		/// <param name="Flags">Windows message box style flags selecting the buttons, the icon and the default button.</param>
		// MESSAGE BOX
		public int MessageBox(string Text, string Caption, int Flags) {
			// The button checks run in order and later matches overwrite earlier ones. Flags 3
			// matches the checks for 1, 2 and 3, so Yes/No/Cancel wins; Flags 5 matches 1, 4 and
			// 5, so Retry/Cancel wins; flags with none of these bits give OK.
			int Result = 0;
			global::Borland.Vcl.Dialogs.TMsgDlgButtons But;
			But = default(global::Borland.Vcl.Dialogs.TMsgDlgButtons);
			if ((MB_OKCANCEL & Flags) == MB_OKCANCEL)
				But = ButtonSet(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbOK, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbCancel);
			if ((MB_ABORTRETRYIGNORE & Flags) == MB_ABORTRETRYIGNORE)
				But = ButtonSet(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbAbort, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbRetry, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbIgnore);
			if ((MB_YESNOCANCEL & Flags) == MB_YESNOCANCEL)
				But = ButtonSet(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbYes, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbNo, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbCancel);
			if ((MB_YESNO & Flags) == MB_YESNO)
				But = ButtonSet(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbYes, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbNo);
			if ((MB_RETRYCANCEL & Flags) == MB_RETRYCANCEL)
				But = ButtonSet(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbRetry, global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbCancel);
			if (But == default(global::Borland.Vcl.Dialogs.TMsgDlgButtons))
				But = ButtonSet(global::Borland.Vcl.Dialogs.TMsgDlgBtn.mbOK);
			// The icon bits must equal one value exactly; anything else keeps DlgType.
			var fIcon = FDlgType;
			int iconFlags = Flags & MB_ICONMASK;
			if (iconFlags == MB_ICONEXCLAMATION)
				fIcon = global::Borland.Vcl.Dialogs.TMsgDlgType.mtWarning;
			if (iconFlags == MB_ICONQUESTION)
				fIcon = global::Borland.Vcl.Dialogs.TMsgDlgType.mtConfirmation;
			if (iconFlags == MB_ICONHAND)
				fIcon = global::Borland.Vcl.Dialogs.TMsgDlgType.mtError;
			if (iconFlags == MB_ICONASTERISK)
				fIcon = global::Borland.Vcl.Dialogs.TMsgDlgType.mtInformation;
			// MB_DEFBUTTON4 holds both lower bits, so 768 passes all three checks and ends at
			// index 3; 512 gives index 2.
			int defBtn = 0;
			if ((MB_DEFBUTTON2 & Flags) == MB_DEFBUTTON2)
				defBtn = 1;
			if ((MB_DEFBUTTON3 & Flags) == MB_DEFBUTTON3)
				defBtn = 2;
			if ((MB_DEFBUTTON4 & Flags) == MB_DEFBUTTON4)
				defBtn = 3;

			// Modal results with no mapping here, such as mrAll or mrNone, return 0.
			switch (Execute(Caption, Text, new object[0], But, (int)fIcon, -1, -1, -1, defBtn)) {
			case global::Borland.Vcl.Controls.TModalResult.mrOk:
				Result = IDOK;
				break;
			case global::Borland.Vcl.Controls.TModalResult.mrCancel:
				Result = IDCANCEL;
				break;
			case global::Borland.Vcl.Controls.TModalResult.mrIgnore:
				Result = IDIGNORE;
				break;
			case global::Borland.Vcl.Controls.TModalResult.mrRetry:
				Result = IDRETRY;
				break;
			case global::Borland.Vcl.Controls.TModalResult.mrYes:
				Result = IDYES;
				break;
			case global::Borland.Vcl.Controls.TModalResult.mrNo:
				Result = IDNO;
				break;
			case global::Borland.Vcl.Controls.TModalResult.mrAbort:
				Result = IDABORT;
				break;
			}
			return Result;
		}
		/// <summary>
		/// Shows the MessageBox with the default style
		/// </summary>
		/// <inheritdoc cref="MessageBox(string, string, int)"/>
		public int MessageBox(string Text, string Caption) {
			// Flags 0 gives an OK button, the DlgType icon and the first button as default.
			return MessageBox(Text, Caption, Flags: 0);
		}
		/// <param name="Flags">Windows message box style flags selecting the buttons, the icon and the default button.</param>
		/// <inheritdoc cref="MessageBox(string, string, int)"/>
		public int MessageBox(string Text, int Flags) {
			return MessageBox(Text, Caption: "", Flags);
		}
		/// <inheritdoc cref="MessageBox(string, string, int)"/>
		public int MessageBox(string Text) {
			return MessageBox(Text, Caption: "", Flags: 0);
		}
		[global::System.ComponentModel.Browsable(false)]
		public ZALNETOR.Vcl.ZALNETORButtonBase.TLMDNormalButtonStyle ButtonStyle {
			get => FButtonStyle;
			set => FButtonStyle = value;
		}
		/// <summary>
		/// For detailed information on this property see cref="ZALNETOR.Vcl.Classes.TLMDControlComponent.CtlXP" links
		/// </summary>
		[global::System.ComponentModel.Browsable(true), global::System.ComponentModel.DefaultValue((short)(-1))]
		public bool CtlXP {
			get => FCtlXP;
			set => FCtlXP = value;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public global::Borland.Vcl.Classes.TNotifyEvent get_OnCustomize() {
			return FOnCustomize;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnCustomize(global::Borland.Vcl.Classes.TNotifyEvent Value) {
			FOnCustomize = Value;
		}
		/// <summary>
		/// Occurs after the message box and its buttons have been created, just before it is shown;
		/// the sender is the dialog form, so its appearance can be customized.
		/// </summary>
		public event global::Borland.Vcl.Classes.TNotifyEvent OnCustomize {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnCustomize(value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (global::System.Object.ReferenceEquals(get_OnCustomize(), value)) set_OnCustomize(null);
			}
		}
		[global::System.ComponentModel.Browsable(true), global::System.ComponentModel.DefaultValue((short)1)]
		public ZALNETOR.Vcl.ZALNETORButtonBase.TLMDUserButtonStyle ButtonsStyle {
			get => FButtonsStyle;
			set => FButtonsStyle = value;
		}
		[global::System.ComponentModel.Browsable(true), global::System.ComponentModel.DefaultValue(0)]
		public int ShowAgainOffsetX {
			get => FShowAgainOffsetX;
			set => FShowAgainOffsetX = value;
		}
		[global::System.ComponentModel.Browsable(true), global::System.ComponentModel.DefaultValue(0)]
		public int ShowAgainOffsetY {
			get => FShowAgainOffsetY;
			set => FShowAgainOffsetY = value;
		}
		[global::System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption MessageFont3D {
			get => FMessageF3D;
			set => SetFont3D(0, value);
		}
		[global::System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption CaptionFont3D {
			get => FCaption3D;
			set => SetFont3D(1, value);
		}
		/// <summary>
		/// The Alignment property permits you to change the <b>OffsetX</b> and <b>OffsetY</b> in the message box
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout MessageAlignment {
			get => FMessageAlign;
			set => SetAlignment(value);
		}
		[global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.Graphics.TFont MessageFont {
			get => FMessageFont;
			set => SetFont(0, value);
		}
		[global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.Graphics.TFont CaptionFont {
			get => FCaptionFont;
			set => SetFont(1, value);
		}
		[global::System.ComponentModel.Browsable(true), global::System.ComponentModel.DefaultValue(-16777201)]
		public global::Borland.Vcl.Graphics.TColor Color {
			get => FColor;
			set => FColor = value;
		}
		[global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.Graphics.TFont ButtonFont {
			get => FButtonFont;
			set => SetFont(2, value);
		}
		[global::System.ComponentModel.Browsable(true)]
		public string CaptionTitle {
			get => FCaptionTitle;
			set => SetCaptionTitle(value);
		}
		[global::System.ComponentModel.DefaultValue((short)0), global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.Classes.TAlignment CaptionAlignment {
			get => FCaptionAlignment;
			set => FCaptionAlignment = value;
		}
		/// <summary>
		/// You can use it in cases when your application is used multiple languages , in order the message box dialog to be displayed fully translated.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.Classes.TStringList ButtonTitles {
			get => FButtonTitles;
			set => SetStringList(0, value);
		}
		[global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.Classes.TStringList Hints {
			get => FHints;
			set => SetStringList(1, value);
		}
		[global::System.ComponentModel.Browsable(true)]
		public global::ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList CustomGlyphImageList {
			get => FCustomGlyphImageList;
			set => SetCustomGlyphImageList(value);
		}
		[global::System.ComponentModel.Browsable(true)]
		public int CustomGlyphListIndex {
			get => FCustomGlyphListIndex;
			set => SetCustomGlyphListIndex(value);
		}
		[global::System.ComponentModel.Browsable(true)]
		public int CustomGlyphImageIndex {
			get => FCustomGlyphImageIndex;
			set => SetCustomGlyphImageIndex(value);
		}
		[global::System.ComponentModel.DefaultValue((short)0), global::System.ComponentModel.Browsable(true)]
		public bool CustomGlyph {
			get => FCustomGlyph;
			set => SetBool(1, value);
		}
		[global::System.ComponentModel.DefaultValue((short)4), global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.Dialogs.TMsgDlgButtons Buttons {
			get => FButtons;
			set => SetButtons(value);
		}
		[global::System.ComponentModel.DefaultValue(0), global::System.ComponentModel.Browsable(true)]
		public int BoxLeft {
			get => FLeft;
			set => SetInteger(0, value);
		}
		[global::System.ComponentModel.DefaultValue(0), global::System.ComponentModel.Browsable(true)]
		public int BoxTop {
			get => FTop;
			set => SetInteger(1, value);
		}
		[global::System.ComponentModel.DefaultValue(0), global::System.ComponentModel.Browsable(true)]
		public int BoxWidth {
			get => FWidth;
			set => SetInteger(2, value);
		}
		[global::System.ComponentModel.DefaultValue(0), global::System.ComponentModel.Browsable(true)]
		public int BoxHeight {
			get => FHeight;
			set => SetInteger(3, value);
		}
		[global::System.ComponentModel.DefaultValue((short)0), global::System.ComponentModel.Browsable(true)]
		public bool ShowHints {
			get => FParentShowHint;
			set => SetBool(0, value);
		}
		[global::System.ComponentModel.DefaultValue((short)5), global::System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosition Position {
			get => FPosition;
			set => SetBoxPos(value);
		}
		[global::System.ComponentModel.DefaultValue((short)0), global::System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORClass.TLMDDlgPosRel RelatePos {
			get => FBoxRel;
			set => SetBoxRel(value);
		}
		[global::System.ComponentModel.DefaultValue((short)0), global::System.ComponentModel.Browsable(true)]
		public bool PlayWave {
			get => FPlayWave;
			set => SetBool(2, value);
		}
		[global::System.ComponentModel.DefaultValue((short)(-1)), global::System.ComponentModel.Browsable(true)]
		public bool ShowAgain {
			get => FShowAgain;
			set => FShowAgain = value;
		}
		[global::System.ComponentModel.Browsable(true), global::System.ComponentModel.DefaultValue((short)0)]
		public bool ShowAgainBox {
			get => FShowAgainBox;
			set => FShowAgainBox = value;
		}
		[global::System.ComponentModel.Browsable(true), global::System.ComponentModel.DefaultValue((short)0)]
		public bool CaptionFill {
			get => FFillCaption;
			set => SetBool(3, value);
		}
		[global::System.ComponentModel.DefaultValue(32), global::System.ComponentModel.Browsable(true)]
		public int Colors {
			get => FColors;
			set => SetInteger(5, value);
		}
		[global::System.ComponentModel.DefaultValue((short)4), global::System.ComponentModel.Browsable(true)]
		public global::Borland.Vcl.Dialogs.TMsgDlgType DlgType {
			get => FDlgType;
			set => FDlgType = value;
		}
		/// <summary>
		/// Background image settings, passed through to the base class; Execute hands them to the
		/// client panel.
		/// </summary>
		public new global::ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageList {
			get => base.ImageList;
			set => base.ImageList = value;
		}
		public new bool stored_ImageList() {
			return base.stored_ImageList();
		}
		[global::System.ComponentModel.Browsable(true), global::System.ComponentModel.DefaultValue(0)]
		public new int ListIndex {
			get => base.ListIndex;
			set => base.ListIndex = value;
		}
		[global::System.ComponentModel.Browsable(true), global::System.ComponentModel.DefaultValue(0)]
		public new int ImageIndex {
			get => base.ImageIndex;
			set => base.ImageIndex = value;
		}
		[global::System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORWaveList.TLMDWaveList WaveList {
			get => FWaveList;
			set => SetWaveList(value);
		}
		[global::System.ComponentModel.DefaultValue(0), global::System.ComponentModel.Browsable(true)]
		public int WaveIndex {
			get => FWaveListIndex;
			set => SetInteger(4, value);
		}
		[global::System.ComponentModel.Browsable(true)]
		[global::ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
		public new string About {
			[return: global::ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
			get => base.About;
			[param: global::ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
			set => base.About = value;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public global::Borland.Vcl.Classes.TNotifyEvent get_OnHelpClick() {
			return FOnHelpClick;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnHelpClick(global::Borland.Vcl.Classes.TNotifyEvent Value) {
			FOnHelpClick = Value;
		}
		// ON HELPCLICK
		public event global::Borland.Vcl.Classes.TNotifyEvent OnHelpClick {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnHelpClick(value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (global::System.Object.ReferenceEquals(get_OnHelpClick(), value)) set_OnHelpClick(null);
			}
		}
	}
}

namespace ZALNETOR.Vcl {
namespace ZALNETORMsg {
using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto)]
    internal struct DialogState {
        public Borland.Vcl.Forms.TForm Form;
        public ZALNETOR.Vcl.ZALNETORSimplePanel.TLMDSimplePanel Panel;
        public int BtnCount;
        public int DefaultBtn;
        public int ListBox;
    }
}
}
