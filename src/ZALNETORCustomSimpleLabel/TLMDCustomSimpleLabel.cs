/*
 * Implements a label that can act as a clickable jump. In internet mode a click opens the Jump
 * string or the label text through ShellExecute, adding a mailto: prefix when the text contains @;
 * in application mode it opens the target the same way. The jump mode drives shared state:
 * SetJumpMode switches cursor, colour and underline and resets the click counter, MouseDown and
 * MouseUp swap between the active and inactive colours, and Execute repeats the mouse-down effect
 * before calling Click. Paint and CorrectBounds both draw or measure the text with the option and
 * bidi flags and the owned Font3D object. Most other members re-expose base properties and events
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBaseLabel;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORStrings;
using static ZALNETOR.Vcl.ZALNETORUtils.Unit;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.ShellAPI;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl.Menus;
using Borland.Delphi.System;
using static ZALNETOR.Vcl.ZALNETOR3DCaption.Unit;
using static ZALNETOR.Vcl.ZALNETORBaseLabel.Unit;
using static ZALNETOR.Vcl.ZALNETORControl.Unit;
using static ZALNETOR.Vcl.ZALNETORGraph.Unit;
using static ZALNETOR.Vcl.ZALNETORStrings.Unit;
namespace ZALNETOR.Vcl.ZALNETORCustomSimpleLabel
{
	/// <summary>
	/// Base label which can act as an internet, mail or application jump
	/// </summary>
	public class TLMDCustomSimpleLabel : ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDBaseLabel
	{
		/// <summary>
		/// csLoading (1) suppresses painting and autosizing and limits SetJumpMode; csDesigning
		/// (16) leaves the cursor untouched and enables the dashed frame for an empty label.
		/// </summary>
		private const int csLoading = 1;
		private const int csDesigning = 16;

		/// <summary>
		/// Text-drawing option bits that are OR-ed into the 16-bit Flags value in Paint; they match
		/// the Win32 DT_ constants of the same names.
		/// </summary>
		private const ushort DT_WORDBREAK = 0x10;
		private const ushort DT_SINGLELINE = 0x20;
		private const ushort DT_EXPANDTABS = 0x40;
		private const ushort DT_NOPREFIX = 0x800;

		/////////////////////////////////////////////////
		// method SetColor
		// Description: Sets the ActiveColor or InactiveColor
		/////////////////////////////////////////////////
		internal void SetColor(int Index, TColor aValue)
		{
			// Index 0 selects ActiveColor and 1 selects InactiveColor; any other index is ignored,
			// and an unchanged value does nothing.
			switch (Index)
			{
				case 0: //ActiveColor
					if (aValue != FActiveColor)
                    {
						FActiveColor = aValue;
					}
					break;
				case 1: //InactiveColor

					if (aValue != FInActiveColor)
					{
						FInActiveColor = aValue;
						// The inactive colour is the resting colour of a jump label, so it is
						// applied to the font at once; under jmNone the font colour is left alone.
						if (FJumpMode != TLMDJumpModes.jmNone) 
                        {
							Font.Color = FInActiveColor;
						}
					}
					break;
			}
		}

		/// <summary>
		/// An explicit target used by Click when it is not blank after trimming; otherwise Click
		/// uses the label text.
		/// </summary>
		internal string FJump;
		internal TColor FActiveColor;
		internal TColor FInActiveColor;
		/// <summary>
		/// Set only from the stream through ReadBoolean; Loaded turns it into jmInternet.
		/// </summary>
		internal bool FUseAsJump;
		internal bool FJumpUnderline;
		internal TLMDJumpModes FJumpMode;
		/// <summary>
		/// Owned by this label: created in the constructor, given the FontChange handler, and freed
		/// in Destroy.
		/// </summary>
		internal TLMD3DCaption FFont3D;
		/////////////////////////////////////////////////
		// method SetFont3D
		// Description: Sets the Font3D
		/////////////////////////////////////////////////
		internal void SetFont3D(TLMD3DCaption aValue)
		{
			// Assign copies the settings into the existing object, so the OnChange handler
			// attached in the constructor stays in place.
			FFont3D.Assign(aValue);
		}


		/////////////////////////////////////////////////
		// method SetJumpUnderLine
		// Description: Sets the JumpUnderLine
		/////////////////////////////////////////////////
		internal void SetJumpUnderLine(bool aValue)
		{
			// Stores the flag when it changes; while a jump mode is set, the font then has the
			// underline style added.
			if (aValue != FJumpUnderline)
            {
				FJumpUnderline = aValue;
				if (FJumpMode != TLMDJumpModes.jmNone) 
                {
					Font.Style = Font.Style | TFontStyles.fsUnderline;
				}
			}
		}


		/////////////////////////////////////////////////
		// method ReadBoolean
		// Description: Reads UseAsJump from the Filer
		/////////////////////////////////////////////////
		internal void ReadBoolean(TReader Reader)
		{
			// Reader callback registered in DefineProperties for the stream property UseAsJump.
			FUseAsJump = Reader.ReadBoolean();
		}


		/////////////////////////////////////////////////
		// method SetJumpMode
		// Description: Sets the JumpMode
		/////////////////////////////////////////////////
		internal void SetJumpMode(TLMDJumpModes aValue)
		{
			if (aValue != FJumpMode)
            {
				FJumpMode = aValue;
				// While the loading bit is set, a non-jump mode is only stored, so the cursor,
				// colour and underline reset below is skipped; the three jump modes continue as
				// usual.
				if (((int)TComponentHelper.get_ComponentState(this) & csLoading) != 0) 
                {
					switch (FJumpMode)
                    {
						case TLMDJumpModes.jmInternet:
						case TLMDJumpModes.jmApplication:
						case TLMDJumpModes.jmCustom:
							break;
						default:
							return;
					}
				}
				switch (FJumpMode)
                {
					case TLMDJumpModes.jmInternet:
					case TLMDJumpModes.jmApplication:
					case TLMDJumpModes.jmCustom:
						// Entering a jump mode zeroes the counter and applies the inactive colour
						// and underline through ResetCounter; the hand cursor is set only outside
						// design time.
						ResetCounter();
						if (((int)TComponentHelper.get_ComponentState(this) & csDesigning) == 0)
                        {
							Cursor = TCursor.crHandPoint;
						}
						break;
					default:
						// Leaving jump mode restores the default cursor outside design time, sets
						// a black font and, when JumpUnderline is on, removes the underline that
						// ResetCounter added.
						if (((int)TComponentHelper.get_ComponentState(this) & csDesigning) == 0)
                        {
							Cursor = TCursor.crDefault;
						}
						Font.Color = TColor.clBlack;
						if (FJumpUnderline)
                        {
							Font.Style = Font.Style & ~TFontStyles.fsUnderline;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Counts left-button presses and Execute calls made while a jump mode was active since the
		/// last ResetCounter; for example, after entering jmInternet and clicking twice it holds 2.
		/// </summary>
		internal int FCounter;


		/////////////////////////////////////////////////
		// method GetCounter
		// Description: Returns the counter
		/////////////////////////////////////////////////
		internal int GetCounter()
		{
			return FCounter;
		}
		
		protected internal override void ActionChange(object Sender, bool CheckDefaults)
		{
			// Action updates are forwarded to the base only in jmCustom.
			if (FJumpMode == TLMDJumpModes.jmCustom)
            {
				base.ActionChange(Sender , CheckDefaults);
			}
		}


		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			switch (FJumpMode)
            {
				case TLMDJumpModes.jmInternet:
				case TLMDJumpModes.jmApplication:
				case TLMDJumpModes.jmCustom:
					// Only the left button counts: it increments FCounter and shows the active
					// colour until MouseUp. The base handler runs in every mode.
					if (Button == TMouseButton.mbLeft)
                    {
						FCounter++;
						Font.Color = FActiveColor;
					}
					break;
			}
			base.MouseDown(Button, Shift, X, Y);
		}


		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			// The colour is restored only when a jump mode is set, matching MouseDown.
			if (((FJumpMode == TLMDJumpModes.jmInternet) || (FJumpMode == TLMDJumpModes.jmApplication) || (FJumpMode == TLMDJumpModes.jmCustom)) && (Button == TMouseButton.mbLeft)) 
            {
				Font.Color = FInActiveColor;
			}
			// The base handler runs whatever the mode or button.
			base.MouseUp(Button, Shift, X, Y);
		}


		protected internal override void Paint()
		{
			ushort Flags;
			TRect R;
			string S;
			// Painting guards against re-entry, and nothing is drawn while loading; an empty label
			// is drawn only as a dashed frame at design time.
			if (!Painting && ((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0) 
            {
				if (GetEmpty()) 
                {
					if (((int)TComponentHelper.get_ComponentState(this) & csDesigning) != 0) 
                    {
						DrawDashedFrame();
					}
				}
				else 
                {
					// The text is fetched before Painting is set, and the finally block clears the
					// flag even if drawing throws.
					S = GetLabelText();
					Painting = true;
					try 
                    {
						R = ClientRect;
						if (!Transparent) FillControl();
						Flags = 0;
						// Flags start at 0 and take the bidi bits first; the cast keeps the low 16
						// bits of the int result.
						Flags = (ushort)DrawTextBiDiModeFlags(Flags);
						if (!MultiLine) Flags |= DT_SINGLELINE;
						else 
                        {
							// For multi-line text whose alignment is agCenterLeft or later in enum
							// order, the rectangle is repositioned by ZALNETORAlignTextRect using
							// the flags as they are at this point.
							if (Alignment >= TLMDAlignment.agCenterLeft) 
                            {
								R = ZALNETORAlignTextRect(Alignment, S, FFont3D, R, Font, MultiLine, ShowAccelChar, Flags);
							}
						}
						// Worked example: a single-line label with ShowAccelChar off gets 0x20 |
						// 0x40 | 0x10 | 0x800 = 0x870, plus the bits from TLMDALIGNFLAGS indexed
						// by the Alignment ordinal and the option bits.
						Flags = (ushort)(Flags | DT_EXPANDTABS | DT_WORDBREAK | ZALNETOR.Vcl.ZALNETORGraph.Unit.TLMDALIGNFLAGS[(int)Alignment] | GetOptionsFlag());
						if (!ShowAccelChar) Flags |= DT_NOPREFIX;
						Canvas.Brush.Color = Color;
						Canvas.Font.Color = Font.Color;
						// With FTwinkleFlag set, the text is drawn in the font colour; otherwise
						// it is drawn in TwinkleColor, or not drawn at all when TwinkleColor is
						// clNone. The style argument is 1 << 1 = 2 when Enabled and 1 << 0 = 1
						// when disabled.
						if (FTwinkleFlag)
                        {
							ZALNETORDrawTextExt(Canvas, S, FFont3D, R, Flags , (TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0)), IntPtr.Zero);
						}
						else 
                        {
							if (TwinkleColor != TColor.clNone)
                            {
								Canvas.Font.Color = TwinkleColor;
								ZALNETORDrawTextExt(Canvas, S, FFont3D, R, Flags, (TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0)), IntPtr.Zero);
							}
						}
					}
					finally 
                    {
						Painting = false;
					}
				}
			}
		}


		protected internal override void Loaded()
		{
			base.Loaded();
			if (FUseAsJump)
            {
				// FJumpMode is assigned directly, not through SetJumpMode, so cursor, counter,
				// colour and underline are not updated here.
				FJumpMode = TLMDJumpModes.jmInternet;
			}
		}


        /////////////////////////////////////////////////
        // property Caption
        // Description: Holds text of the label
        /////////////////////////////////////////////////
		[return: TCaption]
		protected internal string get_Caption()
		{
			return base.Caption;
		}


		protected internal void set_Caption([In][TCaption]string Value)
		{
			base.Caption = Value;
		}


		protected internal bool stored_Caption()
		{
			return base.stored_Caption();
		}

		/// <summary>
		/// ActiveColor and InActiveColor share SetColor and are told apart by the index.
		/// </summary>
		protected internal TColor ActiveColor
		{
			set
			{
				SetColor(0, value);
			}
			get 
			{
				return FActiveColor;
			}
		}

		protected internal string Jump
		{
			set 
			{
				FJump = value;
			}
			get 
			{
				return FJump;
			}
		}
		
		protected internal TColor InActiveColor
		{
			set
			{
				SetColor(1, value);
			}
			get 
			{
				return FInActiveColor;
			}
		}

        /////////////////////////////////////////////////
        // property JumpUnderline
        // Description: Indicates if the jump text is
        // underlined
        /////////////////////////////////////////////////
		protected internal bool JumpUnderline
		{
			set
			{
				SetJumpUnderLine(value);
			}
			get 
			{
				return FJumpUnderline;
			}
		}


        /////////////////////////////////////////////////
        // property JumpMode
        // Description: use the label as Internet URL
        /////////////////////////////////////////////////
		protected internal TLMDJumpModes JumpMode
		{
			set
			{
				SetJumpMode(value);
			}
			get 
			{
				return FJumpMode;
			}
		}


		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// UseAsJump is read from the stream but never written: no writer is given and HasData
			// is false.
			Filer.DefineProperty("UseAsJump" , new TReaderProc(ReadBoolean) , (TWriterProc)null , false);
		}


		public TLMDCustomSimpleLabel(Component AOwner) : base(AOwner)
		{
			// Defaults: inactive colour clBlue, active colour clPurple, underline on, no jump
			// mode, counter at zero.
			FFont3D = new TLMD3DCaption();
			FFont3D.set_OnChange(new TNotifyEvent(FontChange));
			FInActiveColor = TColor.clBlue;
			FActiveColor = TColor.clPurple;
			FJumpUnderline = true;

			FJumpMode = TLMDJumpModes.jmNone;
			FUseAsJump = false;
			FCounter = 0;
		}


		public override void Destroy()
		{
			// Disposed_ makes repeated calls do nothing. The OnChange handler is detached before
			// FFont3D is freed, so no change notification reaches this label during teardown; the
			// base destroy runs after the owned object is gone.
			if (!Disposed_) 
            {
				FFont3D.set_OnChange(null);
				FFont3D.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}


		protected internal override void Click()
		{
			string S;
			switch (FJumpMode)
            {
				case TLMDJumpModes.jmInternet:
					// Target choice: FJump when it is not blank after trimming, else the label
					// text, prefixed with mailto: when it contains @ (Pos gives a 1-based index,
					// or 0 when the character is absent).
					if (!string.IsNullOrEmpty(ZALNETORTrim(FJump))) S = FJump;
					else 
                    {
						if (Borland.Delphi.System.Unit.Pos("@", GetLabelText()) > 0) S = "mailto:" + GetLabelText();
						else 
                        {
							S = GetLabelText();
						}
					}
					// ShellExecute reports success with a value above 32. On failure the label
					// drops to jmNone and is disabled; FJumpMode is set directly, so the cursor
					// and font keep their jump settings.
					if (OpenUrl(S) <= 32) 
                    {
						FJumpMode = TLMDJumpModes.jmNone;
						Enabled = false;
					}
					break;
				case TLMDJumpModes.jmApplication:
					// Same target rule without the mailto: prefix; the ShellExecute result is not
					// checked.
					if (!string.IsNullOrEmpty(ZALNETORTrim(FJump))) S = FJump;
					else S = GetLabelText();
					OpenUrl(S);
					break;
				default:
					// jmNone and jmCustom use the base click handling.
					base.Click();
					break;
			}
		}


		public override void CorrectBounds()
		{
			int Flags;
			TRect R;
			// Resizes only when the label is not aligned, AutoSize is on and the loading bit is
			// clear.
			if ((Align == TAlign.alNone) && AutoSize && ((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0) 
            {
				R = GetClientRect();

				Flags = GetOptionsFlag();
				Flags = Flags | DrawTextBiDiModeFlags(Flags);
				// The text is measured into R starting from the client rectangle; R.Right and
				// R.Bottom then become the new width and height, while Left and Top stay the same.
				ZALNETORDrawTextCalcExt(Canvas, GetLabelText(), FFont3D, ref R, Font, MultiLine, ShowAccelChar, 0, Flags);
				this.SetBounds(Left, Top, R.Right, R.Bottom);
			}
		}


        /////////////////////////////////////////////////
        // method ResetCounter
        // Description: Resets the counter
        /////////////////////////////////////////////////
		public void ResetCounter()
		{
			// Besides zeroing the counter, sets the font to the inactive colour and adds the
			// underline when JumpUnderline is on; SetJumpMode calls this on entering a jump mode.
			FCounter = 0;
			Font.Color = FInActiveColor;
			if (FJumpUnderline) Font.Style = Font.Style | TFontStyles.fsUnderline;
		}


        /////////////////////////////////////////////////
        // method Execute
        // Description: Executes the internet / application
        // call directly
        /////////////////////////////////////////////////
		public void Execute()
		{
			// Applies the same counter and colour change as a left mouse down, then runs Click, so
			// in jmInternet or jmApplication the target opens at once.
			switch (FJumpMode)
            {
				case TLMDJumpModes.jmInternet:
				case TLMDJumpModes.jmApplication:
				case TLMDJumpModes.jmCustom:
					FCounter = FCounter + 1;
					Font.Color = FActiveColor;
					break;
			}
			Click();
		}

		[Browsable(false)] 
		public int Counter
		{
			get 
			{
				return GetCounter();
			}
		}


        /////////////////////////////////////////////////
        // property Alignment
        // Description: All Aligns
        /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)0)] 
		public TLMDAlignment Alignment
		{
			set
			{
				base.Alignment = value;
			}
			get 
			{
				return base.Alignment;
			}
		}

        /////////////////////////////////////////////////
        // property AutoSize
        // Description: to disable autosizing
        /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)(-1))] 
		public bool AutoSize
		{
			set
			{
				base.AutoSize = value;
			}
			get 
			{
				return base.AutoSize;
			}
		}

		/// <summary>
		/// Color, Enabled, Font, ShowHint and Visible use get_, set_ and stored_ methods that only
		/// forward to the base; stored_ keeps the base's decision on whether the value is streamed.
		/// </summary>
		public TColor get_Color()
		{
			return base.Color;
		}

		public void set_Color(TColor Value)
		{
			base.Color = Value;
		}

		
		public bool stored_Color()
		{
			return base.stored_Color();
		}

        /////////////////////////////////////////////////
        // property DragCursor
        // Description: Standard drag cursors
        /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)(-12))] 
		public TCursor DragCursor
		{
			set
			{
				base.DragCursor = value;
			}
			get 
			{
				return base.DragCursor;
			}
		}
        /////////////////////////////////////////////////
        // property DragMode
        // Description: Standard drag and drop mode
        /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)0)] 
		public TDragMode DragMode
		{
			set
			{
				base.DragMode = value;
			}
			get 
			{
				return base.DragMode;
			}
		}


		public bool get_Enabled()
		{
			return base.Enabled;
		}

		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}

		
		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}

		[Browsable(true)] 
		public TWinControl FocusControl
		{
			set
			{
				base.FocusControl = value;
			}
			get 
			{
				return base.FocusControl;
			}
		}

		public  TFont get_Font()
		{
			return base.Font;
		}

		public void set_Font(TFont Value)
		{
			base.Font = Value;
		}

		
		public bool stored_Font()
		{
			return base.stored_Font();
		}

        /////////////////////////////////////////////////
        // property Font3D
        // Description: A special font which can have
        // custom font properties. The results of
        // this property depends on the fonttype
        /////////////////////////////////////////////////
		[Browsable(true)] 
		public TLMD3DCaption Font3D
		{
			set
			{
				SetFont3D(value);
			}
			get 
			{
				return FFont3D;
			}
		}
        /////////////////////////////////////////////////
        // property MultiLine
        // Description: Allows to enable a multiline display
        // Control via CR
        /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)0)] 
		public bool MultiLine
		{
			set
			{
				base.MultiLine = value;
			}
			get 
			{
				return base.MultiLine;
			}
		}


        /////////////////////////////////////////////////
        // property ParentColor
        // Description: enables to use the color of the
        // parent object
        /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)(-1))] 
		public bool ParentColor
		{
			set
			{
				base.ParentColor = value;
			}
			get 
			{
				return base.ParentColor;
			}
		}
       /////////////////////////////////////////////////
       // property ParentFont
       // Description: enables to use the font of the
       // parent
       /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)(-1))] 
		public bool ParentFont
		{
			set
			{
				base.ParentFont = value;
			}
			get 
			{
				return base.ParentFont;
			}
		}


       /////////////////////////////////////////////////
       // property ParentShowHint
       // Description: enables to use the hint of the
       // parent
       /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)(-1))] 
		public bool ParentShowHint
		{
			set
			{
				base.ParentShowHint = value;
			}
			get 
			{
				return base.ParentShowHint;
			}
		}


        /////////////////////////////////////////////////
        // property PopupMenu
        // Description: stores the popup menu
        /////////////////////////////////////////////////
		[Browsable(true)] 
		public TPopupMenu PopupMenu
		{
			set
			{
				base.PopupMenu = value;
			}
			get 
			{
				return base.PopupMenu;
			}
		}
             /////////////////////////////////////////////////
             // property ShowAccelChar
             // Description: to enable / disable accelerators
             /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)(-1))] 
		public bool ShowAccelChar
		{
			set
			{
				base.ShowAccelChar = value;
			}
			get 
			{
				return base.ShowAccelChar;
			}
		}

		public bool get_ShowHint()
		{
			return base.ShowHint;
		}


		public void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}

		
		public bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
            /////////////////////////////////////////////////
            // property Transparent
            // Description: sets transparency of the label
            /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)(-1))] 
		public bool Transparent
		{
			set
			{
				base.Transparent = value;
			}
			get 
			{
				return base.Transparent;
			}
		}

        /////////////////////////////////////////////////
        // property Twinkle
        // Description: sets the twinkle mode
        /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)0)] 
		public bool Twinkle
		{
			set
			{
				base.Twinkle = value;
			}
			get 
			{
				return base.Twinkle;
			}
		}


        /////////////////////////////////////////////////
        // property TwinkleColor
        // Description: stores the twinkle color
        /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue(536870911)] 
		public TColor TwinkleColor
		{
			set
			{
				base.TwinkleColor = value;
			}
			get 
			{
				return base.TwinkleColor;
			}
		}
		/////////////////////////////////////////////////
		// property TwinkleVisible
		// Description: how long to twinkle
		/////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue(700)] 
		public int TwinkleVisible
		{
			set
			{
				base.TwinkleVisible = value;
			}
			get 
			{
				return base.TwinkleVisible;
			}
		}
		/////////////////////////////////////////////////
		// property TwinkleInVisible
		// Description: how long the twinkle is invisible
		/////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue(700)] 
		public int TwinkleInVisible
		{
			set
			{
				base.TwinkleInVisible = value;
			}
			get 
			{
				return base.TwinkleInVisible;
			}
		}


        /////////////////////////////////////////////////
        // property UseGlobalTimer
        /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)0)] 
		public bool UseGlobalTimer
		{
			set
			{
				base.UseGlobalTimer = value;
			}
			get 
			{
				return base.UseGlobalTimer;
			}
		}


		public bool get_Visible()
		{
			return base.Visible;
		}


		public void set_Visible(bool Value)
		{
			base.Visible = Value;
		}

		
		public bool stored_Visible()
		{
			return base.stored_Visible();
		}

		/// <summary>
		/// Synchronized makes each of these event accessors lock on the instance while it forwards
		/// to the base member.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			return base.OnClick;
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick =  Value;
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDblClick()
		{
			return base.OnDblClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TNotifyEvent Value)
		{
			base.OnDblClick =  Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDragDropEvent get_OnDragDrop()
		{
			return base.OnDragDrop;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDragDrop(TDragDropEvent Value)
		{
			base.OnDragDrop =  Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDragOverEvent get_OnDragOver()
		{
			return base.OnDragOver;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDragOver(TDragOverEvent Value)
		{
			base.OnDragOver =  Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDrag()
		{
			return base.OnEndDrag;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEndDrag(TEndDragEvent Value)
		{
			base.OnEndDrag =  Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMouseEvent get_OnMouseDown()
		{
			return base.OnMouseDown;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseDown(TMouseEvent Value)
		{
			base.OnMouseDown =  Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseEnter()
		{
			// The mouse enter and exit accessors forward to the base's accessor methods; the event
			// forms below add and remove handlers on the same base events.
			return base.get_OnMouseEnter();
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}
		public event TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseEnter += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseEnter -= value;
			}
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseExit()
		{
			return base.get_OnMouseExit();
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseExit(TNotifyEvent Value)
		{
			base.set_OnMouseExit(Value);
		}
		public event TNotifyEvent OnMouseExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseExit += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseExit -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMouseMoveEvent get_OnMouseMove()
		{
			return base.OnMouseMove;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseMove(TMouseMoveEvent Value)
		{
			base.OnMouseMove = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMouseEvent get_OnMouseUp()
		{
			return base.OnMouseUp;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseUp(TMouseEvent Value)
		{
			base.OnMouseUp =  Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TStartDragEvent get_OnStartDrag()
		{
			return base.OnStartDrag;
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnStartDrag(TStartDragEvent Value)
		{
			base.OnStartDrag =  Value;
		}

		/// <summary>
		/// Anchors and BiDiMode follow the same get_, set_ and stored_ forwarding pattern.
		/// </summary>
		public TAnchors get_Anchors()
		{
			return base.Anchors;
		}


		public void set_Anchors(TAnchors Value)
		{
			base.Anchors = Value;
		}

		
		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		public TBiDiMode get_BiDiMode()
		{
			return base.BiDiMode;
		}


		public void set_BiDiMode(TBiDiMode Value)
		{
			base.BiDiMode = Value;
		}

		
		public bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}
            /////////////////////////////////////////////////
            // property DragKind
            // Description: Sets the dragkind property
            /////////////////////////////////////////////////
		[Browsable(true)] 
		[DefaultValue((short)0)] 
		public TDragKind DragKind
		{
			set
			{
				base.DragKind = value;
			}
			get 
			{
				return base.DragKind;
			}
		}


		[Browsable(true)] 
		public TSizeConstraints Constraints
		{
			[param: In]
			set
			{
				base.Constraints = value;
			}
			get 
			{
				return base.Constraints;
			}
		}


		[Browsable(true)] 
		[DefaultValue((short)(-1))] 
		public bool ParentBiDiMode
		{
			set
			{
				base.ParentBiDiMode = value;
			}
			get 
			{
				return base.ParentBiDiMode;
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDock()
		{
			return base.OnEndDock;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEndDock(TEndDragEvent Value)
		{
			base.OnEndDock =  Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TStartDockEvent get_OnStartDock()
		{
			return base.OnStartDock;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnStartDock(TStartDockEvent Value)
		{
			base.OnStartDock =  Value;
		}
		private static int OpenUrl([In]string URL)
		{
			// Opens URL through ShellExecute with no verb, parameters or directory, using the
			// application window as parent and a normal show state; the return value is passed
			// back for Click to check.
			return Borland.Vcl.ShellAPI.Unit.ShellExecute(Borland.Vcl.Forms.Unit.Application.Handle , IntPtr.Zero , int_Ref( URL ), IntPtr.Zero, IntPtr.Zero, Borland.Vcl.Windows.Unit.SW_SHOWNORMAL);
		}
	}
}
