/*
 * Describes a border drawn around a rectangle in one of four modes: custom inner and outer bevels
 * with a colored border or a shadow, a standard frame style, DrawEdge edges on chosen sides, and a
 * Windows-style frame. Each setter stores its value and calls Change only when it differs, and
 * Change caches the border thickness in FExt and, for the right and bottom sides, FExtr.
 * PaintBevel uses FExt to decide whether to draw and returns the rectangle left inside the border,
 * while ClientRect computes an inset from the same cached values without drawing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.ZALNETORBevel
{
	public partial class TLMDBevel : TLMDObject
	{
		internal TLMDBevelMode FMode;
		internal TLMDBorderStyle FStyle;
		internal TLMDBevelStyle FBevelStyleInner;
		internal TLMDBevelStyle FBevelStyleOuter;
		internal TLMDBevelWidth FBevelWidthInner;
		internal TLMDBevelWidth FBevelWidthOuter;
		internal TLMDBorderWidth FBorderWidth;
		/// <summary>
		/// Exposed as BorderInnerWidth; it counts toward the extent in every mode except supported
		/// Windows mode, and PaintBevel paints it last as border-colored frames.
		/// </summary>
		internal TLMDBorderWidth FBorderSpace;
		internal TLMDFrameSides FBorderSides;
		internal TLMDEdgeStyle FEdgeStyle;
		internal TColor FBorderColor;
		internal TColor FLightColor;
		internal TColor FShadowColor;
		/// <summary>
		/// Cached result of GetBevelExtend, refreshed only by Change; it stays 0 after construction
		/// until a setter or Assign triggers Change.
		/// </summary>
		internal int FExt;
		/// <summary>
		/// Extent for the right and bottom edges; it equals FExt except for a custom-mode shadow,
		/// where the outer width is added.
		/// </summary>
		internal int FExtr;
		/// <summary>
		/// Read only by the bmWindows branch of GetBevelExtend.
		/// </summary>
		internal bool FSupport;

		#region IMPLEMENTATION
		
		/// <summary>
		/// The shadow style is shared between both bevels: choosing bvShadow for the inner one also
		/// makes the outer bvShadow, and leaving bvShadow resets the outer to bvNone. For example,
		/// inner bvShadow followed by inner bvFrameRaised leaves the outer at bvNone.
		/// </summary>
		internal void SetBevelStyleInner(TLMDBevelStyle aValue)
		{
			if (FBevelStyleInner != aValue)
			{
				if (FBevelStyleInner == TLMDBevelStyle.bvShadow)
					FBevelStyleOuter = TLMDBevelStyle.bvNone;
				FBevelStyleInner = aValue;
				if (FBevelStyleInner == TLMDBevelStyle.bvShadow)
					FBevelStyleOuter = FBevelStyleInner;
				Change();
			}
		}
		
		/// <summary>
		/// Mirror of SetBevelStyleInner with the roles swapped, so through these setters the shadow
		/// is set or cleared on both bevels together.
		/// </summary>
		internal void SetBevelStyleOuter(TLMDBevelStyle aValue)
		{
			if (FBevelStyleOuter != aValue)
			{
				if (FBevelStyleOuter == TLMDBevelStyle.bvShadow)
					FBevelStyleInner = TLMDBevelStyle.bvNone;
				FBevelStyleOuter = aValue;
				if (FBevelStyleOuter == TLMDBevelStyle.bvShadow)
					FBevelStyleInner = FBevelStyleOuter;
				Change();
			}
		}
		
		internal void SetBevelWidthInner(TLMDBevelWidth aValue)
		{
			if (aValue != FBevelWidthInner)
			{
				FBevelWidthInner = aValue;
				Change();
			}
		}
		
		internal void SetBevelWidthOuter(TLMDBevelWidth aValue)
		{
			if (aValue != FBevelWidthOuter)
			{
				FBevelWidthOuter = aValue;
				Change();
			}
		}
		
		/// <summary>
		/// Index 0 is BorderColor, 1 LightColor and 2 ShadowColor; an equal value returns early,
		/// while any other index skips the switch and still calls Change.
		/// </summary>
		internal void SetColor(int Index, TColor aValue)
		{
			switch (Index)
			{
				case 0:
					if (FBorderColor == aValue)
						return;
					FBorderColor = aValue;
					break;
				case 1:
					if (FLightColor == aValue)
						return;
					FLightColor = aValue;
					break;
				case 2:
					if (FShadowColor == aValue)
						return;
					FShadowColor = aValue;
					break;
			}
			Change();
		}
		
		internal void SetBorderWidth(TLMDBorderWidth aValue)
		{
			if (aValue != FBorderWidth)
			{
				FBorderWidth = aValue;
				Change();
			}
		}
		
		internal void SetBorderSides(TLMDFrameSides aValue)
		{
			if (aValue != FBorderSides)
			{
				FBorderSides = aValue;
				Change();
			}
		}
		
		internal void SetBorderSpace(TLMDBorderWidth aValue)
		{
			if (aValue != FBorderSpace)
			{
				FBorderSpace = aValue;
				Change();
			}
		}
		
		internal void SetEdgeStyle(TLMDEdgeStyle aValue)
		{
			if (aValue != FEdgeStyle)
			{
				FEdgeStyle = aValue;
				Change();
			}
		}
		
		internal void SetMode(TLMDBevelMode aValue)
		{
			if (aValue != FMode)
			{
				FMode = aValue;
				Change();
			}
		}
		
		/// <summary>
		/// Only the bmStandard extent depends on FStyle, so in other modes the value is stored
		/// without Change; a later SetMode into bmStandard runs Change and picks it up.
		/// </summary>
		internal void SetStyle(TLMDBorderStyle aValue)
		{
			if (aValue != FStyle)
			{
				FStyle = aValue;
				if (Mode == TLMDBevelMode.bmStandard)
					Change();
			}
		}

        [Browsable(false)]
        public int BevelExtend 
		{
			get
			{
				return FExt;
			}
		}

        [Browsable(false)]
        public int BevelExtendRight
        {
            get
            {
                return FExtr;
            }
        }

        [Browsable(false)]
        public bool SupportWindowsMode
        {
            get { return FSupport; }
            // Does not call Change, so FExt and FExtr keep their old values until something else
            // triggers Change.
            set { FSupport = value; }
        }

		/// <summary>
		/// Sums the border thickness from the byte values of the width enums for the current mode.
		/// In custom mode without a shadow it adds BorderWidth and BorderSpace, then the width of
		/// each bevel whose style is nonzero, plus one pixel for each frame style; for example
		/// BorderWidth 1, BorderSpace 2, outer bvFrameRaised width 3 and inner style 0 give 1 + 2 +
		/// 3 + 1 = 7.
		/// </summary>
		internal int GetBevelExtend()
		{
			int result;
			result = 0;
			switch (FMode)
			{
				case TLMDBevelMode.bmCustom:
					// With a shadow only the inner width and BorderSpace count for the left and
					// top; Change adds the outer width for the right and bottom.
					if (FBevelStyleInner == TLMDBevelStyle.bvShadow)
						result = (byte) FBevelWidthInner + (byte) FBorderSpace;
					else
					{
						result += (byte) FBorderWidth + (byte) FBorderSpace;
						// If both styles are zero, no bevel width is added, even when the widths
						// are set.
						if (((byte) FBevelStyleOuter != 0) || ((byte) FBevelStyleInner != 0))
						{
							result += (byte) FBevelWidthOuter * (((byte) FBevelStyleOuter != 0) ? 1 : 0);
							switch (FBevelStyleOuter)
							{
								case TLMDBevelStyle.bvFrameLowered:
								case TLMDBevelStyle.bvFrameRaised:
									++result;
									break;
							}
							result += (byte) FBevelWidthInner * (((byte) FBevelStyleInner != 0) ? 1 : 0);
							switch (FBevelStyleInner)
							{
								case TLMDBevelStyle.bvFrameLowered:
								case TLMDBevelStyle.bvFrameRaised:
									++result;
									break;
							}
						}
					}
					break;
				case TLMDBevelMode.bmStandard:
					result = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrameExt(FStyle);
					result += (byte)FBorderSpace;
					break;
				case TLMDBevelMode.bmEdge:
					// Any selected side reserves two pixels, and because the same extent is used
					// for all four edges, unselected sides are inset as well.
					if (FBorderSides != 0)
						result = 2;
					result += (byte)FBorderSpace;
					break;
				case TLMDBevelMode.bmWindows:
					// When Windows mode is supported the extent is 0, which also makes PaintBevel
					// skip drawing; otherwise it is two pixels plus BorderSpace.
					if (FSupport)
						result = 0;
					else
                        result = (byte)FBorderSpace+2;
					break;
			}
			return result;
		}
		
		protected internal override void Change()
		{
			// The extents are refreshed before base.Change, so any code it reaches already sees
			// the new values.
			FExt = GetBevelExtend();
			// The shadow adds the outer width on the right and bottom only; with inner also
			// bvShadow, inner 2, outer 3 and space 1 give FExt 3 and FExtr 6.
			if ( FMode == TLMDBevelMode.bmCustom && FBevelStyleOuter == TLMDBevelStyle.bvShadow)
				FExtr = (byte) FBevelWidthInner + (byte) FBevelWidthOuter + (byte) FBorderSpace;
			else 
				FExtr = FExt;
			base.Change();
		}

        [DefaultValue((short)0)]
        [Browsable(true)]
        public TLMDBevelStyle StyleInner
        {
            get { return FBevelStyleInner; }
            set { SetBevelStyleInner(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDBevelStyle StyleOuter
        {
            get { return FBevelStyleOuter; }
            set { SetBevelStyleOuter(value); }
        }

        [DefaultValue((short)1)]
        [Browsable(true)]
        public TLMDBevelWidth WidthInner
        {
            get { return FBevelWidthInner; }
            set { SetBevelWidthInner(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)1)]
        public TLMDBevelWidth WidthOuter
        {
            get { return FBevelWidthOuter; }
            set { SetBevelWidthOuter(value); }
        }

        [Browsable(true)]
        [DefaultValue(-16777201)]
        public TColor BorderColor
        {
            get { return FBorderColor; }
            set { SetColor(0, value); }
        }

        [Browsable(true)]
        [DefaultValue((short)15)]
        public TLMDFrameSides BorderSides
        {
            get { return FBorderSides; }
            set { SetBorderSides(value); }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public TLMDBorderWidth BorderWidth
        {
            get { return FBorderWidth; }
            set { SetBorderWidth(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDBorderWidth BorderInnerWidth
        {
            get { return FBorderSpace; }
            set { SetBorderSpace(value); }
        }

        [DefaultValue((short)5)]
        [Browsable(true)]
        public TLMDEdgeStyle EdgeStyle
        {
            get { return FEdgeStyle; }
            set { SetEdgeStyle(value); }
        }

        [Browsable(true)]
        [DefaultValue(-16777196)]
        public TColor LightColor
        {
            get { return FLightColor; }
            set { SetColor(1, value); }
        }

        [Browsable(true)]
        public TLMDBevelMode Mode
        {
            get { return FMode; }
            set { SetMode(value); }
        }

        [DefaultValue(-16777200)]
        [Browsable(true)]
        public TColor ShadowColor
        {
            get { return FShadowColor; }
            set { SetColor(2, value); }
        }

        [DefaultValue((short)12)]
        [Browsable(true)]
        public TLMDBorderStyle StandardStyle
        {
            get { return FStyle; }
            set { SetStyle(value); }
        }

		/// <summary>
		/// Change is not called here, so FExt and FExtr stay 0 and PaintBevel draws nothing until a
		/// property change or Assign.
		/// </summary>
		public TLMDBevel()
		{
			FBevelWidthOuter = TLMDBevelWidth.bw1;
			FBevelWidthInner = TLMDBevelWidth.bw1;
			FBorderColor = Borland.Vcl.Graphics.Unit.clBtnFace;
			FShadowColor = Borland.Vcl.Graphics.Unit.clBtnShadow;
			FLightColor = Borland.Vcl.Graphics.Unit.clBtnHighlight;
			FBevelStyleInner = TLMDBevelStyle.bvNone;
			FBevelStyleOuter = TLMDBevelStyle.bvNone;
			FBorderWidth = TLMDBorderWidth.bw0;
			FBorderSpace = TLMDBorderWidth.bw0;
			FEdgeStyle = TLMDEdgeStyle.etEtched;
			FBorderSides = TLMDFrameSides.fsBottom | TLMDFrameSides.fsLeft | TLMDFrameSides.fsRight | TLMDFrameSides.fsTop; 
			FMode = TLMDBevelMode.bmCustom;
			FStyle = TLMDBorderStyle.lsSingleLowered;
			FExt = 0;
            FSupport = false;
		}

		/// <summary>
		/// Fields are copied directly, bypassing the setters' shadow coupling and per-field checks,
		/// and a single Change then recomputes both extents. Reassigning the same instance does
		/// nothing, and other source types go to the base Assign.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
            if (!ReferenceEquals(Source, this))
                if (Source is TLMDBevel)
                {
                    TLMDBevel src = Source as TLMDBevel;
                    FBevelStyleInner = src.StyleInner;
                    FBevelStyleOuter = src.StyleOuter;
                    FBevelWidthInner = src.WidthInner;
                    FBevelWidthOuter = src.WidthOuter;
                    FBorderSides = src.BorderSides;
                    FBorderSpace = src.BorderInnerWidth;
                    FBorderWidth = src.BorderWidth;
                    FBorderColor = src.BorderColor;
                    FLightColor = src.LightColor;
                    FShadowColor = src.ShadowColor;
                    FMode = src.Mode;
                    FStyle = src.StandardStyle;
                    FEdgeStyle = src.EdgeStyle;
                    FSupport = src.SupportWindowsMode;
                    Change();
                }
                else
                    base.Assign(Source);
		}

		/// <summary>
		/// Wraps the mode name in braces, for example "{Edged style}"; an unlisted mode gives "{}".
		/// </summary>
		public override string GetSetStr()
		{
			string result = "";
			switch (FMode)
			{
				case TLMDBevelMode.bmStandard:
					result = "Standard style";
					break;
				case TLMDBevelMode.bmEdge:
					result = "Edged style";
					break;
				case TLMDBevelMode.bmWindows:
					result = "Windows style";
					break;
				case TLMDBevelMode.bmCustom:
					result = "Custom style";
					break;
			}
			result = "{" + result + "}";
			return result;
		}

		/// <summary>
		/// Returns ControlRect shrunk by the border without drawing. A custom shadow insets the
		/// left and top by the inner width plus BorderSpace, and the right and bottom by the outer
		/// width as well; every other case shrinks all four sides by FExt.
		/// </summary>
		public TRect ClientRect(TRect ControlRect)
		{
			TRect result;

			result = ControlRect;
			if ((FMode == TLMDBevelMode.bmCustom) && (FBevelStyleOuter == TLMDBevelStyle.bvShadow))
			{
				result.Left = result.Left + (byte) FBevelWidthInner + (byte) FBorderSpace;
				result.Top = result.Top + (byte) FBevelWidthInner + (byte)FBorderSpace;
				result.Right = result.Right - (byte)FBevelWidthInner - (byte)FBevelWidthOuter - (byte)FBorderSpace;
				result.Bottom = result.Bottom - (byte)FBevelWidthInner - (byte)FBevelWidthOuter - (byte)FBorderSpace;
			}
			else
			{
				Borland.Vcl.Windows.Unit.InflateRect(ref result, -FExt, -FExt);
			}
			return result;
		}

		/// <summary>
		/// Each drawing step takes the rectangle by reference and shrinks it, so the order of the
		/// calls decides which layer sits outside which. When Transparent is true, border frames
		/// and the edge fill are skipped and only the rectangle shrinks.
		/// </summary>
		public TRect PaintBevel(TCanvas aCanvas, TRect aRect, System.Boolean Transparent)
		{
			TRect result;
			BevelPaintState Argument = default(BevelPaintState);

			Argument.Transparent = Transparent;
			Argument.aRect = aRect;
			Argument.aCanvas = aCanvas;
			// A zero cached extent skips all drawing, including the BorderSpace frames, and
			// returns aRect unchanged.
			if (FExt == 0)
				result = Argument.aRect;
			else
			{
				switch (FMode)
				{
					case TLMDBevelMode.bmCustom:
						if (FBevelStyleOuter == TLMDBevelStyle.bvShadow)
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawFrameShadow(Argument.aCanvas, ref Argument.aRect, FLightColor, FShadowColor, FBorderColor, (TLMDBorderWidth) FBevelWidthOuter, (TLMDBorderWidth) FBevelWidthInner, Argument.Transparent, 0);
						else
						{
							// Layers from the outside in: the outer 3D bevel, then BorderWidth
							// border-colored frames, then the inner 3D bevel; the BorderSpace
							// frames follow after the switch.
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawFrame3D(Argument.aCanvas, ref Argument.aRect, FBevelStyleOuter, FLightColor, FShadowColor, (byte) FBevelWidthOuter);
							PaintBorderFrames(this, ref Argument, (byte) FBorderWidth);
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawFrame3D(Argument.aCanvas, ref Argument.aRect, FBevelStyleInner, FLightColor, FShadowColor, (byte) FBevelWidthInner);
						}
						break;
					case TLMDBevelMode.bmStandard:
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(Argument.aCanvas, ref Argument.aRect, FStyle, 0);
						break;
					case TLMDBevelMode.bmEdge:
						int DrawStyle = 0;
						Argument.flags = 0;
						if (FBorderSides != 0)
						{
							// Maps each edge style to the edge-type value that DrawEdge receives;
							// an unlisted style leaves 0.
							switch (FEdgeStyle)
							{
								case TLMDEdgeStyle.etRaisedInner:
									DrawStyle = 4;
									break;
								case TLMDEdgeStyle.etRaisedOuter:
									DrawStyle = 1;
									break;
								case TLMDEdgeStyle.etSunkenInner:
									DrawStyle = 8;
									break;
								case TLMDEdgeStyle.etSunkenOuter:
									DrawStyle = 2;
									break;
								case TLMDEdgeStyle.etBump:
									DrawStyle = 9;
									break;
								case TLMDEdgeStyle.etEtched:
									DrawStyle = 6;
									break;
								case TLMDEdgeStyle.etRaised:
									DrawStyle = 5;
									break;
								case TLMDEdgeStyle.etSunken:
									DrawStyle = 10;
									break;
							}

							uint ClipRgn;
							uint r;
							// oRect and iRect start as the full rectangle. For each drawn side,
							// InsetSide moves that side of oRect two pixels outward and that side
							// of iRect two pixels inward, and ORs the side's bit into
							// Argument.flags for DrawEdge.
							Borland.Vcl.Types.TRect oRect = Argument.aRect;
							Borland.Vcl.Types.TRect iRect = Argument.aRect;
							if (((byte) FBorderSides & (byte) TLMDFrameSides.fsBottom) != 0)
								InsetSide(ref Argument, 8, ref oRect.Bottom, ref iRect.Bottom, 2);
							if (((byte) FBorderSides & (byte) TLMDFrameSides.fsTop) != 0)
								InsetSide(ref Argument, 2, ref oRect.Top, ref iRect.Top, -2);
							if (((byte) FBorderSides & (byte) TLMDFrameSides.fsRight) != 0)
								InsetSide(ref Argument, 4, ref oRect.Right, ref iRect.Right, 2);
							if (((byte) FBorderSides & (byte) TLMDFrameSides.fsLeft) != 0)
								InsetSide(ref Argument, 1, ref oRect.Left, ref iRect.Left, -2);
                            Borland.Vcl.Windows.Unit.DrawEdge(Argument.aCanvas.Handle, 
								ref Argument.aRect, (uint) DrawStyle, (uint) Argument.flags);
							// When opaque, fills the part of aRect outside oRect with the canvas's
							// current brush. After oRect shrinks by two, it matches aRect on the
							// drawn sides and sits two pixels inside on the others, so the fill
							// covers a two-pixel band along the undrawn sides.
							if (!Argument.Transparent)
							{
								Borland.Vcl.Windows.Unit.InflateRect(ref oRect, -2, -2);
								ClipRgn = Borland.Vcl.Windows.Unit.CreateRectRgnIndirect(ref Argument.aRect);
								try
								{
									r = Borland.Vcl.Windows.Unit.CreateRectRgnIndirect(ref oRect);
									try
									{
										Borland.Vcl.Windows.Unit.SelectClipRgn(Argument.aCanvas.Handle, ClipRgn);
										Borland.Vcl.Windows.Unit.ExtSelectClipRgn(Argument.aCanvas.Handle, r, 4/*RGN_DIFF*/);
										Borland.Vcl.Windows.Unit.FillRect(Argument.aCanvas.Handle, ref Argument.aRect, Argument.aCanvas.Brush.Handle);
									}
									finally
									{
										Borland.Vcl.Windows.Unit.DeleteObject(r);
									}
								}
								finally
								{
									// Each region handle is deleted in a finally block and
									// clipping is cleared afterwards, even if the fill throws.
									Borland.Vcl.Windows.Unit.DeleteObject(ClipRgn);
									Borland.Vcl.Windows.Unit.SelectClipRgn(Argument.aCanvas.Handle, 0);
								}
							}
							// The result continues from iRect, which is two pixels in on each
							// drawn side and unchanged on the others.
							Argument.aRect = iRect;
						}
						break;
					case TLMDBevelMode.bmWindows:
						ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawStdFrame(Argument.aCanvas, ref Argument.aRect, TLMDBorderStyle.lsLoweredExt, 0);
						break;
				}
				// Runs for every mode once the extent is nonzero.
				PaintBorderFrames(this, ref Argument, (byte) FBorderSpace);
				result = Argument.aRect;
			}
			return result;
		}
		
		#region InsetSide
		/// <summary>
		/// Parameter iSide receives the oRect field and oSide the iRect field. iSide moves by
		/// aValue and oSide by its negative, where aValue is 2 for bottom and right and -2 for top
		/// and left.
		/// </summary>
		private static void InsetSide([In()] ref BevelPaintState a,
			ushort aFlag, ref int iSide, ref int oSide, [In()] int aValue)
		{
			a.flags = (ushort) ((uint) a.flags | (uint) aFlag);
			iSide = iSide + aValue;
			oSide = oSide - aValue;
		}
		#endregion
		#region PaintBorderFrames
		/// <summary>
		/// When transparent, shrinks the rectangle by aValue on each side without drawing. When
		/// opaque, sets the brush to the border color and draws aValue nested one-pixel frames,
		/// shrinking after each; for example, aValue 3 draws three frames and moves each side in by
		/// 3. A zero aValue changes nothing.
		/// </summary>
		private static void PaintBorderFrames([In()] TLMDBevel Self, [In()] ref BevelPaintState a, int aValue)
		{
			int I;
			if (a.Transparent)
				Borland.Vcl.Windows.Unit.InflateRect(ref a.aRect, -aValue, -aValue);
			else
			{
				// The brush color is still the border color after this method returns.
				a.aCanvas.Brush.Color = Self.FBorderColor;
				for (I = aValue; I >= 1; --I)
				{
					a.aCanvas.FrameRect(a.aRect);
					Borland.Vcl.Windows.Unit.InflateRect(ref a.aRect, -1, -1);
				}
			}
		}
		#endregion

		#endregion
	}
}
