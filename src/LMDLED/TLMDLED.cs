/*
 * Draws text as LED-style character cells on a VCL canvas. The size fields give one cell's width
 * and height, and CreateBmp renders a blank cell into FBitmap: the background plus every light
 * polygon in the inactive color. PaintLED walks the caption, copies that blank cell for each
 * printable character and then fills the lit lights from the character's bit set in the active
 * color. With a null canvas and flag false it only counts rows and columns, which is how
 * CalcBoundsRect measures. Property setters rebuild the cell and call Change only when a value
 * really changes.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.LMDLED
{
	public partial class TLMDLED : TLMDObject, IDisposable
	{
		/// <summary>
		/// Cell geometry: width is FHorz + 5*FThick and height is 2*FVert + 7*FThick, so the
		/// defaults 9, 7 and 2 give a 19 by 28 cell.
		/// </summary>
		internal byte FHorz;
		internal byte FVert;
		internal byte FThick;
		internal Borland.Vcl.Graphics.TColor FActive;
		internal Borland.Vcl.Graphics.TColor FInactive;
		internal Borland.Vcl.Graphics.TColor FBack;
		internal bool FEnhEnabled;
		/// <summary>
		/// One polygon of 6 points per light, indexed by TLMDLEDLights; CreateBmp fills them at the
		/// cell origin and PaintLED moves copies of them.
		/// </summary>
		internal Borland.Vcl.Types.TPoint[][] FLEDs;
		/// <summary>
		/// Blank cell image that PaintLED copies under each character; it stays empty until
		/// CreateBmp first runs.
		/// </summary>
		internal Borland.Vcl.Graphics.TBitmap FBitmap;
		/// <summary>
		/// While FIsFlashing is set, PaintLED flips FFlag after every call and draws lit lights
		/// only on calls that start with FFlag true, so lit lights blink once per two paints.
		/// </summary>
		internal bool FIsFlashing;
		internal bool FFlag;
		/// <summary>
		/// Row and column counts from the most recent PaintLED pass; FCols holds the longest row.
		/// </summary>
		internal byte FRows;
		internal byte FCols;
		internal String FCaption;

		/// <summary>
		/// Index 1 sets FHorz, 2 sets FThick, 3 sets FVert. An equal value returns early with no
		/// rebuild; any other index skips the switch but still rebuilds and calls Change.
		/// </summary>
		internal void SetByte(int Index, byte aValue)
		{
			switch (Index)
			{
				case 1:
					if (aValue == FHorz)
						return;
					FHorz = aValue;
					break;
				case 2:
					if (aValue == FThick)
						return;
					FThick = aValue;
					break;
				case 3:
					if (aValue == FVert)
						return;
					FVert = aValue;
					break;
			}
			CreateBmp();
			Change();
		}

		/// <summary>
		/// Index 0 sets FActive, 1 sets FInactive, 2 sets FBack. The cell is rebuilt even for
		/// FActive, although CreateBmp never reads it.
		/// </summary>
		internal void SetColor(int Index, Borland.Vcl.Graphics.TColor aColor)
		{
			switch (Index)
			{
				case 0:
					if (aColor == FActive)
						return;
					FActive = aColor;
					break;
				case 1:
					if (aColor == FInactive)
						return;
					FInactive = aColor;
					break;
				case 2:
					if (aColor == FBack)
						return;
					FBack = aColor;
					break;
			}
			CreateBmp();
			Change();
		}

		/// <summary>
		/// Needs no rebuild, because FEnhEnabled only decides in PaintLED whether lit lights are
		/// drawn.
		/// </summary>
		internal void SetEnabled(bool aValue)
		{
			if (FEnhEnabled != aValue)
			{
				FEnhEnabled = aValue;
				Change();
			}
		}

		/// <summary>
		/// Recomputes the light polygons for the current sizes, then repaints the cached cell: a
		/// background fill, followed by each light filled with a pattern brush.
		/// </summary>
		internal void CreateBmp()
		{
			Unit.Counter++;
			Unit.CreateLEDArray(ref FLEDs, FThick, FHorz, FVert);

			Borland.Vcl.Graphics.TCanvas LC = FBitmap.Canvas;
			Borland.Vcl.Graphics.TBitmap LB = FBitmap;
			// The size is set before the fill, so the background covers the whole new cell.
			LB.Height = GetHeight();
			LB.Width = GetWidth();
			LC.Brush.Color = FBack;
			LC.FillRect(Borland.Vcl.Types.Unit.Rect(0, 0, LB.Width, LB.Height));
			// A clear pen makes the polygons brush-filled only, with no outline.
			LC.Pen.Style = Borland.Vcl.Graphics.TPenStyle.psClear;
			LC.Brush.Bitmap = Unit.GetLEDBrushBitmap(FBack, FInactive);
			LC.Brush.Color = FInactive;
			TLMDLEDLights i = TLMDLEDLights.llTop;
			do
			{
				LC.Polygon(FLEDs[(int)i]);
				i = (TLMDLEDLights)((int)i + 1);
			}
			while ((int)i < 16);
			// Dropping the pattern bitmap means later brush fills on this canvas use a plain color
			// again.
			LC.Brush.Bitmap = null;
		}

		protected internal int GetHeight()
		{
			return 2 * FVert + 7 * FThick;
		}

		protected internal int GetWidth()
		{
			return FHorz + 5 * FThick;
		}

		public TLMDLED()
		{
			// Preallocates 16 arrays of 6 points each, so CreateLEDArray can fill them and
			// PaintLED can copy 6 points from any of them.
			Borland.Vcl.Types.TPoint[][] p = new Borland.Vcl.Types.TPoint[16][];
			int i = 0;
			
			do
			{
				p[i] = new Borland.Vcl.Types.TPoint[6];
				i++;
			}
			while (i < 16);
			FLEDs = p;

			// FBack is not set here and keeps the default value 0.
			FActive = (Borland.Vcl.Graphics.TColor)0x00FF00;
			FInactive = (Borland.Vcl.Graphics.TColor)0x008000;
			FHorz = 9;
			FVert = 7;
			FThick = 2;
			FEnhEnabled = true;
			FIsFlashing = false;
			FFlag = false;
			FBitmap = new Borland.Vcl.Graphics.TBitmap();
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class LEDClassInfo : TLMDObject.ObjectFactory
		{
			public static new LEDClassInfo Instance;

			public LEDClassInfo()
			{
				FInstanceTypeHandle = typeof(TLMDLED).TypeHandle;
				FClassParent = TLMDObject.ObjectFactory.Instance;
			}

			static LEDClassInfo()
			{
				Instance = new LEDClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDLED).TypeHandle);
			}

			public override Object CreateInstance()
			{
				return new TLMDLED();
			}
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FBitmap.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Copies sizes, the disabled-digits flag and both light colors, but not FBack, then
		/// rebuilds once. Assigning an object to itself does nothing; any other non-LED source goes
		/// to the base Assign.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (!Object.Equals(Source, this))
				if (Source is TLMDLED)
			{
				TLMDLED LSource = Source as TLMDLED;
				FHorz = LSource.Horzsize;
				FVert = LSource.Vertsize;
				FThick = LSource.Thickness;
				FEnhEnabled = LSource.DisabledDigits;
				FActive = LSource.ActiveColor;
				FInactive = LSource.InActiveColor;
				CreateBmp();
				Change();
			}
			else
				base.Assign(Source);
		}

		/// <summary>
		/// Measures only: PaintLED with flag false never touches the canvas but does set FRows and
		/// FCols. For "12" at the default sizes with Ext 1, Right is 19*2 + 3 = 41 and Bottom is 28
		/// + 2 = 30. While flashing, this call also flips FFlag.
		/// </summary>
		public Borland.Vcl.Types.TRect CalcBoundsRect([In] String sText, int Ext)
		{
			PaintLED(null, Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0), sText, false, false);
			Borland.Vcl.Types.TRect Result = Borland.Vcl.Types.Unit.Rect(0, 0, GetWidth() * FCols, FRows * GetHeight());
			Result.Right = Result.Right + (2 * Ext + 1);
			Result.Bottom = Result.Bottom + (2 * Ext);
			return Result;
		}

		public void PaintLED(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, [In] String sText, bool Enabled, bool flag)
		{
			int i;
			int i1;
			int i2;
			int i3;
			String S;
			int i4;
			int i5;
			Borland.Vcl.Types.TPoint[] LP = new Borland.Vcl.Types.TPoint[6];

			// Each call starts at one row and one column, so a null or empty caption still
			// measures as 1 by 1.
			FRows = 1;
			FCols = 1;
			i2 = 0;
			FCaption = sText;

			// When either size is 3 or less, only lights with an index below 7 are drawn.
			bool LPopps = FVert > 3 && FHorz > 3;
			// With DisabledDigits false, lit lights are drawn whatever Enabled is.
			bool LknowEnabled = !FEnhEnabled || Enabled;
			i3 = GetHeight();
			i5 = GetWidth();
			i4 = ARect.Top;
			if (flag)
			{
				ACanvas.Pen.Style = Borland.Vcl.Graphics.TPenStyle.psSolid;
				ACanvas.Brush.Color = FActive;
				ACanvas.Pen.Color = FActive;
			}

			S = FCaption;
			// i becomes the last index, or -1 for null; for null or empty text the loop is
			// skipped. After the increment below it serves as the exclusive end.
			i = S != null ? S.Length - 1 : -1;
			i1 = 0;
			if (i >= i1)
			{
				i += 1;
				do
				{
					// Only the low byte of each character is tested.
					byte LChar = (byte)FCaption[i1];
					// A carriage return starts a new row one cell lower and resets the column; in
					// "1\r2" the 2 is drawn at ARect.Top + i3. Other codes below 32 take no
					// column.
					if (LChar == 13)
					{
						FRows++;
						i4 = ARect.Top + ((int)FRows - 1) * i3;
						i2 = 0;
					}
					else if (LChar >= 32)
					{
						if (flag)
						{
							if (FBitmap.Empty)
								CreateBmp();
							// Left edge of the current cell.
							int L = ARect.Left + i2 * i5;

							ACanvas.CopyRect(Borland.Vcl.Types.Unit.Bounds(L, i4, i5, i3), FBitmap.Canvas, Borland.Vcl.Types.Unit.Rect(0, 0, i5, i3));

							if (LknowEnabled)
							{
								TLMDLEDSET LNum;
								if (FIsFlashing && !FFlag)
									LNum = TLMDLEDSET.leNone;
								else
									LNum = Unit.GetLMDLEDSet(FCaption[i1]);


								if (LNum != TLMDLEDSET.leNone)
								{
									TLMDLEDLights i6 = TLMDLEDLights.llTop;
									do
									{
										if (LPopps || (int)i6 < 7)
										{
											// The copy is offset, so FLEDs stays at the cell
											// origin for later characters.
											Array.Copy(FLEDs[(int)i6], LP, 6);
											// Bit n of the set lights light n; a set with bits 0
											// and 1 draws only the first two lights.
											if (((int)i6 < 16 ? (ushort)LNum & (1 << (int)i6) : 0) != 0)
											{
												ZALNETORProcs.Unit.ZALNETOROffsetPoints(ref LP, L, i4);
												// Drawn with the pen and brush set above, both in
												// FActive.
												Borland.Vcl.Windows.Unit.Polygon(ACanvas.Handle, LP, 6);
											}
										}
										i6 = (TLMDLEDLights)((int)i6 + 1);
									}
									while ((int)i6 < 16);

								}
							}
						}
						// Columns are counted even when flag is false, which is what makes the
						// measuring pass work.
						i2++;
						if (i2 >= FCols)
							FCols = (byte)i2;
					}
					i1++;
				}
				while (i1 != i);
			}
			if (FIsFlashing)
				FFlag = !FFlag;
		}

		/// <summary>
		/// Sets the flag without calling Change; EndFlash calls Change so the display is repainted
		/// with its lights steady again.
		/// </summary>
		public virtual void BeginFlash()
		{
			FIsFlashing = true;
		}

		public virtual void EndFlash()
		{
			FIsFlashing = false;
			Change();
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public byte Rows
		{
			get
			{
				return FRows;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public byte Columns
		{
			get
			{
				return FCols;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public String Caption
		{
			get
			{
				return FCaption;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public Borland.Vcl.Graphics.TColor BackColor
		{
			get
			{
				return FBack;
			}
			set
			{
				SetColor(2, value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public int LEDHeight
		{
			get
			{
				return GetHeight();
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public int LEDWidth
		{
			get
			{
				return GetWidth();
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue(0xFF00)]
		public Borland.Vcl.Graphics.TColor ActiveColor
		{
			get
			{
				return FActive;
			}
			set
			{
				SetColor(0, value);
			}
		}

		/// <summary>
		/// True means lit lights are drawn only when PaintLED receives Enabled true; the short -1
		/// default stands for true.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)-1)]
		public bool DisabledDigits
		{
			get
			{
				return FEnhEnabled;
			}
			set
			{
				SetEnabled(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)9)]
		public byte Horzsize
		{
			get
			{
				return FHorz;
			}
			set
			{
				SetByte(1, value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue(0x8000)]
		public Borland.Vcl.Graphics.TColor InActiveColor
		{
			get
			{
				return FInactive;
			}
			set
			{
				SetColor(1, value);
			}
		}


		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)2)]
		public byte Thickness
		{
			get
			{
				return FThick;
			}
			set
			{
				SetByte(2, value);
			}
		}


		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)7)]
		public byte Vertsize
		{
			get
			{
				return FVert;
			}
			set
			{
				SetByte(3, value);
			}
		}

		/// <summary>
		/// Forces Unit's static constructor to run when this type is first used.
		/// </summary>
		static TLMDLED()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

	}
}
