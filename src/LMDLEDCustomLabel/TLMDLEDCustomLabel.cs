/*
 * Shows either the caption or a zero-padded integer as LED-style digits, drawn by an owned LED
 * object that this control creates and frees. Changes to AutoSize, Digits, Style, the text and the
 * LED's own settings all go through GetChange, which resizes the control from the LED's bounds
 * when autosize is on and then hands off to the base change handler. Painting is skipped while the
 * component loads, and Loaded then applies the deferred autosize. Paint draws the bevel, renders
 * the text into an off-screen bitmap filled with Color, and copies that bitmap inside the bevel,
 * using Color as the transparent key when Transparent is set.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl
{
namespace LMDLEDCustomLabel
{
	public partial class TLMDLEDCustomLabel : ZALNETOR.Vcl.ZALNETORGraphicControl.TLMDGraphicControl
	{
		/// <summary>
		/// The static constructor fills the shared Instance and forces the label type's static
		/// constructor to run; CreateInstance builds a new label owned by AOwner, so the framework
		/// can create labels from this factory without naming the type.
		/// </summary>
		public class LEDCustomLabelFactory : Borland.Delphi.System.ComponentClass
		{
			public static LEDCustomLabelFactory Instance;

			public LEDCustomLabelFactory()
			{
				FInstanceTypeHandle = typeof(TLMDLEDCustomLabel).TypeHandle;
			}

			static LEDCustomLabelFactory()
			{
				Instance = new LEDCustomLabelFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDLEDCustomLabel).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDLEDCustomLabel(AOwner);
			}
		}

		/// <summary>
		/// When true, GetChange and Loaded size the control to fit the current text.
		/// </summary>
		internal bool FAutosize;
		/// <summary>
		/// Owned LED renderer: created in the constructor with its OnChange pointing at GetChange,
		/// and freed in Destroy.
		/// </summary>
		internal ZALNETOR.Vcl.LMDLED.TLMDLED FLED;
		/// <summary>
		/// Character width of the integer display; SetByte never stores 0, and the constructor
		/// starts it at 2.
		/// </summary>
		internal byte FDigits;
		/// <summary>
		/// Shown only while FStyle is lsInteger; in string style the caption is shown instead.
		/// </summary>
		internal int FValue;
		internal ZALNETOR.Vcl.LMDLED.TLMDLEDStyle FStyle;
		internal void SetAutosize(bool aValue)
		{
			if (aValue != FAutosize)
			{
				FAutosize = aValue;
				GetChange(null);
			}
		}

		/// <summary>
		/// Zero is refused without notice, so the previous count stays.
		/// </summary>
		internal void SetByte(byte aValue)
		{
			if ((aValue != FDigits) && (aValue != 0))
			{
				FDigits = aValue;
				GetChange(null);
			}
		}

		/// <summary>
		/// Copies the settings of aValue into the existing FLED rather than swapping the reference,
		/// so the OnChange hookup is kept and aValue stays with the caller.
		/// </summary>
		internal void SetLED(ZALNETOR.Vcl.LMDLED.TLMDLED aValue)
		{
			FLED.Assign(aValue);
		}

		internal void SetStyle(ZALNETOR.Vcl.LMDLED.TLMDLEDStyle aValue)
		{
			if (aValue != FStyle)
			{
				FStyle = aValue;
				GetChange(null);
			}
		}

		/// <summary>
		/// No GetChange here: in integer style ValueString always pads or dashes the text to
		/// FDigits characters, so the bounds cannot change and a repaint is enough, while in string
		/// style the value is not on screen.
		/// </summary>
		internal void SetValue(int aValue)
		{
			if (aValue != FValue)
			{
				FValue = aValue;
				if (FStyle == ZALNETOR.Vcl.LMDLED.TLMDLEDStyle.lsInteger)
					Paint();
			}
		}

		/// <summary>
		/// The LED's bounds for the text, including the bevel extent, are read as a rectangle
		/// starting at the origin, so Right and Bottom become the width and height.
		/// </summary>
		internal void CalcBoundsRect()
		{
			string text;
			TRect bounds;
			text = GetLabelText();
			bounds = FLED.CalcBoundsRect(text, Bevel.BevelExtend);
			Width = bounds.Right;
			Height = bounds.Bottom;
		}

		/// <summary>
		/// Default handling runs first so Caption already holds the new text when GetChange
		/// measures it.
		/// </summary>
		[Borland.Delphi.System.MessageMethod(45074)]
		public virtual void CMTextChanged(ref TMessage Message)
		{
			object msg;
			msg = Message;
			DefaultHandler(ref msg);
			Message = msg as TMessage;
			GetChange(null);
		}

		[Borland.Delphi.System.MessageMethod(45069)]
		public virtual void CMColorChanged(ref TMessage Message)
		{
			base.CMColorChanged(ref Message);
			// Keeps the LED background in step with the control colour.
			FLED.BackColor = Color;
		}

		/// <summary>
		/// Shared change path for the property setters and for the LED's OnChange; Sender is
		/// ignored.
		/// </summary>
		protected internal override void GetChange(object Sender)
		{
			if (FAutosize)
				CalcBoundsRect();
			base.GetChange(null);
		}

		protected internal virtual string GetLabelText()
		{
			if (FStyle == ZALNETOR.Vcl.LMDLED.TLMDLEDStyle.lsInteger)
				return ValueString(FValue);
			else
				return Caption;
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			if (FAutosize)
				CalcBoundsRect();
		}

		protected internal override void Paint()
		{
			Borland.Vcl.Graphics.TBitmap bitmap;
			TRect bevelRect, drawRect;
			string text;
			// Nothing is drawn while the component is still loading; Loaded completes the sizing
			// afterwards.
			if ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csLoading) == 0)
			{
				text = GetLabelText();
				// PaintBevel returns the area left inside the bevel; if that area is empty there
				// is no room for digits.
				bevelRect = Bevel.PaintBevel(Canvas, ClientRect, Transparent);
				if (!Borland.Vcl.Types.Unit.IsRectEmpty(bevelRect))
				{
					bitmap = new Borland.Vcl.Graphics.TBitmap();
					try
					{
						// The bitmap is sized to the inner area moved to the origin; for example,
						// a bevel area of (3,3,53,23) gives a drawRect of (0,0,50,20) and a 50 by
						// 20 bitmap.
						drawRect = Borland.Vcl.Types.Unit.Rect(0, 0, bevelRect.Right - bevelRect.Left, bevelRect.Bottom - bevelRect.Top);
						bitmap.Height = drawRect.Bottom;
						bitmap.Width = drawRect.Right;
						bitmap.Canvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
						bitmap.Canvas.Brush.Color = Color;
						bitmap.Canvas.FillRect(drawRect);
						// The LED background is set to the same colour as the fill, so the unlit
						// areas match it and are keyed out as a whole when Transparent is set.
						FLED.BackColor = Color;
						FLED.PaintLED(bitmap.Canvas, drawRect, text, Enabled, true);
						if (Transparent)
						{
							// Pixels still in Color become see-through when the bitmap is drawn
							// onto the canvas.
							bitmap.Transparent = true;
							bitmap.TransparentColor = Color;
						}
						Canvas.Draw(bevelRect.Left, bevelRect.Top, bitmap);
					}
					finally
					{
						// The bitmap is freed even if painting throws.
						bitmap.Free();
					}
				}
			}
		}

		/// <summary>
		/// Pads the number with leading zeros to FDigits characters, or shows FDigits dashes when
		/// it does not fit. For example, with FDigits 4, 42 gives "0042" and 12345 gives "----". A
		/// minus sign counts toward the length.
		/// </summary>
		protected internal string ValueString(int aValue)
		{
			int len;
			string text;
			text = Borland.Vcl.SysUtils.Unit.IntToStr(aValue);
			len = (text == null ? 0 : text.Length);
			if (len > FDigits)
				return ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORFillString(FDigits, '-');
			else
				return ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORFillString(FDigits - len, '0') + Borland.Vcl.SysUtils.Unit.IntToStr(aValue);
		}

		protected internal int Value
		{
			get	{return FValue;}
			set	{SetValue(value);}
		}

		public TLMDLEDCustomLabel(Component AOwner) : base(AOwner)
		{
			// Along with the LED hookup, the constructor sets the defaults: two digits, no
			// autosize, string style and colour value 0.
			ControlStyle = ControlStyle | Borland.Vcl.Controls.TControlStyle.csReplicatable;
			FLED = new ZALNETOR.Vcl.LMDLED.TLMDLED();
			// Edits made directly to LED properties then resize and repaint the label through
			// GetChange.
			FLED.set_OnChange(GetChange);
			FDigits = 2;
			FAutosize = false;
			FStyle = ZALNETOR.Vcl.LMDLED.TLMDLEDStyle.lsString;
			DisableTransMode();
			Color = (TColor)(0);
		}

		/// <summary>
		/// Guarded by Disposed_, so a second call does nothing; OnChange is cleared before Free so
		/// the LED cannot call back into this label while it is being freed.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FLED.set_OnChange(null);
				FLED.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Apart from AutoSize, Digits, LED and Style, which use this class's fields and setters,
		/// the accessors and properties from here to the end forward straight to the base class.
		/// </summary>
		[return: Borland.Vcl.Controls.TCaption]
		public string get_Caption()
		{
			return base.Caption;
		}

		public void set_Caption([In][Borland.Vcl.Controls.TCaption] string Value)
		{
			base.Caption = Value;
		}

		public bool stored_Caption()
		{
			return base.stored_Caption();
		}

		[ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
		[Browsable(true)]
		public string About
		{
			[return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
			get	{return base.About;}
			[param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
			set	{base.About = value;}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public Borland.Vcl.Controls.TAlign Align
		{
			get	{return base.Align;}
			set	{base.Align = value;}
		}

		/// <summary>
		/// Setting this to true resizes the control at once through GetChange.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool AutoSize
		{
			get	{return FAutosize;}
			set	{SetAutosize(value);}
		}

		[Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
		{
			get	{return base.Bevel;}
			set	{base.Bevel = value;}
		}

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

		[Browsable(true)]
		[DefaultValue((short)(-12))]
		public Borland.Vcl.Controls.TCursor DragCursor
		{
			get	{return base.DragCursor;}
			set	{base.DragCursor = value;}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public Borland.Vcl.Controls.TDragMode DragMode
		{
			get	{return base.DragMode;}
			set	{base.DragMode = value;}
		}

		[Browsable(true)]
		[DefaultValue((short)2)]
		public byte Digits
		{
			get	{return FDigits;}
			set	{SetByte(value);}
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

		/// <summary>
		/// Assigning copies the settings into the owned LED; see SetLED.
		/// </summary>
		[Browsable(true)]
		public ZALNETOR.Vcl.LMDLED.TLMDLED LED
		{
			get	{return FLED;}
			set	{SetLED(value);}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ParentShowHint
		{
			get	{return base.ParentShowHint;}
			set	{base.ParentShowHint = value;}
		}

		[Browsable(true)]
		public Borland.Vcl.Menus.TPopupMenu PopupMenu
		{
			get	{return base.PopupMenu;}
			set	{base.PopupMenu = value;}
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

		[Browsable(true)]
		[DefaultValue((short)0)]
		public ZALNETOR.Vcl.LMDLED.TLMDLEDStyle Style
		{
			get	{return FStyle;}
			set	{SetStyle(value);}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Transparent
		{
			get	{return base.Transparent;}
			set	{base.Transparent = value;}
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

		public Borland.Vcl.Classes.TNotifyEvent get_OnClick()
		{
			return base.OnClick;
		}

		public void set_OnClick(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			base.OnClick = Value;
		}

		public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

		public Borland.Vcl.Classes.TNotifyEvent get_OnDblClick()
		{
			return base.OnDblClick;
		}

		public void set_OnDblClick(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			base.OnDblClick = Value;
		}

		public Borland.Vcl.Controls.TDragDropEvent get_OnDragDrop()
		{
			return base.OnDragDrop;
		}

		public void set_OnDragDrop(Borland.Vcl.Controls.TDragDropEvent Value)
		{
			base.OnDragDrop = Value;
		}

		public Borland.Vcl.Controls.TDragOverEvent get_OnDragOver()
		{
			return base.OnDragOver;
		}

		public void set_OnDragOver(Borland.Vcl.Controls.TDragOverEvent Value)
		{
			base.OnDragOver = Value;
		}

		public Borland.Vcl.Controls.TEndDragEvent get_OnEndDrag()
		{
			return base.OnEndDrag;
		}

		public void set_OnEndDrag(Borland.Vcl.Controls.TEndDragEvent Value)
		{
			base.OnEndDrag = Value;
		}

		public Borland.Vcl.Controls.TMouseEvent get_OnMouseDown()
		{
			return base.OnMouseDown;
		}

		public void set_OnMouseDown(Borland.Vcl.Controls.TMouseEvent Value)
		{
			base.OnMouseDown = Value;
		}

		public Borland.Vcl.Controls.TMouseMoveEvent get_OnMouseMove()
		{
			return base.OnMouseMove;
		}

		public void set_OnMouseMove(Borland.Vcl.Controls.TMouseMoveEvent Value)
		{
			base.OnMouseMove = Value;
		}

		public Borland.Vcl.Controls.TMouseEvent get_OnMouseUp()
		{
			return base.OnMouseUp;
		}

		public void set_OnMouseUp(Borland.Vcl.Controls.TMouseEvent Value)
		{
			base.OnMouseUp = Value;
		}

		public Borland.Vcl.Controls.TStartDragEvent get_OnStartDrag()
		{
			return base.OnStartDrag;
		}

		public void set_OnStartDrag(Borland.Vcl.Controls.TStartDragEvent Value)
		{
			base.OnStartDrag = Value;
		}

		public Borland.Vcl.Controls.TAnchors get_Anchors()
		{
			return base.Anchors;
		}

		public void set_Anchors(Borland.Vcl.Controls.TAnchors Value)
		{
			base.Anchors = Value;
		}

		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		[Browsable(true)]
		public Borland.Vcl.Controls.TSizeConstraints Constraints
		{
			get	{return base.Constraints;}
			[param: In]
			set	{base.Constraints = value;}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public Borland.Vcl.Controls.TDragKind DragKind
		{
			get	{return base.DragKind;}
			set	{base.DragKind = value;}
		}

		public Borland.Vcl.Controls.TEndDragEvent get_OnEndDock()
		{
			return base.OnEndDock;
		}

		public void set_OnEndDock(Borland.Vcl.Controls.TEndDragEvent Value)
		{
			base.OnEndDock = Value;
		}

		public Borland.Vcl.Controls.TStartDockEvent get_OnStartDock()
		{
			return base.OnStartDock;
		}

		public void set_OnStartDock(Borland.Vcl.Controls.TStartDockEvent Value)
		{
			base.OnStartDock = Value;
		}
	}
}
}
