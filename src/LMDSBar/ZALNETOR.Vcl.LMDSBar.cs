/*
 * Implements the draggable thumb of a scroll bar as a filled panel whose Parent and owner are both
 * treated as TLMDScrollBar. The mouse handlers keep FMousePressed current and repaint, so Paint
 * can pick the normal, hot or pressed theme state. Releasing the button reports scPosition to the
 * parent bar through ExecuteEvent. When the owning bar uses themes, Paint draws the themed thumb
 * and a centred gripper; otherwise the inherited panel painting shows the fill object, which
 * CreateGripBmp loads with a grip bitmap. Focus messages and mouse presses pass keyboard focus on
 * to the parent bar when the bar allows it.
 */
namespace ZALNETOR.Vcl.LMDSBar {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using ZALNETOR.Vcl.ZALNETORCustomPanelFill;
	using ZALNETOR.Vcl.ZALNETORCustomParentPanel;
	using ZALNETOR.Vcl.ZALNETORFillObject;
	using ZALNETOR.Vcl.ZALNETORGraph;
	using ZALNETOR.Vcl.ZALNETORBevel;
	using Borland.Vcl.UxTheme;
	using static Borland.Vcl.UxTheme.Unit;
	using Borland.Vcl.Controls;
	using static Borland.Vcl.Controls.Unit;
	using Borland.Vcl.Types;
	using static Borland.Vcl.Types.Unit;
	using Borland.Vcl.Messages;
	using static Borland.Vcl.Messages.Unit;
	using Borland.Vcl.Classes;
	using static Borland.Vcl.Classes.Unit;
	using Borland.Vcl.Graphics;
	using static Borland.Vcl.Graphics.Unit;
	using static ZALNETOR.Vcl.LMDSBar.Unit;
	using Borland.Vcl.StdCtrls;
	using static Borland.Vcl.StdCtrls.Unit;
	using Borland.Delphi.System;
	using Borland.Vcl.Windows;
	using static Borland.Vcl.Windows.Unit;

	public class TLMDScrollBarThumb : TLMDCustomPanelFill {
	    /// <summary>
	    /// True from a mouse press on the thumb until its release; Paint reads it to choose the
	    /// pressed theme state.
	    /// </summary>
	    internal bool FMousePressed;

        [MessageMethod(0x0007)]
        public virtual void WMSetFocus(ref TWMSetFocus Msg) {
	      // Focus that lands on the thumb is moved to the parent bar, unless the bar already has
	      // focus or its CanBeFocused is false.
	      if (!((TWinControl) (Parent)).Focused() && ((TLMDScrollBar) (Parent)).CanBeFocused) ((TWinControl) (Parent)).SetFocus();
	    }
	    
	    protected internal override string GetXPMainThemeClass() {
	      return "SCROLLBAR";
	    }
	    
	    protected internal override bool ControlSupportsXP() {
	      return true;
	    }
	    
	    protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) {
	      if (!((TWinControl) (Parent)).Focused() && ((TLMDScrollBar) (Parent)).CanBeFocused) ((TWinControl) (Parent)).SetFocus();
	      // Set and painted before the inherited handler runs, so the pressed look shows at once.
	      FMousePressed = true;
	      Paint();
	      base.MouseDown(Button, Shift, X, Y);
	    }
	    
	    protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) {
	      base.MouseUp(Button, Shift, X, Y);
	      // The flag is cleared and the thumb repainted before the parent is told the final
	      // position with scPosition.
	      FMousePressed = false;
	      Paint();
	      ((TLMDScrollBar) (Parent)).ExecuteEvent(TScrollCode.scPosition);
	    }
	    
	    protected internal override void MouseExit() {
	      base.MouseExit();
	      Paint();
	    }
	    
	    protected internal override void MouseEnter() {
	      base.MouseEnter();
	      Paint();
	    }
	    
	    protected internal override void Paint() {
	      // Nothing is drawn while an update is in progress, and without themes the inherited
	      // panel painting applies.
	      if (!IsUpdating()) if (((TLMDScrollBar) (GetOwner())).UseXP()) {
	        FillControl();
	        int part, state;
	        TRect rect = Rect(0, 0, Width, Height);
	        // Theme part 2 is the horizontal thumb and 3 the vertical one; state goes 1 normal, 2 hot,
	        // 3 pressed, 4 disabled, each later test overriding the earlier one.
	        if (((TLMDScrollBar) (GetOwner())).Kind == TLMDScrollBarKind.skHorizontal) part = 2; else part = 3;
	        if (MouseAbove) state = 2; else state = 1;
	        if (FMousePressed) state = 3;
	        if (!Enabled) state = 4;
	        DrawThemeBackground(FXPTheme, Canvas.Handle, part, state, rect, (IntPtr)0);
	        // Parts 8 and 9 draw the gripper over the thumb for horizontal and vertical bars.
	        if (((TLMDScrollBar) (GetOwner())).Kind == TLMDScrollBarKind.skHorizontal) part = 8; else part = 9;
	        // Builds a 4 by 4 square around the centre; for a 17 by 40 thumb the centre is (8,20),
	        // giving Left 6, Top 18, Right 10, Bottom 22.
	        rect = Rect(rect.Left+(rect.Right-rect.Left)/2-2, rect.Top+(rect.Bottom-rect.Top)/2-2, rect.Left+(rect.Right-rect.Left)/2+2, rect.Top+(rect.Bottom-rect.Top)/2+2);
	        // Each axis grows by 2 pixels on both sides only if the square is more than 4 pixels
	        // from that edge: in the example Top 18 and Left 6 both pass, giving (4,16) to
	        // (12,24), while a 12-pixel-wide thumb (Left 4) keeps its width of 4.
	        if (rect.Top-4 > 0) InflateRect(ref rect, 0, 2);
	        if (rect.Left-4 > 0) InflateRect(ref rect, 2, 0);
  	       	DrawThemeBackground(FXPTheme, Canvas.Handle, part, 0, rect, (IntPtr)0);
	      } else base.Paint();
	    }
	    
	    /// <summary>
	    /// Builds a bitmap the size of the thumb and makes it the thumb's fill, centred; with
	    /// themes it holds the themed thumb in the hot state, otherwise five gray grip lines two
	    /// pixels apart.
	    /// </summary>
	    public void CreateGripBmp(bool vertical) {
	      TBitmap bitmap = new TBitmap();
	      try {
	        bitmap.Canvas.Brush.Style = TBrushStyle.bsSolid;
	        bitmap.Canvas.Brush.Color = Color;
	        int line;
	        int lineCount = 5;
	        bitmap.Width = Width;
	        bitmap.Height = Height;
	        if (((TLMDScrollBar) (GetOwner())).UseXP()) {
	          int state, part;
	          TRect rect = Rect(0, 0, bitmap.Width, bitmap.Height);
	          // Here vertical selects part 3, as in Paint.
	          if (vertical) part = 3; else part = 2;
	          state = 2;
	          DrawThemeBackground(FXPTheme, bitmap.Canvas.Handle, part, state, rect, (IntPtr)0);
	        } else if (vertical) {
	          // The filled band is Width-2 wide and (5+1)<<1 = 12 pixels tall; the lines run at y
	          // = 1, 3, 5, 7 and 9 from x = 1 to Width-1.
	          bitmap.Canvas.FillRect(Rect(0, 0, Width-2, (lineCount+1)<<1));
	          bitmap.Canvas.Pen.Color = TColor.clGray;
	          for (line = 0; line <= lineCount-1; line++) {
	            bitmap.Canvas.MoveTo(1, 1+(line<<1));
	            bitmap.Canvas.LineTo(Width-1, 1+(line<<1));
	          }
	        } else {
	          // The same pattern turned on its side: a band 12 pixels wide with lines at x = 1, 3,
	          // 5, 7 and 9 from y = 1 to Height-1.
	          bitmap.Canvas.FillRect(Rect(0, 0, (lineCount+1)<<1, Height-2));
	          bitmap.Canvas.Pen.Color = TColor.clGray;
	          for (line = 0; line <= lineCount-1; line++) {
	            bitmap.Canvas.MoveTo(1+(line<<1), 1);
	            bitmap.Canvas.LineTo(1+(line<<1), Height-1);
	          }
	        }
	        FillObject.Bitmap.Assign(bitmap);
	      } finally {
	        // The temporary bitmap is freed whether or not drawing or Assign throws.
	        bitmap.Free();
	      };
	      // Centre tiling with the bitmap fill style makes the panel show this bitmap centred.
	      FillObject.TileMode = TLMDTileMode.tmCenter;
	      FillObject.Style = TLMDFillStyle.sfBitmap;
	    }
	    
	    public TLMDScrollBarThumb(Component aOwner) : base(aOwner) {
	      // Clearing csAcceptsControls keeps controls from being placed inside the thumb, and
	      // TabStop false keeps tabbing off it, since focus belongs to the parent bar.
	      ControlStyle = ControlStyle & (~TControlStyle.csAcceptsControls);
	      Bevel.Mode = TLMDBevelMode.bmStandard;
	      Bevel.StandardStyle = TLMDBorderStyle.lsRaised;
	      TabStop = false;
	      FillObject.Style = TLMDFillStyle.sfBitmap;
	    }
	    
	    public override void Destroy() {
	      // Disposed_ keeps a second Destroy call from running the inherited teardown again.
	      if (!Disposed_) {
	        base.Destroy();
	        Disposed_ = true;
	      }
	    }
	    
	    /// <summary>
	    /// These redeclarations only forward to the inherited members; Browsable(false) hides
	    /// Bevel, FillObject, Flat, ParentCtl3D and Transparent from the property browser.
	    /// </summary>
	    [
	      Browsable(false)
	    ]
	    public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel {
	      get { return base.Bevel; }
	      set { base.Bevel = value; }
	    }
	    
	    public TColor Color {
	      get { return base.Color; }
	      set { base.Color = value; }
	    }
	    
	    /// <summary>
	    /// The stored_ methods forward to the inherited ones that decide whether Color, Ctl3D and
	    /// Visible are stored.
	    /// </summary>
	    public bool stored_Color() {
	      return base.stored_Color();
	    }
	    
	    public bool Ctl3D {
	      get { return base.Ctl3D; }
	      set { base.Ctl3D = value; }
	    }
	    
	    public bool stored_Ctl3D() {
	      return base.stored_Ctl3D();
	    }
	    
	    [
	      Browsable(false)
	    ]
	    public TLMDFillObject FillObject {
	      get { return base.FillObject; }
	      set { base.FillObject = value; }
	    }
	    
	    [
	      Browsable(false)
	    ]
	    public bool Flat {
	      get { return base.Flat; }
	      set { base.Flat = value; }
	    }
	    
	    [
	      Browsable(false)
	    ]
	    public bool ParentCtl3D {
	      get { return base.ParentCtl3D; }
	      set { base.ParentCtl3D = value; }
	    }
	    
	    public bool Visible {
	      get { return base.Visible; }
	      set { base.Visible = value; }
	    }
	    
	    public bool stored_Visible() {
	      return base.stored_Visible();
	    }
	    
	    [
	      Browsable(false)
	    ]
	    public bool Transparent {
	      get { return base.Transparent; }
	      set { base.Transparent = value; }
	    }
	}
}
