/*
 * Builds a GDI region handle in the shape chosen by Shape, installs it, optionally with a shadow,
 * as the owner window's region, and paints a matching frame and shadow on a canvas. The usual
 * sequence is CreateRegion (or CreateSpecialRectRgn) to fill FNewHandle, then SetRegion to copy it
 * into FHandleInUse and onto the owner, and FreeRegion to take it off again. Point-list and user
 * shapes are not built from the rectangle but from region data stored by SetUserRgn in
 * FUserRgnData. The border, mask and shadow objects report edits through GetChange, and the point
 * list reports through GetPointListChange, which rebuilds the stored data. The point list is
 * streamed as a custom "PointList" property of X,Y pairs.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORPointList;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;
using Borland.Delphi.System;

namespace ZALNETOR.Vcl.ZALNETORRegion
{
	public partial class TLMDRegion : ZALNETOR.Vcl.ZALNETORObject.TLMDObject, System.IDisposable
	{
		/// <summary>
		/// Bit masks tested against the owner's ComponentState: the destroying bit stops all region
		/// building, and the designing bit makes rsUserRegion fall back to a plain rectangle.
		/// </summary>
		private const int ComponentStateDestroying = 8;
		private const int ComponentStateDesigning = 16;

		internal Borland.Vcl.Controls.TWinControl FOwner;
		internal TLMDRegionShape FShape;
		internal int FRoundX, FRoundY, FBubbleCount;
		internal TLMDExtPos FNosePos;
		internal TLMDRegionBorder FBorder;
		internal ZALNETOR.Vcl.ZALNETORRegionMask.TLMDRegionMask FMask;
		internal ZALNETOR.Vcl.ZALNETORRgnShadow.TLMDRgnShadow FShadow;
		internal ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList FPointList;
		/// <summary>
		/// FNewHandle is the region last built by this object, deleted before each rebuild and in
		/// Dispose; FHandleInUse is a separate copy of what SetRegion last installed, exposed by
		/// Handle and deleted by FreeRegion.
		/// </summary>
		internal uint FNewHandle, FHandleInUse;
		/// <summary>
		/// Raw region data from GetRegionData, allocated by AllocRegionData with FUserRgnDataSize
		/// bytes; rsPointList and rsUserRegion turn it back into a region with ExtCreateRegion.
		/// </summary>
		internal System.IntPtr FUserRgnData;
		internal int FUserRgnDataSize;
		/// <summary>
		/// Only the left and top edges are moved by this offset, so the region shrinks rather than
		/// shifts: rect (0,0,100,50) with offset (5,3) becomes (5,3,100,50).
		/// </summary>
		internal Borland.Vcl.Types.TPoint FOffsetRgn;
		internal bool FTurnOffShadow;

		/// <summary>
		/// Prepares the new region for showing it on the form.
		/// </summary>
		public virtual void CreateRegion(Borland.Vcl.Types.TRect aRect)
		{
			Borland.Vcl.Types.TRect TempRect;

			TempRect = aRect;
			// A null owner counts as not destroying; while the owner is being destroyed nothing
			// changes and FNewHandle keeps its old region.
			if ((FOwner == null) || ((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(FOwner) & ComponentStateDestroying) == 0) {
				TempRect.Left = TempRect.Left + FOffsetRgn.X;
				TempRect.Top = TempRect.Top + FOffsetRgn.Y;
				// The old region is deleted first; rsBitmap and rsPointList with no stored data,
				// and rsUserRegion at run time without data, leave FNewHandle at 0.
				if (FNewHandle != 0) {
					Borland.Vcl.Windows.Unit.DeleteObject(FNewHandle);
					FNewHandle = 0;
				}
				// The shadow depth is cut off the right and bottom so that SetRegion's copy,
				// shifted by the same depth, still ends inside the original rect: width 100 with
				// depth 5 gives a shape up to 95 and a shadow up to 100.
				if (FShadow.Style != TLMDShadowStyle.hssNo) {
					TempRect.Right = TempRect.Right - (byte)FShadow.Depth;
					TempRect.Bottom = TempRect.Bottom - (byte)FShadow.Depth;
				}
				switch (FShape)
				{
					case TLMDRegionShape.rsRect :
					{
						FNewHandle = Borland.Vcl.Windows.Unit.CreateRectRgn(TempRect.Left, TempRect.Top, TempRect.Right, TempRect.Bottom);
						break;
					}

					case TLMDRegionShape.rsRoundRect :
					{
						FNewHandle = Borland.Vcl.Windows.Unit.CreateRoundRectRgn(TempRect.Left, TempRect.Top, TempRect.Right, TempRect.Bottom, FRoundX, FRoundY);
						break;
					}

					case TLMDRegionShape.rsBitmap :
					{
						// The bitmap shape ignores TempRect entirely, so offset and shadow
						// trimming have no effect on it; the region comes from the mask's stored
						// data.
						if (FMask.RegionDataSize != 0)
							FNewHandle = Borland.Vcl.Windows.Unit.ExtCreateRegion(System.IntPtr.Zero, (System.UInt32)FMask.RegionDataSize, FMask.RegionData);
						break;
					}

					case TLMDRegionShape.rsStar :
					{
						FNewHandle = Unit.ZALNETORCreateStarRgn(TempRect);
						break;
					}

					case TLMDRegionShape.rsComb :
					{
						FNewHandle = Unit.ZALNETORCreateCombRgn(TempRect);
						break;
					}

					case TLMDRegionShape.rsDiamond :
					{
						FNewHandle = Unit.ZALNETORCreateDiamondRgn(TempRect);
						break;
					}

					case TLMDRegionShape.rsOctagon :
					{
						FNewHandle = Unit.ZALNETORCreateOctagonRgn(TempRect);
						break;
					}

					case TLMDRegionShape.rsElliptic :
					{
						FNewHandle = Borland.Vcl.Windows.Unit.CreateEllipticRgn(TempRect.Left, TempRect.Top, TempRect.Right, TempRect.Bottom);
						break;
					}
					case TLMDRegionShape.rsRoundShield :
					{
						FNewHandle = Unit.ZALNETORCreateRoundShieldRgn(TempRect);
						break;
					}
					case TLMDRegionShape.rsHalfRound :
					{
						// The ellipse top is raised by the rect height, putting its centre on the
						// top edge: top 0 and bottom 40 give an ellipse from -40 to 40, so only
						// its lower half lies within the window.
						FNewHandle = Borland.Vcl.Windows.Unit.CreateEllipticRgn(TempRect.Left, TempRect.Top - (TempRect.Bottom - TempRect.Top), TempRect.Right, TempRect.Bottom);
						break;
					}
					case TLMDRegionShape.rsSharpShield :
					{
						FNewHandle = Unit.ZALNETORCreateSharpShieldRgn(TempRect);
						break;
					}

					case TLMDRegionShape.rsNoseRect :
					{
						// The nose size is a tenth of the width, e.g. width 200 gives 20;
						// PaintRegionShape uses the same ratio so the frame matches.
						FNewHandle = Unit.ZALNETORCreateNoseRectRgn(TempRect, (TempRect.Right - TempRect.Left) / 10, FNosePos);
						break;
					}

					case TLMDRegionShape.rsRoundNoseRect :
					{
						FNewHandle = Unit.ZALNETORCreateRoundNoseRectRgn(TempRect, (TempRect.Right - TempRect.Left) / 10, FRoundX, FRoundY, FNosePos);
						break;
					}


					case TLMDRegionShape.rsThinkBubble :
					{
						// Bubble size is a sixth of the width, e.g. width 120 gives 20, the same
						// ratio the frame painting uses.
						FNewHandle = Unit.ZALNETORCreateThinkBubbleRgn(TempRect, (TempRect.Right - TempRect.Left) / 6, FBubbleCount, FNosePos);
						break;
					}

					case TLMDRegionShape.rsRoundThinkBubble :
					{
						FNewHandle = Unit.ZALNETORCreateRoundThinkBubbleRgn(TempRect, (TempRect.Right - TempRect.Left) / 6, FBubbleCount, FNosePos, FRoundX, FRoundY);
						break;
					}
					case TLMDRegionShape.rsEllipticThinkBubble :
					{
						FNewHandle = Unit.ZALNETORCreateEllipticThinkBubbleRgn(TempRect, (TempRect.Right - TempRect.Left) / 6, FBubbleCount, FNosePos);
						break;
					}

					case TLMDRegionShape.rsPointList :
					{
						if (FUserRgnDataSize != 0)
							FNewHandle = Borland.Vcl.Windows.Unit.ExtCreateRegion(System.IntPtr.Zero, (System.UInt32)FUserRgnDataSize, FUserRgnData);
						break;
					}
					case TLMDRegionShape.rsUserRegion :
					{
						// At design time a plain rectangle over TempRect is used instead of the
						// user data; at run time, missing data gives no region at all.
						if ((FOwner == null) || ((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(FOwner) & ComponentStateDesigning) == 0)
						{
							if (FUserRgnDataSize != 0)
								FNewHandle = Borland.Vcl.Windows.Unit.ExtCreateRegion(System.IntPtr.Zero, (System.UInt32)FUserRgnDataSize, FUserRgnData);
							else
								FNewHandle = 0;
						}
						else
							FNewHandle = Borland.Vcl.Windows.Unit.CreateRectRgn(TempRect.Left, TempRect.Top, TempRect.Right, TempRect.Bottom);
						break;
					}
				}
			}
		
		}
		
		/// <summary>
		/// Creates a special region based on a rectangle.
		/// </summary>
		public void  CreateSpecialRectRgn([In] Borland.Vcl.Types.TRect aRect)
		{
			// Unlike CreateRegion, the rectangle is used as given, with no offset or shadow
			// trimming, and the same destroying check applies.
			if ((FOwner == null) || ((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(FOwner) & ComponentStateDestroying) == 0)
			{
				if (FNewHandle != 0)
				{
					Borland.Vcl.Windows.Unit.DeleteObject(FNewHandle);
					FNewHandle = 0;
				}
				FNewHandle = Borland.Vcl.Windows.Unit.CreateRectRgnIndirect(ref aRect);
			}
		}

		/// <summary>
		/// Installs the created region, including its shadow, as the window region of the owner.
		/// </summary>
		public void  SetRegion()
		{
			// CombineRgn needs an existing destination, so a 1x1 placeholder is created and then
			// overwritten with a copy of FNewHandle.
			uint TempHandle = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, 1, 1);

			Borland.Vcl.Windows.Unit.CombineRgn(TempHandle, FNewHandle, 0, Borland.Vcl.Windows.Unit.RGN_COPY);
			if ((FShadow.Style != TLMDShadowStyle.hssNo) && (!FTurnOffShadow))
			{
				// The copy is moved down and right by the depth and joined with the original, so
				// the window region covers both the shape and its shadow.
				Borland.Vcl.Windows.Unit.OffsetRgn(TempHandle, (int)((byte)FShadow.Depth), (int)((byte)FShadow.Depth));
				Borland.Vcl.Windows.Unit.CombineRgn(TempHandle, TempHandle, FNewHandle, Borland.Vcl.Windows.Unit.RGN_OR);
			}
			// FHandleInUse is created once and reused, and receives its own copy of the combined
			// region.
			if (FHandleInUse == 0)
				FHandleInUse = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, 1, 1);
			Borland.Vcl.Windows.Unit.CombineRgn(FHandleInUse, TempHandle, 0, Borland.Vcl.Windows.Unit.RGN_COPY);
			// The window region is only set when the owner's window handle already exists;
			// FHandleInUse is updated either way, and the window is redrawn.
			if ((FOwner != null) && FOwner.HandleAllocated() && (FHandleInUse != 0))
				Borland.Vcl.Windows.Unit.SetWindowRgn(FOwner.Handle, TempHandle, true);
			Borland.Vcl.Windows.Unit.DeleteObject(TempHandle);
		}
		
		/// <summary>
		/// Replaces the current brushes and pens to paint the shadow of the region.
		/// </summary>
		public void  DrawShadow(Borland.Vcl.Graphics.TCanvas aCanvas, ref Borland.Vcl.Types.TRect aRect)
		{
			// The rect is trimmed whenever a shadow style is set, even if TurnOffShadow is true,
			// matching CreateRegion so the frame lines up with the region; aRect is by reference,
			// so the caller sees the smaller rect.
			if (FShadow.Style != TLMDShadowStyle.hssNo)
			{
				aRect.Right = aRect.Right - (byte)FShadow.Depth;
				aRect.Bottom = aRect.Bottom - (byte)FShadow.Depth;
			}
			if ((FShadow.Style != TLMDShadowStyle.hssNo) && (!FTurnOffShadow))
			{
				uint TempHandle;

				TempHandle = Borland.Vcl.Windows.Unit.CreateRectRgn(0, 0, 1, 1);
				Borland.Vcl.Windows.Unit.CombineRgn(TempHandle, FNewHandle, 0, Borland.Vcl.Windows.Unit.RGN_COPY);
				Borland.Vcl.Windows.Unit.OffsetRgn(TempHandle, (int)((byte)FShadow.Depth), (int)((byte)FShadow.Depth));
				// Subtracting the shape from its shifted copy leaves only the visible shadow: a
				// shape from 0 to 95 and a copy from 5 to 100 leave an L-shaped strip along the
				// right and bottom.
				Borland.Vcl.Windows.Unit.CombineRgn(TempHandle, TempHandle, FNewHandle, Borland.Vcl.Windows.Unit.RGN_DIFF);
				// Any other shadow style still fills the strip, using whatever brush the canvas
				// already has.
				switch (FShadow.Style)
				{
					case TLMDShadowStyle.hssSolid :
					{
						aCanvas.Brush.Color = Shadow.Color;
						aCanvas.Pen.Style = Borland.Vcl.Graphics.TPenStyle.psClear;
						break;
					}
					case TLMDShadowStyle.hssTracing :
					{
						aCanvas.Brush.Bitmap = ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.GetBrushBitmap(Shadow.Color);
						aCanvas.Pen.Mode = Borland.Vcl.Graphics.TPenMode.pmMask;
						aCanvas.Pen.Style = Borland.Vcl.Graphics.TPenStyle.psClear;
						break;
					}
				}
				Borland.Vcl.Windows.Unit.FillRgn(aCanvas.Handle, TempHandle, aCanvas.Brush.Handle);
				Borland.Vcl.Windows.Unit.DeleteObject(TempHandle);
				// Afterwards the brush is made clear and the pen set back to copy and solid, so
				// the frame drawn next does not fill the shape's interior.
				aCanvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
				aCanvas.Pen.Mode = Borland.Vcl.Graphics.TPenMode.pmCopy;
				aCanvas.Pen.Style = Borland.Vcl.Graphics.TPenStyle.psSolid;
			}
		}
		
		/// <summary>
		/// Removes the window region of the owner and deletes the region in use.
		/// </summary>
		public void  FreeRegion()
		{
			// Does nothing when no region is installed; FHandleInUse is cleared only if the delete
			// succeeds, so a failed delete leaves it nonzero.
			if (FHandleInUse != 0)
			{
				if ((FOwner != null) && FOwner.HandleAllocated())
					Borland.Vcl.Windows.Unit.SetWindowRgn(FOwner.Handle, 0, false);
				if (Borland.Vcl.Windows.Unit.DeleteObject(FHandleInUse) == true)
					FHandleInUse = 0;
			}
		}
		
		/// <summary>
		/// Paints the frame of the region.
		/// </summary>
		public virtual void  PaintRegionShape(Borland.Vcl.Graphics.TCanvas aCanvas, Borland.Vcl.Types.TRect aRect)
		{
			// aRect is a copy, so the caller's rect is unchanged; the same offset as CreateRegion
			// is applied, and DrawShadow then trims the shadow depth, so the frame follows the
			// region's outline.
			aRect.Left = aRect.Left + FOffsetRgn.X;
			aRect.Top = aRect.Top + FOffsetRgn.Y;
			aCanvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
			aCanvas.Pen.Width = 2;
			DrawShadow(aCanvas, ref aRect);
			// rsBitmap and rsUserRegion have no case, so for them only the shadow is painted.
			switch (FShape)
			{
				case TLMDRegionShape.rsElliptic :
				{
					Unit.ZALNETORFrameEllipticRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsRoundRect :
				{
					Unit.ZALNETORFrameRoundRectRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style, FRoundX, FRoundY);
					break;
				}
				case TLMDRegionShape.rsStar :
				{
					Unit.ZALNETORFrameStarRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsComb :
				{
					Unit.ZALNETORFrameCombRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsDiamond :
				{
					Unit.ZALNETORFrameDiamondRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsOctagon :
				{
					Unit.ZALNETORFrameOctagonRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsSharpShield :
				{
					Unit.ZALNETORFrameSharpShieldRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsRoundShield :
				{
					Unit.ZALNETORFrameRoundShieldRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsHalfRound :
				{
					Unit.ZALNETORFrameHalfRoundRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsRect :
				{
					Unit.ZALNETORFrameRectRgn(aCanvas, aRect, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsNoseRect :
				{
					Unit.ZALNETORFrameNoseRectRgn(aCanvas, aRect, (aRect.Right - aRect.Left) / 10, FNosePos, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsRoundNoseRect :
				{
					Unit.ZALNETORFrameRoundNoseRectRgn(aCanvas, aRect, (aRect.Right - aRect.Left) / 10, FNosePos, FRoundX, FRoundY, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsThinkBubble :
				{
					Unit.ZALNETORFrameThinkBubbleRgn(aCanvas, aRect, (aRect.Right - aRect.Left) / 6, FBubbleCount, FNosePos, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsRoundThinkBubble :
				{
					Unit.ZALNETORFrameRoundThinkBubbleRgn(aCanvas, aRect, (aRect.Right - aRect.Left) / 6, FBubbleCount, FNosePos, FRoundX, FRoundY, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsEllipticThinkBubble :
				{
					Unit.ZALNETORFrameEllipticThinkBubbleRgn(aCanvas, aRect, (aRect.Right - aRect.Left) / 6, FBubbleCount, FNosePos, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
				case TLMDRegionShape.rsPointList :
				{
					// The point-list frame is drawn from the stored points alone, so aRect, the
					// offset and the shadow trimming do not move it.
					Unit.ZALNETORFramePointList(aCanvas, FPointList, FBorder.LightColor, FBorder.ShadowColor, FBorder.SingleColor, FBorder.Style);
					break;
				}
			}
		}
		
		/// <summary>
		/// Sets the region structure from a Windows region handle.
		/// </summary>
		public void  SetUserRgn([Borland.Vcl.Windows.HRGN] uint aRGN)
		{
			// The old buffer is freed first; GetRegionData is called twice, first with a null
			// buffer to get the byte size, then to fill a buffer of that size.
			ZALNETOR.Vcl.ZALNETORRegionMask.Unit.FreeRegionData(FUserRgnData);
			FUserRgnDataSize = (int)Borland.Vcl.Windows.Unit.GetRegionData(aRGN, (System.UInt32)0, System.IntPtr.Zero);
			FUserRgnData = ZALNETOR.Vcl.ZALNETORRegionMask.Unit.AllocRegionData(FUserRgnDataSize);
			Borland.Vcl.Windows.Unit.GetRegionData(aRGN, (System.UInt32)FUserRgnDataSize, FUserRgnData);
		}
		
		/// <summary>
		/// Sets the user specified region structure based on a polygon.
		/// </summary>
		public void  SetUserPolygonRgn([In] params Borland.Vcl.Types.TPoint[] points)
		{
			// A null array is treated as zero points; the region is created with the ALTERNATE
			// fill mode.
			uint TempHandle = Borland.Vcl.Windows.Unit.CreatePolygonRgn(points, (points != null ? points.Length : 0), Borland.Vcl.Windows.Unit.ALTERNATE);
			int i;

			try 
			{
				FPointList.Clear();
				for (i = (0); i <= (points != null ? points.Length : 0) - 1; i ++)
				{
					FPointList.AddPoint(points[i]);
				}
				SetUserRgn(TempHandle);
			}
			finally 
			{
				// The region data has already been copied by SetUserRgn, so the temporary handle
				// can be deleted, even if an exception occurred.
				Borland.Vcl.Windows.Unit.DeleteObject(TempHandle);
			}
		}
		
		/// <summary>
		/// Returns the region owned by this object, which it replaces on each rebuild and deletes
		/// in Dispose.
		/// </summary>
		[Browsable(false)]
		public uint CreatedHandle
		{
			[return: Borland.Vcl.Windows.HRGN]
			get
			{
				return FNewHandle;
			}
		}
		
		[Browsable(false)]
		public uint Handle
		{
			[return: Borland.Vcl.Windows.HRGN]
			get
			{
				return FHandleInUse;
			}
		}
		
		[Browsable(false)]
		public TLMDRegionBorder Border
		{
			get
			{
				return FBorder;
			}
			set
			{
				SetBorder(value);
			}
		}
		
		[Browsable(false)]
		public Borland.Vcl.Controls.TWinControl Owner
		{
			get
			{
				return FOwner;
			}
			set
			{
				FOwner = value;
			}
		}
		
		[Browsable(false)]
		public Borland.Vcl.Types.TPoint OffsetRegion
		{
			get
			{
				return FOffsetRgn;
			}
			set
			{
				FOffsetRgn = value;
			}
		}
		
		[Browsable(false)]
		public bool TurnOffShadow
		{
			get
			{
				return FTurnOffShadow;
			}
			set
			{
				FTurnOffShadow = value;
			}
		}
		
		[Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList Points
		{
			get
			{
				return FPointList;
			}
			set
			{
				FPointList = value;
			}
		}
		
		[Browsable(true)]
		[DefaultValue(TLMDRegionShape.rsRoundRect)]
		public TLMDRegionShape Shape
		{
			get
			{
				return FShape;
			}
			set
			{
				SetRegionShape(value);
			}
		}
		
		[Browsable(true)]
		[DefaultValue(TLMDExtPos.epLeftTop)]
		public TLMDExtPos ExtPos
		{
			get
			{
				return FNosePos;
			}
			set
			{
				SetNosePos(value);
			}
		}
		
		[Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORRegionMask.TLMDRegionMask Mask
		{
			get
			{
				return FMask;
			}
			set
			{
				SetMask(value);
			}
		}
		
		[Browsable(true)]
		[DefaultValue(20)]
		public int RoundX
		{
			get
			{
				return FRoundX;
			}
			set
			{
				// Index 0 selects RoundX and index 1 selects RoundY in SetInteger.
				SetInteger(0, value);
			}
		}
		
		[Browsable(true)]
		[DefaultValue(20)]
		public int RoundY
		{
			get
			{
				return FRoundY;
			}
			set
			{
				SetInteger(1, value);
			}
		}
	
		[Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORRgnShadow.TLMDRgnShadow Shadow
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
		
		internal void  SetRegionShape(TLMDRegionShape aValue)
		{
			// Setting the same shape again does nothing; otherwise the installed region is removed
			// first, and switching to rsPointList rebuilds the user data from the points before
			// GetChange reports the change.
			if (aValue != FShape)
			{
				FreeRegion();
				FShape = aValue;
				if (FShape == TLMDRegionShape.rsPointList)
					GetPointListChange(this);
				GetChange(null);
			}
		}
		
		internal void  SetBorder(TLMDRegionBorder aValue)
		{
			// The value is copied into the existing border object, which keeps its OnChange link
			// to GetChange.
			FBorder.Assign(aValue);
		}
		
		internal void  SetMask(ZALNETOR.Vcl.ZALNETORRegionMask.TLMDRegionMask aValue)
		{
			FMask.Assign(aValue);
		}
		
		internal void  SetInteger(int index, int aValue)
		{
			switch (index)
			{
				case 0: 
				{
					if (aValue != FRoundX)
					{
						FRoundX = aValue;
						// Only the rounded shapes report a change; on rsRect, for example, the new
						// RoundX is stored without a notification.
						switch (FShape)
						{
							case TLMDRegionShape.rsRoundRect : 
							case TLMDRegionShape.rsRoundNoseRect : 
							case TLMDRegionShape.rsRoundThinkBubble : 
							{
								GetChange(null);
								break;
							}
						}
					}
					break;
				}

				case 1: 
				{
					if (aValue != FRoundY)
					{
						FRoundY = aValue;
						switch (FShape)
						{
							case TLMDRegionShape.rsRoundRect : 
							case TLMDRegionShape.rsRoundNoseRect : 
							case TLMDRegionShape.rsRoundThinkBubble : 
							{
								GetChange(null);
								break;
							}
						}
					}
					break;
				}
			}
		}
		
		internal void  SetShadow(ZALNETOR.Vcl.ZALNETORRgnShadow.TLMDRgnShadow aValue)
		{
			((ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow)FShadow).Assign(aValue);
		}
		
		internal void  SetNosePos(TLMDExtPos aValue)
		{
			if (aValue != FNosePos)
			{
				FNosePos = aValue;
				GetChange(null);
			}
		}
		
		/// <summary>
		/// Only acts when the shape is rsPointList and the list has points; an empty list leaves
		/// the previously stored user data in place.
		/// </summary>
		internal void  GetPointListChange(System.Object Sender)
		{
			Borland.Vcl.Types.TPoint[] TempPoints = null;
			int i;
			uint TempHandle;

			if (FPointList != null && FPointList.Count > 0)
			{
				TempPoints = new Borland.Vcl.Types.TPoint[FPointList.Count];
				if (FShape == TLMDRegionShape.rsPointList)
				{
					for (i = 0; i <= FPointList.Count - 1; i ++)
					{
						TempPoints[i] = FPointList[i];
					}
					// The fill mode is ALTERNATE, as SetUserPolygonRgn uses.
					TempHandle = Borland.Vcl.Windows.Unit.CreatePolygonRgn(TempPoints, FPointList.Count, Borland.Vcl.Windows.Unit.ALTERNATE);
					SetUserRgn(TempHandle);
					Borland.Vcl.Windows.Unit.DeleteObject(TempHandle);
				}
			}
		}
	
		/// <summary>
		/// Points are written as one flat list of integers, X then Y for each point.
		/// </summary>
		internal void  WriteData(TWriter Writer)
		{
			int i;

			Writer.WriteListBegin();
			for (i = 0; i <= FPointList.Count - 1; i ++)
			{
				Writer.WriteInteger(FPointList[i].X);
				Writer.WriteInteger(FPointList[i].Y);
			}
			Writer.WriteListEnd();
		}
		
		/// <summary>
		/// Pairs are read until the end of the list and appended to the current points without
		/// clearing them first.
		/// </summary>
		internal void  ReadData(TReader Reader)
		{
			Borland.Vcl.Types.TPoint MyPoint = new Borland.Vcl.Types.TPoint();

			Reader.ReadListBegin();
			while (!Reader.EndOfList())
			{
				MyPoint.X = Reader.ReadInteger();
				MyPoint.Y = Reader.ReadInteger();
				FPointList.AddPoint(MyPoint);
			}
			Reader.ReadListEnd();
		}
	
		protected internal override void  DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// The PointList property is only written when there is at least one point.
			Filer.DefineProperty("PointList", new TReaderProc(ReadData), new TWriterProc(WriteData), (FPointList != null && FPointList.Count > 0));
		}
		
		/// <summary>
		/// The defaults of rsRoundRect, 20, 20 and epLeftTop match the DefaultValue attributes;
		/// each owned sub-object's OnChange is hooked so that edits reach GetChange or
		/// GetPointListChange.
		/// </summary>
		public TLMDRegion() : base()
		{
			FOwner = null;
			FShape = TLMDRegionShape.rsRoundRect;
			FRoundX = 20;
			FRoundY = 20;
			FNosePos = TLMDExtPos.epLeftTop;
			FBorder = new TLMDRegionBorder();
			FBorder.OnChange = new Borland.Vcl.Classes.TNotifyEvent(GetChange);
			FMask = new ZALNETOR.Vcl.ZALNETORRegionMask.TLMDRegionMask();
			FMask.OnChange = new Borland.Vcl.Classes.TNotifyEvent(GetChange);
			FBubbleCount = 4;
			FNewHandle = 0;
			FHandleInUse = 0;
			FUserRgnData = System.IntPtr.Zero;
			FUserRgnDataSize = 0;
			FOffsetRgn = Borland.Vcl.Types.Unit.Point(0, 0);
			FTurnOffShadow = false;
			FShadow = new ZALNETOR.Vcl.ZALNETORRgnShadow.TLMDRgnShadow();
			FShadow.OnChange = new Borland.Vcl.Classes.TNotifyEvent(GetChange);
			FPointList = new ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList();
			FPointList.OnChange = new Borland.Vcl.Classes.TNotifyEvent(GetPointListChange);
		}
		
		/// <summary>
		/// Each owned object is detached from its change handler before it is freed; only
		/// FNewHandle among the region handles is deleted here.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FPointList != null)
				{
					FPointList.OnChange = null;
					FPointList.Free();
				}
				if (FNewHandle != 0)
					Borland.Vcl.Windows.Unit.DeleteObject(FNewHandle);
				ZALNETOR.Vcl.ZALNETORRegionMask.Unit.FreeRegionData(FUserRgnData);
				FOwner = null;
				FShadow.OnChange = null;
				FShadow.Free();
				FMask.OnChange = null;
				FMask.Free();
				FBorder.OnChange = null;
				FBorder.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Assigning an object to itself is ignored; the shape, rounding, shadow, nose position,
		/// border and mask are copied, but not the points, owner, offset or stored user data, and
		/// one GetChange follows.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (!object.Equals(Source, this))
			{
				if (Source is TLMDRegion)
				{
					TLMDRegion TempSource = Source as TLMDRegion;
					FShape = TempSource.Shape;
					FRoundX = TempSource.RoundX;
					FRoundY = TempSource.RoundY;
					((ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow)FShadow).Assign(TempSource.Shadow);
					FNosePos = TempSource.ExtPos;
					FBorder.Assign(TempSource.Border);
					FMask.Assign(TempSource.Mask);
					GetChange(null);
				}
				else
					base.Assign(Source);
			}
		}

		/// <summary>
		/// Forces the unit's class constructor to run before the region type is used.
		/// </summary>
		static TLMDRegion()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORRegion.Unit).TypeHandle);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class RegionClassInfo : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
		{
			public static new RegionClassInfo Instance;

			public RegionClassInfo()
			{
				FInstanceTypeHandle = typeof(TLMDRegion).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}

			static RegionClassInfo()
			{
				// The shared factory is created first, then TLMDRegion's class constructor is
				// forced to run.
				Instance = new TLMDRegion.RegionClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDRegion).TypeHandle);
			}

			public override System.Object CreateInstance()
			{
				return new TLMDRegion();
			}
		}
	}
	
	public partial class TLMDBorderRegion : ZALNETOR.Vcl.ZALNETORRegion.TLMDRegion
	{
		/// <summary>
		/// Re-declared to make Border browsable; the setter goes through the base, which copies the
		/// value with Assign.
		/// </summary>
		[Browsable(true)]
		public new TLMDRegionBorder Border
		{
			get
			{
				return base.Border;
			}
			set
			{
				base.Border = value;
			}
		}
		
		static TLMDBorderRegion()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORRegion.Unit).TypeHandle);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class BorderRegionClassInfo : TLMDRegion.RegionClassInfo
		{
			public static new BorderRegionClassInfo Instance;

			public BorderRegionClassInfo()
			{
				FInstanceTypeHandle = typeof(TLMDBorderRegion).TypeHandle;
				// The parent is RegionClassInfo.Instance, so this factory sits one level under the
				// region factory.
				FClassParent = TLMDRegion.RegionClassInfo.Instance;
			}

			static BorderRegionClassInfo()
			{
				Instance = new TLMDBorderRegion.BorderRegionClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBorderRegion).TypeHandle);
			}

			public override System.Object CreateInstance()
			{
				return new TLMDBorderRegion();
			}
		}
	}
}
