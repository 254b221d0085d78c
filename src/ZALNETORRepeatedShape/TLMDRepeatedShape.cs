/*
 * Paints a grid of identical shapes: one tile is drawn into a temporary bitmap and then repeated
 * over the control's canvas. In per-count mode, the default with a 5 by 5 grid, the tile size is
 * derived from the control size, the counts and the gaps whenever the gradient rect is read or the
 * control paints. Otherwise ShapeWidth and ShapeHeight are used as set, and the counts follow from
 * the control size. Every property setter goes through SetInteger or SetSetPerCount, which call
 * GetChange only when the value really changes. Paint consumes the FChange flag by calling
 * GetShapeChange before it draws.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Runtime.CompilerServices;

using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORGradient;
using ZALNETOR.Vcl.ZALNETORBaseShape;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORRepeatedShape;
namespace ZALNETOR.Vcl.ZALNETORRepeatedShape
{
	public class TLMDRepeatedShape : ZALNETOR.Vcl.ZALNETORBaseShape.TLMDBaseShape
	{
		/// <summary>
		/// Class-reference object whose CreateInstance builds a TLMDRepeatedShape for the given
		/// owner.
		/// </summary>
		public class RepeatedShapeFactory : Borland.Delphi.System.ComponentClass
		{
			public static RepeatedShapeFactory Instance;

			public RepeatedShapeFactory()
			{
				FInstanceTypeHandle = typeof(TLMDRepeatedShape).TypeHandle;
			}

			/// <summary>
			/// Creating the shared Instance also forces the control's static constructor to run, so
			/// the unit it depends on is initialised before any instance is made.
			/// </summary>
			static RepeatedShapeFactory()
			{
				Instance = new RepeatedShapeFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDRepeatedShape).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDRepeatedShape(AOwner);
			}
		}

		/// <summary>
		/// Tile size in pixels. In per-count mode both values are overwritten from the control
		/// size, so values set here only hold while FSetPerCount is false.
		/// </summary>
		internal int FShapeWidth;
		internal int FShapeHeight;
		/// <summary>
		/// Gap in pixels between neighbouring tiles, added to every step of the grid.
		/// </summary>
		internal int FHorOffset;
		internal int FVerOffset;
		/// <summary>
		/// Tiles per row and per column. In per-count mode they are used directly as the grid size
		/// and as divisors for the tile size.
		/// </summary>
		internal int FHorCount;
		internal int FVerCount;
		internal bool FSetPerCount;
		/// <summary>
		/// Shared setter for the six integer properties, chosen by index 0 to 5 in this order:
		/// width, height, horizontal gap, vertical gap, horizontal count, vertical count. Writing
		/// the current value returns early without GetChange. An index outside 0 to 5 changes no
		/// field but still reaches GetChange.
		/// </summary>
		internal void SetInteger(int Index, int aValue)
		{
			switch (Index)
			{
				case 0:
					if (FShapeWidth == aValue)
					{
						return;
					}
					FShapeWidth = aValue;
					break;

				case 1:
					if (FShapeHeight == aValue)
					{
						return;
					}
					FShapeHeight = aValue;
					break;

				case 2:
					if (FHorOffset == aValue)
					{
						return;
					}
					FHorOffset = aValue;
					break;

				case 3:
					if (FVerOffset == aValue)
					{
						return;
					}
					FVerOffset = aValue;
					break;

				case 4:
					if (FHorCount == aValue)
					{
						return;
					}
					FHorCount = aValue;
					break;

				case 5:
					if (FVerCount == aValue)
					{
						return;
					}
					FVerCount = aValue;
					break;
			}
			GetChange(this);
		}

		internal void SetSetPerCount(bool aValue)
		{
			if (FSetPerCount != aValue)
			{
				FSetPerCount = aValue;
				GetChange(this);
			}
		}

		/// <summary>
		/// Returns the rectangle of a single tile at the origin, and in per-count mode first
		/// recomputes the tile size as a side effect. Example: Width 110, HorCount 5 and HorOffset
		/// 5 give (110 - 4*5)/5 = 18, so five 18-pixel tiles plus four 5-pixel gaps fill exactly
		/// 110. Math.Round rounds halves to even, so 92.5 becomes 92.
		/// </summary>
		protected internal override TRect GetGradientRect()
		{
			if (FSetPerCount)
			{
				FShapeWidth = ((int)(checked((long)System.Math.Round(unchecked(((double)(Width - ((FHorCount - 1) * FHorOffset)))) / FHorCount))));
				FShapeHeight = ((int)(checked((long)System.Math.Round(unchecked(((double)(Height - ((FVerCount - 1) * FVerOffset)))) / FVerCount))));
			}
			return Borland.Vcl.Types.Unit.Rect(0, 0, FShapeWidth, FShapeHeight);
		}

		/// <summary>
		/// The control's palette is the palette of its shape fill.
		/// </summary>
		[return: Borland.Vcl.Windows.HPALETTE]
		protected internal override uint GetPalette() => FShapeFill.Palette;

		protected internal override void Paint()
		{
			Borland.Vcl.Graphics.TBitmap shapeBitmap;
			int row;
			Borland.Vcl.Graphics.TCanvas bitmapCanvas;
			ushort drawFlags;
			int columnCount;
			int rowCount;
			ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle fillStyle;
			TRect captionRect = default;
			// Nothing is drawn while the component is still loading, since its properties may only
			// be partly read.
			if ((((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState((System.ComponentModel.Component)this)) & (int)Borland.Vcl.Classes.TComponentState.csLoading) == 0)
			{
				// Pending property changes are applied before drawing, and the flag is cleared so
				// this runs once per change.
				if (FChange)
				{
					GetShapeChange();
					FChange = false;
				}
				// The cached fill bitmap is rebuilt only when it is empty; several fill styles
				// below pass it to the shape drawing.
				if (FCacheBitmap.Empty) OffscreenPaint();
				drawFlags = 0;
				fillStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfNone;
				Borland.Vcl.Graphics.TBrush fillBrush = null;
				if (!Transparent) FillControl();
				// Same derivation as GetGradientRect, repeated here so painting does not depend on
				// that call having run.
				if (FSetPerCount)
				{
					FShapeWidth = ((int)(checked((long)System.Math.Round(unchecked(((double)(Width - ((FHorCount - 1) * FHorOffset)))) / FHorCount))));
					FShapeHeight = ((int)(checked((long)System.Math.Round(unchecked(((double)(Height - ((FVerCount - 1) * FVerOffset)))) / FVerCount))));
					columnCount = FHorCount;
					rowCount = FVerCount;
				}
				else
				{
					// Integer division counts the whole tiles that fit. The opaque case adds one
					// more row and column so a partial tile covers the right and bottom edges.
					// Example: Width 100 and ShapeWidth 30 give 3 columns, or 4 when opaque.
					columnCount = Width / FShapeWidth;
					rowCount = Height / FShapeHeight;
					if (!Transparent)
					{
						columnCount++;
						rowCount++;
					}
				}
				shapeBitmap = new Borland.Vcl.Graphics.TBitmap();
				try
				{
					// A transparent tile bitmap includes its gaps, so the gap area is part of the
					// pattern handed to ZALNETORBmpDraw. An opaque tile holds only the shape, and
					// the gaps come from the step size in the drawing loop.
					if (Transparent)
					{
						shapeBitmap.@Width = FShapeWidth + FHorOffset;
						shapeBitmap.@Height = FShapeHeight + FVerOffset;
					}
					else
					{
						shapeBitmap.@Width = FShapeWidth;
						shapeBitmap.@Height = FShapeHeight;
					}
					bitmapCanvas = shapeBitmap.@Canvas;
					bitmapCanvas.@Brush.@Color = Color;
					bitmapCanvas.@Brush.@Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
					// The bitmap is first filled with the control colour, which becomes the tile
					// background.
					bitmapCanvas.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, Width, Height));
					if (System.Convert.ToUInt32(fillStyle) >= System.Convert.ToUInt32(3) && System.Convert.ToUInt32(fillStyle) < System.Convert.ToUInt32(5) && FShapeFill.@CurrentBitmap == null) fillStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfNone;
					else fillStyle = FShapeFill.@Style;
					int rowEnd, columnEnd, column;
					// Fill styles from ordinal 2 upward draw the shape with the control's own
					// Brush. sfBrush draws without the cache bitmap, ordinals 3 and 4 draw with
					// it, and sfGradient draws with it and also realises the gradient palette on
					// the control canvas. Any other style leaves the tile as background only.
					if (System.Convert.ToUInt32(fillStyle) >= System.Convert.ToUInt32(2))
					{
						if (fillStyle != ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrush)
						{
							if (System.Convert.ToUInt32(fillStyle) < System.Convert.ToUInt32(3) || System.Convert.ToUInt32(fillStyle) >= System.Convert.ToUInt32(5))
							{
								if (fillStyle == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfGradient)
								{
									ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(Borland.Vcl.Types.Unit.Rect(0, 0, FShapeWidth, FShapeHeight), shapeBitmap.@Canvas, @Shape, null, null, Square, Brush, RoundPercent, Bevel, Shadow, FCacheBitmap, Color, BrushBackColor, ((ushort)(drawFlags)));
									FShapeFill.@Gradient.SetRealPalette(this.@Canvas);
								}
							}
							else ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(Borland.Vcl.Types.Unit.Rect(0, 0, FShapeWidth, FShapeHeight), shapeBitmap.@Canvas, @Shape, null, null, Square, Brush, RoundPercent, Bevel, Shadow, FCacheBitmap, Color, BrushBackColor, ((ushort)(drawFlags)));
						}
						else ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(Borland.Vcl.Types.Unit.Rect(0, 0, FShapeWidth, FShapeHeight), shapeBitmap.@Canvas, @Shape, null, null, Square, Brush, RoundPercent, Bevel, Shadow, null, Color, BrushBackColor, ((ushort)(drawFlags)));
					}
					else
					{
						// Lower styles use a temporary brush: clear for sfNone, the fill bitmap
						// for sfBrushBitmap, and the default brush otherwise. The brush is freed
						// in the finally block whatever the drawing does.
						try
						{
							fillBrush = new Borland.Vcl.Graphics.TBrush();
							switch (FShapeFill.@Style)
							{
								case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfNone:
									fillBrush.@Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
									break;

								case ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrushBitmap:
									fillBrush.@Bitmap = FShapeFill.@Bitmap;
									break;
							}
							ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(Borland.Vcl.Types.Unit.Rect(0, 0, FShapeWidth, FShapeHeight), shapeBitmap.@Canvas, @Shape, null, null, Square, fillBrush, RoundPercent, Bevel, Shadow, null, Color, BrushBackColor, ((ushort)(0)));
						}
						finally
						{
							fillBrush.Free();
						}
					}
					if (Transparent)
					{
						if (FSetPerCount)
						{
							// The drawing area holds the counted tiles, each with its gap.
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(this.@Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, columnCount * (FShapeWidth + FHorOffset), rowCount * (FShapeHeight + FVerOffset)), shapeBitmap, 96, Color);
						}
						else ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(this.@Canvas, ClientRect, shapeBitmap, 96, Color);
					}
					else
					{
						{
							// Nested loops draw the opaque tile rowCount by columnCount times,
							// stepping by tile size plus gap. The end values are raised by one to
							// form exclusive bounds, and a count of zero or less draws nothing.
							row = 0;
							rowEnd = rowCount - 1;
							int firstRow = row;
							if (rowEnd >= firstRow)
							{
								rowEnd++;
								do
								{
									{
										column = 0;
										columnEnd = columnCount - 1;
										int firstColumn = column;
										if (columnEnd >= firstColumn)
										{
											columnEnd++;
											do
											{
												this.@Canvas.Draw((FShapeWidth + FHorOffset) * column, (FShapeHeight + FVerOffset) * row, shapeBitmap);
											} while (++column != columnEnd);
										}
									}
								} while (++row != rowEnd);
							}
						}
					}
				}
				finally
				{
					// The tile bitmap is released even if drawing throws.
					if (shapeBitmap != null) shapeBitmap.Destroy();
				}
				// An unclipped caption is drawn last so it sits above the tiles; the rectangle
				// passed to it is empty.
				if (!CaptionClip) DrawCaption(this.@Canvas, captionRect);
			}
		}

		/// <summary>
		/// The defaults give a 5 by 5 grid with no gaps, whose tile size comes from the control
		/// size, drawn in shape-fill mode.
		/// </summary>
		public TLMDRepeatedShape(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			FSetPerCount = true;
			FShapeWidth = 0;
			FShapeHeight = 0;
			FHorOffset = 0;
			FVerOffset = 0;
			FHorCount = 5;
			FVerCount = 5;
			Mode = ZALNETOR.Vcl.ZALNETORBaseShape.TLMDShapeControlMode.scmShapeFill;
		}

		/// <summary>
		/// The Disposed_ flag makes repeated Destroy calls run the base teardown only once.
		/// </summary>
		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				base.Destroy();

				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Re-declared to publish the inherited CaptionClip; reads and writes go straight to the
		/// base.
		/// </summary>
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public bool CaptionClip
		{
			get
			{
				bool result;
				result = base.@CaptionClip;
				return result;
			}
			set
			{
				base.@CaptionClip = value;
			}
		}

		[DefaultValueAttribute(5)]
		[BrowsableAttribute(true)]
		public int HorCount
		{
			get
			{
				int result;
				result = FHorCount;
				return result;
			}
			set
			{
				SetInteger(4, value);
			}
		}

		[BrowsableAttribute(true)]
		[DefaultValueAttribute(0)]
		public int HorOffset
		{
			get
			{
				int result;
				result = FHorOffset;
				return result;
			}
			set
			{
				SetInteger(2, value);
			}
		}

		/// <summary>
		/// In per-count mode this value is replaced whenever the control paints or its gradient
		/// rect is read.
		/// </summary>
		[DefaultValueAttribute(0)]
		[BrowsableAttribute(true)]
		public int ShapeWidth
		{
			get
			{
				int result;
				result = FShapeWidth;
				return result;
			}
			set
			{
				SetInteger(0, value);
			}
		}

		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)(-1))]
		public bool SetPerCount
		{
			get
			{
				bool result;
				result = FSetPerCount;
				return result;
			}
			set
			{
				SetSetPerCount(value);
			}
		}

		[DefaultValueAttribute(0)]
		[BrowsableAttribute(true)]
		public int ShapeHeight
		{
			get
			{
				int result;
				result = FShapeHeight;
				return result;
			}
			set
			{
				SetInteger(1, value);
			}
		}

		[BrowsableAttribute(true)]
		[DefaultValueAttribute(5)]
		public int VerCount
		{
			get
			{
				int result;
				result = FVerCount;
				return result;
			}
			set
			{
				SetInteger(5, value);
			}
		}

		[BrowsableAttribute(true)]
		[DefaultValueAttribute(0)]
		public int VerOffset
		{
			get
			{
				int result;
				result = FVerOffset;
				return result;
			}
			set
			{
				SetInteger(3, value);
			}
		}

		/// <summary>
		/// Forces the unit's static initialisation before this type is used.
		/// </summary>
		static TLMDRepeatedShape()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
