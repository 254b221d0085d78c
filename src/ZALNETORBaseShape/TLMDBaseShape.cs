/*
 * Implements a graphic control that draws a configurable shape (optionally with teeth), plus
 * bevel, shadow and caption. Changes to settings or to the owned sub-objects arrive at GetChange,
 * which recomputes the shape into FList and resets the cached bitmap. Paint goes through
 * PaintToCanvas. The fast modes draw straight onto the target canvas. The fill modes first render
 * the fill into FCacheBitmap through OffscreenPaint, then draw the shape through a temporary
 * bitmap. FChange, set when the size changes, makes the next paint recalculate the geometry first.
 */
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORBaseShape
{
    public class TLMDBaseShape : Vcl.ZALNETORBaseGraphicControl.TLMDBaseGraphicControl
	{
    	/// <summary>
    	/// Factory that the component class system uses to create this control; it records the type
    	/// handle of TLMDBaseShape.
    	/// </summary>
    	public class BaseShapeFactory : Borland.Delphi.System.ComponentClass
    	{
    	    public static BaseShapeFactory Instance;

    	    public BaseShapeFactory()
    	    {
    	        FInstanceTypeHandle = typeof(TLMDBaseShape).TypeHandle;
    	    }

    	    /// <summary>
    	    /// Builds the shared Instance once and forces TLMDBaseShape's static constructor to
    	    /// run, so the control type is initialized before the factory creates any instance.
    	    /// </summary>
    	    static BaseShapeFactory()
    	    {
    	        Instance = new BaseShapeFactory();
    	        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBaseShape).TypeHandle);
    	    }

    	    public override object CreateInstance(System.ComponentModel.Component AOwner)
    	    {
    	        return new TLMDBaseShape(AOwner);
    	    }
    	}

    	/// <summary>
    	/// Owned sub-objects; the constructor creates each one and wires its OnChange to GetChange,
    	/// and Destroy frees them.
    	/// </summary>
    	internal Vcl.ZALNETORShapeFill.TLMDShapeFill FShapeFill;
    	internal Vcl.ZALNETORTeeth.TLMDTeeth FTeeth;
    	/// <summary>
    	/// Points at FTeeth in the teeth modes and is null otherwise; drawing and caption layout
    	/// pass this field rather than FTeeth, so teeth only appear when it is set.
    	/// </summary>
    	internal Vcl.ZALNETORTeeth.TLMDTeeth FTPointer;
    	internal Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel FBevel;
    	internal Vcl.ZALNETORCaption.TLMDCaption FCaption;
    	internal Vcl.ZALNETORShadow.TLMDShadow FShadow;

		internal Borland.Vcl.Graphics.TBrush FBrush;
		internal Borland.Vcl.Graphics.TColor FBrushBackColor;
		internal bool FCaptionClip;
		internal Vcl.ZALNETORPointList.TLMDPointList FList;
		internal Vcl.ZALNETORGraph.TLMDPercent FRoundPercent;
		internal Vcl.ZALNETORShape.TLMDShapeType FShape;
		internal bool FSquare;
		internal TLMDShapeControlMode FMode;
		/// <summary>
		/// Set when the size changes; tells PaintToCanvas to recalculate the shape before drawing.
		/// </summary>
		protected internal bool FChange;
		/// <summary>
		/// Holds the rendered fill for the fill modes. GetShapeChange replaces it with an empty
		/// bitmap so the next paint re-renders it.
		/// </summary>
		protected internal Borland.Vcl.Graphics.TBitmap FCacheBitmap;

		/// <summary>
		/// Assign copies the incoming settings into the owned instance, so the field keeps the same
		/// object and its OnChange wiring to GetChange stays in place; the other object setters
		/// work the same way.
		/// </summary>
		internal void SetShapeFill(Vcl.ZALNETORShapeFill.TLMDShapeFill aValue) 
		{
			FShapeFill.Assign(aValue);
		}
		/// <summary>
		/// Setting the same mode again does nothing; a new mode re-selects FTPointer and runs
		/// GetChange, which also recalculates the shape and rebuilds the cache for the new mode.
		/// </summary>
		internal void SetMode(TLMDShapeControlMode aValue) 
		{
			if (aValue != FMode) 
			{
				FMode = aValue;
				switch (FMode) 
				{
					case TLMDShapeControlMode.scmTeethFast:
					case TLMDShapeControlMode.scmTeethFill:
						FTPointer = FTeeth;
						break;
					default:
						FTPointer = null;
						break;
				}
				GetChange(null);
			}
		}
		internal void SetBevel(Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel aValue) 
		{
			FBevel.Assign(aValue);
		}
		internal void SetBrush(Borland.Vcl.Graphics.TBrush aValue) 
		{
			FBrush.Assign(aValue);
		}
		/// <summary>
		/// The scalar setters below share one pattern: an unchanged value is ignored, and a new
		/// value goes through GetChange so the shape and cache are refreshed.
		/// </summary>
		internal void SetBrushBackColor(Borland.Vcl.Graphics.TColor aValue) 
		{
			if (FBrushBackColor != aValue) 
			{
				FBrushBackColor = aValue;
				GetChange(null);
			}
		}
		internal void SetCaption(Vcl.ZALNETORCaption.TLMDCaption aValue) 
		{
			FCaption.Assign(aValue);
		}
		internal void SetCaptionClip(bool aValue) 
		{
			if (aValue != FCaptionClip) 
			{
				FCaptionClip = aValue;
				GetChange(null);
			}
		}
		internal void SetRoundPercent(Vcl.ZALNETORGraph.TLMDPercent aValue) 
		{
			if (FRoundPercent != aValue) 
			{
				FRoundPercent = aValue;
				GetChange(null);
			}
		}
		internal void SetShadow(Vcl.ZALNETORShadow.TLMDShadow aValue) 
		{
			FShadow.Assign(aValue);
		}
		internal void SetShape(Vcl.ZALNETORShape.TLMDShapeType aValue) 
		{
			if (aValue != FShape) 
			{
				FShape = aValue;
				GetChange(null);
			}
		}
		internal void SetSquare(bool aValue) 
		{
			if (aValue != FSquare) 
			{
				FSquare = aValue;
				GetChange(null);
			}
		}
		internal void SetTeeth(Vcl.ZALNETORTeeth.TLMDTeeth aValue) 
		{
			FTeeth.Assign(aValue);
		}
		/// <summary>
		/// Always drops the old cache. Only the two fill modes get a new empty bitmap, whose Empty
		/// state makes PaintToCanvas call OffscreenPaint; the fast modes end up with null.
		/// </summary>
		protected internal void GetShapeChange() 
		{
			if (!(FCacheBitmap == null)) 
			{
				FCacheBitmap.Free();
				FCacheBitmap = null;
			}
			switch (FMode) 
			{
				case TLMDShapeControlMode.scmShapeFill:
				case TLMDShapeControlMode.scmTeethFill:
					FCacheBitmap = new Borland.Vcl.Graphics.TBitmap();
					break;
			}
		}
		/// <summary>
		/// Renders the fill into FCacheBitmap. Caller must ensure FCacheBitmap exists, since it is
		/// used without a null check.
		/// </summary>
		protected internal void OffscreenPaint() 
		{
			Vcl.ZALNETORShapeFill.TLMDShapeFill tempShapeFill;
			Borland.Vcl.Graphics.TBitmap offBmp;
			Borland.Vcl.Types.TRect rr;
			rr = GetGradientRect();
			// Moves the rect to the origin so its right and bottom equal its width and height;
			// e.g. a gradient rect (5,5,105,45) becomes (0,0,100,40) and the bitmap is sized
			// 100x40.
			Borland.Vcl.Types.Unit.OffsetRect(ref rr, -rr.Left, -rr.Top);
			FCacheBitmap.Width = rr.Right;
			FCacheBitmap.Height = rr.Bottom;
			tempShapeFill = FShapeFill;
			switch (tempShapeFill.Style) 
			{
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrush:
					// The brush style draws the whole shape into the cache using ClientRect, not
					// the normalized rect.
					Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(
						base.ClientRect, FCacheBitmap.Canvas, FShape, FTPointer, FList, FSquare, FBrush, FRoundPercent, FBevel, FShadow, null, 
						Color, BrushBackColor, 0);
					break;
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBitmap:
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBitmapList:
					offBmp = FCacheBitmap;
					// Bitmap fills first paint the control color as background, so an empty or
					// missing bitmap still leaves a solid cache.
					offBmp.Canvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
					offBmp.Canvas.Brush.Color = Color;
					offBmp.Canvas.FillRect(rr);
					if (!(FShapeFill.CurrentBitmap == null) && !FShapeFill.CurrentBitmap.Empty) 
					{
						Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(offBmp.Canvas, rr, tempShapeFill.CurrentBitmap, 
							Vcl.ZALNETORShapeBase.Unit.ZALNETORTileMode2DSF(FShapeFill.TileMode), 0);
					}
					break;
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfGradient:
					FShapeFill.Gradient.PaintGradient(FCacheBitmap.Canvas, rr);
					break;
			}
			// Shrinks the rect on the side the teeth point to; e.g. tdRight with teeth width 8
			// turns (0,0,100,40) into (0,0,92,40). Only the caption below uses the adjusted rect.
			if (!(FTPointer == null)) 
			{
				switch (FTPointer.Direction) 
				{
					case ZALNETOR.Vcl.ZALNETORGraph.TLMDDirection.tdRight:
						rr.Right -= FTPointer.Width;
						break;
					case ZALNETOR.Vcl.ZALNETORGraph.TLMDDirection.tdLeft:
						rr.Left += FTPointer.Width;
						break;
					case ZALNETOR.Vcl.ZALNETORGraph.TLMDDirection.tdDown:
						rr.Bottom -= FTPointer.Height;
						break;
					case ZALNETOR.Vcl.ZALNETORGraph.TLMDDirection.tdUp:
						rr.Top += FTPointer.Height;
						break;
				}
			}
			// With caption clipping on, the caption is baked into the cache; PaintToCanvas then
			// skips its own caption call.
			if (FCaptionClip) 
				DrawCaption(FCacheBitmap.Canvas, rr);
		}
		/// <summary>
		/// A pure move keeps the geometry; any other bounds change marks it for recalculation on
		/// the next paint.
		/// </summary>
		protected internal override void BoundsChange(ZALNETOR.Vcl.ZALNETORBase.TLMDBoundsChangeStates State)
		{
			base.BoundsChange(State);
			if (State != ZALNETOR.Vcl.ZALNETORBase.TLMDBoundsChangeStates.bcPos) 
				FChange = true;
		}
		/// <summary>
		/// Lays out the caption inside the bevel and shadow. Trace with bevel 2, shadow depth 3 and
		/// rect (10,0,100,50): inflating gives (12,2,98,48), trimming the shadow gives
		/// (12,2,95,45), and the offset moves the left and top to 2, giving (2,2,85,45).
		/// </summary>
		protected internal virtual void DrawCaption(Borland.Vcl.Graphics.TCanvas aCanvas, Borland.Vcl.Types.TRect aRect) 
		{
			Borland.Vcl.Windows.Unit.InflateRect(ref aRect, -(int)FBevel.Width, -(int)FBevel.Width);
			int cd;
			if (FShadow.Style == TLMDShadowStyle.ssNone) 
				cd = 0 ;
			else 
				cd = (int)FShadow.Depth;

			aRect.Right -= cd;
			aRect.Bottom -= cd;
			Borland.Vcl.Types.Unit.OffsetRect(ref aRect, -aRect.Left + (int)FBevel.Width, -aRect.Top + (int)FBevel.Width);
			// The style value is 2 when the control is enabled and 1 when it is disabled.
			FCaption.DrawCaption(aCanvas, GetLabelText(), 
                aRect, (ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0)),
                Color, 0);			
		}
		/// <summary>
		/// Handler for every sub-object OnChange and for the setters. It re-selects FTPointer from
		/// the mode before calculating, so teeth changes take effect even without a mode change.
		/// </summary>
		protected internal override void GetChange(object Sender)
		{
			switch (FMode) 
			{
				case TLMDShapeControlMode.scmTeethFast:
				case TLMDShapeControlMode.scmTeethFill:
					FTPointer = FTeeth;
					break;
				default:
					FTPointer = null;
					break;
			}
			// A caption change cannot move the outline, so the shape calculation on FList is
			// skipped and only the cache and base handling run.
			if (!(Sender is ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption))
				ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeCalc(
					base.ClientRect, FShape, FTPointer, FSquare, FBrush, FRoundPercent, FBevel, FShadow, FList);
			GetShapeChange();
			base.GetChange(Sender);
		}
		/// <summary>
		/// Virtual so descendants can size the fill area differently; OffscreenPaint sizes the
		/// cache bitmap from it.
		/// </summary>
		protected internal virtual Borland.Vcl.Types.TRect GetGradientRect() 
		{
			return base.ClientRect;
		}
		/// <summary>
		/// Keeps FShapeFill.ListBitmap in step with the image list: it copies the selected item in,
		/// or clears it to null when the list is empty.
		/// </summary>
		protected internal override void GetIMLChange(object Sender)
		{
			if (!IMLEmpty()) 
				ImageList.GetBitmapItem(ListIndex, ImageIndex, FShapeFill.ListBitmap);
			else
				FShapeFill.ListBitmap = null; 

			base.GetIMLChange(Sender);
		}
		protected internal virtual string GetLabelText() 
		{
			return FCaption.Caption;
		}
		/// <summary>
		/// Only the fill modes report the fill's palette; the fast modes return 0.
		/// </summary>
		protected internal override uint GetPalette()
		{
			uint result;
			result = 0;
			switch (FMode) 
			{
				case TLMDShapeControlMode.scmShapeFill:
				case TLMDShapeControlMode.scmTeethFill:
					result = FShapeFill.Palette;
					break;
			}
			return result;
		}
		/// <summary>
		/// Shared by Paint and SaveToFile, so it draws only on the given canvas plus FillControl
		/// for the background.
		/// </summary>
		protected internal void PaintToCanvas(Borland.Vcl.Graphics.TCanvas aCanvas) 
		{
			// Recalculates against a rect at the origin of Width by Height. Then the cache is
			// reset and the flag is cleared, so this runs once per size change.
			if (FChange) 
			{
				ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeCalc(
					Borland.Vcl.Types.Unit.Rect(0, 0, Width, Height), FShape, FTPointer, FSquare, FBrush, FRoundPercent, FBevel, FShadow, FList);
				GetShapeChange();
				FChange = false; 
			}
			TLMDShapeControlMode localFMode = FMode;
			// Fast modes draw directly and keep no cache, so any leftover bitmap from a previous
			// fill mode is freed here.
			if((localFMode == TLMDShapeControlMode.scmShapeFast) || (localFMode == TLMDShapeControlMode.scmTeethFast))
			{
				if(Transparent != true) 
					FillControl();
				if(FCacheBitmap != null) 
				{
					FCacheBitmap.Free();
					FCacheBitmap = null;
				}
				if(FMode == TLMDShapeControlMode.scmShapeFast)
					ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(
						ClientRect, aCanvas, FShape, FTPointer, FList, FSquare,	FBrush, 
						FRoundPercent, FBevel, FShadow,	null, Color, FBrushBackColor, 0);
				else
					ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(
						ClientRect, aCanvas, FShape, FTPointer, FList, FSquare, FBrush, 
						FRoundPercent, FBevel, FShadow, null, Color, FBrushBackColor, 0);
				// In fast modes the caption always gets the full ClientRect, whatever FCaptionClip
				// says.
				DrawCaption(aCanvas, ClientRect);
			}
			else if((localFMode == TLMDShapeControlMode.scmShapeFill) || (localFMode == TLMDShapeControlMode.scmTeethFill))
			{
				// The cache can be null here after a switch from a fast mode; a fresh bitmap is
				// empty and gets filled by OffscreenPaint.
				if(FCacheBitmap == null) 
					FCacheBitmap = new Borland.Vcl.Graphics.TBitmap();


				if(FCacheBitmap.Empty) 
					OffscreenPaint();
				
				Borland.Vcl.Types.TRect tempRect2 = ClientRect;
				Borland.Vcl.Graphics.TBitmap tempBmp = null;
				Borland.Vcl.Graphics.TBrush tempBrush = null;

				switch(FShapeFill.Style) 
				{
					case TLMDFillStyle.sfBrush:
					case TLMDFillStyle.sfBitmap:
					case TLMDFillStyle.sfBitmapList:
					case TLMDFillStyle.sfGradient:
						// The shape is drawn onto a temporary bitmap with FCacheBitmap as the fill
						// source and the RGB form of the control color. The result is then drawn
						// onto the target canvas. The finally block frees the temporary bitmap
						// even if drawing throws.
						try 
						{
							tempBmp = new Borland.Vcl.Graphics.TBitmap();
							Vcl.ZALNETORUtils.Unit.ZALNETORBmpCreateFromRect(tempBmp, ClientRect, Color);
							ushort pen = 0;
							if(Transparent != true) 
								FillControl();
							// Gradient fills realize the gradient palette on the control's own
							// canvas before drawing.
							if(FShapeFill.Style == TLMDFillStyle.sfGradient)
								FShapeFill.Gradient.SetRealPalette(base.Canvas);
							Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(
								ClientRect,
								tempBmp.Canvas,
								FShape, FTPointer, FList, FSquare, FBrush, FRoundPercent, FBevel, FShadow, FCacheBitmap,
								(Borland.Vcl.Graphics.TColor)Borland.Vcl.Graphics.Unit.ColorToRGB(Color), FBrushBackColor, pen);
							Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(
								aCanvas, ClientRect, tempBmp, 0x00040, 
								(Borland.Vcl.Graphics.TColor)Borland.Vcl.Graphics.Unit.ColorToRGB(Color));
						} 
						finally 
						{
							tempBmp.Free();
						}

						break;
					// These styles need no cached image. A temporary brush is drawn straight onto
					// the target: clear for sfNone, and patterned with the fill bitmap for
					// sfBrushBitmap.
					case TLMDFillStyle.sfNone:
					case TLMDFillStyle.sfBrushBitmap:
						if(Transparent != true) 
							FillControl();
						try 
						{
							tempBrush = new Borland.Vcl.Graphics.TBrush();
							switch(FShapeFill.Style) 
							{
								case TLMDFillStyle.sfNone:
									tempBrush.Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
									break;
								case TLMDFillStyle.sfBrushBitmap:
									tempBrush.Bitmap = FShapeFill.Bitmap;
									break;
							}
							ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(
								ClientRect, aCanvas, FShape, FTPointer, FList, FSquare,	tempBrush, 
								FRoundPercent, FBevel, FShadow,	null, Color, FBrushBackColor, 0);
						} 
						finally 
						{
							tempBrush.Free();
						}
						break;
				}
				// Same teeth adjustment as in OffscreenPaint, applied to ClientRect for the
				// caption drawn on the target canvas.
				if(!(FTPointer == null)) 
				{
					switch(FTPointer.Direction) 
					{
						case ZALNETOR.Vcl.ZALNETORGraph.TLMDDirection.tdRight:
							tempRect2.Right -= FTPointer.Width;
							break;
						case ZALNETOR.Vcl.ZALNETORGraph.TLMDDirection.tdLeft:
							tempRect2.Left += FTPointer.Width;
							break;
						case ZALNETOR.Vcl.ZALNETORGraph.TLMDDirection.tdDown:
							tempRect2.Bottom -= FTPointer.Height;
							break;
						case ZALNETOR.Vcl.ZALNETORGraph.TLMDDirection.tdUp:
							tempRect2.Top += FTPointer.Height;
							break;
					}
				}
				// Skipped when clipping is on because OffscreenPaint already drew the caption into
				// the cache.
				if(!(FCaptionClip)) 
					DrawCaption(aCanvas, tempRect2);
			}

		}
		/// <summary>
		/// Skips painting while the component is loading or being read, when sub-objects may not
		/// yet hold their final values.
		/// </summary>
		protected internal override void Paint()
		{
			if (((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (int)(Borland.Vcl.Classes.TComponentState.csLoading | Borland.Vcl.Classes.TComponentState.csReading)) == 0)
				PaintToCanvas(base.Canvas);
		}
		/// <summary>
		/// Creates and wires the owned sub-objects. FChange starts true so the first paint
		/// calculates the shape, and mode scmShapeFast with a null FTPointer means no cache or
		/// teeth until the mode changes.
		/// </summary>
		public TLMDBaseShape( System.ComponentModel.Component aOwner )
			: base(aOwner)
		{
			ControlStyle = ControlStyle | Borland.Vcl.Controls.TControlStyle.csReplicatable;
			FChange = true;
			FBevel = new Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel();
			FBrush = new Borland.Vcl.Graphics.TBrush();
			FCaption = new Vcl.ZALNETORCaption.TLMDCaption();
			FCaption.Alignment = Vcl.ZALNETORGraph.TLMDAlignment.agCenter;
			FCaption.Default = false;
			FCaptionClip = false;
			FList = new Vcl.ZALNETORPointList.TLMDPointList();
			FShadow = new Vcl.ZALNETORShadow.TLMDShadow();
			FBevel.set_OnChange(GetChange);
			FBrush.OnChange = GetChange;
			FCaption.set_OnChange(GetChange);
			FShadow.set_OnChange(GetChange);
			// The initial round percent matches the DefaultValue declared on RoundPercent.
			FRoundPercent = (Vcl.ZALNETORGraph.TLMDPercent)33;
			FShape = Vcl.ZALNETORShape.TLMDShapeType.stRectangle;
			FSquare = false;
			FBrushBackColor = Borland.Vcl.Graphics.TColor.clBtnFace;
			FMode = TLMDShapeControlMode.scmShapeFast;
			FCacheBitmap = null;
			FShapeFill = new Vcl.ZALNETORShapeFill.TLMDShapeFill();
			FShapeFill.set_OnChange(GetChange);
			FTeeth = new Vcl.ZALNETORTeeth.TLMDTeeth();
			FTeeth.set_OnChange(GetChange);
			FTPointer = null;
		}
		/// <summary>
		/// Disposed_ makes a second call a no-op. Handlers are detached before any sub-object is
		/// freed, so freeing one cannot call GetChange while others are already gone.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_) 
			{
				FShapeFill.set_OnChange(null);
				FBevel.set_OnChange(null);
				FBrush.OnChange = null;
				FCaption.set_OnChange(null);
				FShadow.set_OnChange(null);
				FTeeth.set_OnChange(null);
				FBevel.Free();
				FBrush.Free();
				FCaption.Free();
				FList.Free();
				FShadow.Free();
				FShapeFill.Free();
				FTeeth.Free();
				if (FCacheBitmap != null) 
				{
					FCacheBitmap.Free();
				}
				base.Destroy();
				Disposed_ = true; 
			}
		}
		/// <summary>
		/// Renders the control at its current Width and Height into a temporary bitmap and saves
		/// it; the bitmap is freed even if painting or saving fails.
		/// </summary>
		public void SaveToFile( [System.Runtime.InteropServices.In]string Filename )
		{
			Borland.Vcl.Graphics.TBitmap tempBitmap = new Borland.Vcl.Graphics.TBitmap();
			try 
			{
				tempBitmap.Width = Width;
				tempBitmap.Height = Height;
				PaintToCanvas(tempBitmap.Canvas);
				tempBitmap.SaveToFile(Filename);
			} 
			finally 
			{
				tempBitmap.Free();
			}
		}
		/// <summary>
		/// Writing Mode goes through SetMode, so the change updates FTPointer and the cache at
		/// once.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TLMDShapeControlMode Mode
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
		[System.ComponentModel.Browsable(false)]
		public Vcl.ZALNETORTeeth.TLMDTeeth Teeth
		{
			get
			{
				return FTeeth;
			}
			set
			{
				SetTeeth(value);
			}
		}
		/// <summary>
		/// The properties from here on mostly forward to the base control and only re-declare
		/// browsability and default values; object-valued ones such as Bevel and Brush copy into
		/// the owned instance through their setters.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[ZALNETORBase.TLMDAboutVar]
		public string About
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
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public Borland.Vcl.Controls.TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel Bevel
		{
			get
			{
				return FBevel;
			}
			set
			{
				SetBevel(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.Graphics.TBrush Brush
		{
			get
			{
				return FBrush;
			}
			set
			{
				SetBrush(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(-16777201)]
		public Borland.Vcl.Graphics.TColor BrushBackColor
		{
			get
			{
				return FBrushBackColor;
			}
			set
			{
				SetBrushBackColor(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Vcl.ZALNETORCaption.TLMDCaption Caption
		{
			get
			{
				return FCaption;
			}
			set
			{
				SetCaption(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool CaptionClip
		{
			get
			{
				return FCaptionClip;
			}
			set
			{
				SetCaptionClip(value);
			}
		}
		/// <summary>
		/// The get_, set_ and stored_ methods forward directly to the base control's accessors.
		/// </summary>
		public Borland.Vcl.Graphics.TColor get_Color() 
		{
			return base.Color;
		}
		public void set_Color( Borland.Vcl.Graphics.TColor Value )
		{
			base.Color = Value;
		}
		public bool stored_Color()
		{
			return base.stored_Color();
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-12))]
		public Borland.Vcl.Controls.TCursor DragCursor
		{
			get
			{
				return base.DragCursor;
			}
			set
			{
				base.DragCursor = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public Borland.Vcl.Controls.TDragMode DragMode
		{
			get
			{
				return base.DragMode;
			}
			set
			{
				base.DragMode = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentColor
		{
			get
			{
				return base.ParentColor;
			}
			set
			{
				base.ParentColor = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentFont
		{
			get
			{
				return base.ParentFont;
			}
			set
			{
				base.ParentFont = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentShowHint
		{
			get
			{
				return base.ParentShowHint;
			}
			set
			{
				base.ParentShowHint = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.Menus.TPopupMenu PopupMenu
		{
			get
			{
				return base.PopupMenu;
			}
			set
			{
				base.PopupMenu = value;
			}
		}
		/// <summary>
		/// Assigning RoundPercent runs SetRoundPercent, which triggers a shape recalculation only
		/// when the value differs.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)33)]
		public Vcl.ZALNETORGraph.TLMDPercent RoundPercent
		{
			get
			{
				return FRoundPercent;
			}
			set
			{
				SetRoundPercent(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public Vcl.ZALNETORShadow.TLMDShadow Shadow
		{
			get
			{
				return FShadow;
			}
			set
			{
				SetShadow(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)1)]
		public Vcl.ZALNETORShape.TLMDShapeType Shape
		{
			get
			{
				return FShape;
			}
			set
			{
				SetShape(value);
			}
		}
		public bool get_ShowHint() 
		{
			return base.ShowHint;
		}
		public void set_ShowHint( bool Value )
		{
			base.ShowHint = Value;
		}
		public bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Square
		{
			get
			{
				return FSquare;
			}
			set
			{
				SetSquare(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool Transparent
		{
			get
			{
				return base.Transparent;
			}
			set
			{
				base.Transparent = value;
			}
		}
		public bool get_Visible()
		{
			return base.Visible;
		}
		public void set_Visible( bool Value )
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
		public void set_OnClick( Borland.Vcl.Classes.TNotifyEvent Value )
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
		public void set_OnDragOver( Borland.Vcl.Controls.TDragOverEvent Value )
		{
			base.OnDragOver = Value;
		}
		public Borland.Vcl.Controls.TEndDragEvent get_OnEndDrag()
		{
			return base.OnEndDrag;
		}
		public void set_OnEndDrag( Borland.Vcl.Controls.TEndDragEvent Value )
		{
			base.OnEndDrag = Value;
		}
		public Borland.Vcl.Controls.TMouseEvent get_OnMouseDown()
		{
			return base.OnMouseDown;
		}
		public void set_OnMouseDown( Borland.Vcl.Controls.TMouseEvent Value )
		{
			base.OnMouseDown = Value;
		}
		public Borland.Vcl.Classes.TNotifyEvent get_OnMouseEnter()
		{
			return base.get_OnMouseEnter();
		}
		public void set_OnMouseEnter( Borland.Vcl.Classes.TNotifyEvent Value )
		{
			base.set_OnMouseEnter(Value);
		}
		/// <summary>
		/// Handlers added or removed here are attached to the base control's OnMouseEnter event;
		/// OnMouseExit below works the same way.
		/// </summary>
		public event Borland.Vcl.Classes.TNotifyEvent OnMouseEnter
		{
			add
			{
				base.OnMouseEnter += value;
			}
			remove
			{
				base.OnMouseEnter -= value;
			}
		}
		public Borland.Vcl.Classes.TNotifyEvent get_OnMouseExit()
		{
			return base.get_OnMouseExit();
		}
		public void set_OnMouseExit( Borland.Vcl.Classes.TNotifyEvent Value )
		{
			base.set_OnMouseExit(Value);
		}
		public event Borland.Vcl.Classes.TNotifyEvent OnMouseExit
		{
			add
			{
				base.OnMouseExit += value;
			}
			remove
			{
				base.OnMouseExit -= value;
			}
		}
		public Borland.Vcl.Controls.TMouseMoveEvent get_OnMouseMove()
		{
			return base.OnMouseMove;
		}
		public void set_OnMouseMove( Borland.Vcl.Controls.TMouseMoveEvent Value )
		{
			base.OnMouseMove = Value;
		}
		public Borland.Vcl.Controls.TMouseEvent get_OnMouseUp()
		{
			return base.OnMouseUp;
		}
		public void set_OnMouseUp( Borland.Vcl.Controls.TMouseEvent Value )
		{
			base.OnMouseUp = Value;
		}
		public Borland.Vcl.Controls.TStartDragEvent get_OnStartDrag()
		{
			return base.OnStartDrag;
		}
		public void set_OnStartDrag( Borland.Vcl.Controls.TStartDragEvent Value )
		{
			base.OnStartDrag = Value;
		}
		public Borland.Vcl.Controls.TAnchors get_Anchors()
		{
			return base.Anchors;
		}
		public void set_Anchors( Borland.Vcl.Controls.TAnchors Value )
		{
			base.Anchors = Value;
		}
		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
		public Borland.Vcl.Classes.TBiDiMode get_BiDiMode()
		{
			return base.BiDiMode;
		}
		public void set_BiDiMode( Borland.Vcl.Classes.TBiDiMode Value )
		{
			base.BiDiMode = Value;
		}
		public bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.Controls.TSizeConstraints Constraints
		{
			get
			{
				return base.Constraints;
			}
			set
			{
				base.Constraints = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentBiDiMode
		{
			get
			{
				return base.ParentBiDiMode;
			}
			set
			{
				base.ParentBiDiMode = value;
			}
		}
		public Borland.Vcl.Controls.TEndDragEvent get_OnEndDock()
		{
			return base.OnEndDock;
		}
		public void set_OnEndDock( Borland.Vcl.Controls.TEndDragEvent Value )
		{
			base.OnEndDock = Value;
		}
		public Borland.Vcl.Controls.TStartDockEvent get_OnStartDock() 
		{
			return base.OnStartDock;
		}
		public void set_OnStartDock( Borland.Vcl.Controls.TStartDockEvent Value )
		{
			base.OnStartDock = Value;
		}
		/// <summary>
		/// Assigning ShapeFill copies into the owned fill object; its OnChange then drives
		/// GetChange and a cache rebuild in the fill modes.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public Vcl.ZALNETORShapeFill.TLMDShapeFill ShapeFill
		{
			get
			{
				return FShapeFill;
			}
			set
			{
				SetShapeFill(value);
			}
		}
	}
}
