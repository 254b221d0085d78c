/*
 * Draws a button whose face is a configurable shape, either filled with a colour per button state
 * (button mode) or composed from a prepared bitmap holding a brush, tiled image or gradient
 * (shape-fill mode). Changes to shape, colours, fill, size, style, mode or the face image list all
 * lead to GetChange. GetChange rebuilds that bitmap in shape-fill mode, recomputes the outline
 * points in FList and then repaints. Paint and VerifyTransparency both read FList, so drawing and
 * hit-testing depend on GetChange having run for the current size and shape. Most public
 * properties simply forward to the base button.
 */
using System;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Windows;
using Borland.Vcl.Menus;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using System.Runtime.CompilerServices;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORButtonLayout;
using ZALNETOR.Vcl.ZALNETORGlyph;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORShapeButtonColor;
using ZALNETOR.Vcl.ZALNETORShapeBase;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORShapeFill;
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORSimpleBevel;
using ZALNETOR.Vcl.ZALNETORPointList;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORBaseController;

namespace ZALNETOR.Vcl.ZALNETORCustomShapeButton
{
	#region ZALNETORCustomShapeButton:TLMDCustomShapeButton
	public class TLMDCustomShapeButton : ZALNETOR.Vcl.ZALNETORBaseGraphicButton.TLMDBaseGraphicButton
	{
		#region Instance Variables
	
		/// <summary>
		/// Change link registered with the face image list; the constructor wires its OnChange to
		/// GetIMLFaceChange, so edits to the list refresh the fill's list bitmap.
		/// </summary>
		internal ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink FBtnFaceChangeLink;
	
		/// <summary>
		/// Item index inside the face image list, exposed as ShapeFillImageIndex; starts at 0, and
		/// SetBtnFaceIndex rejects negative values.
		/// </summary>
		internal int FBtnFaceIndex;
	
		/// <summary>
		/// Sub-list index for the face image list, exposed as ShapeFillListIndex; it follows the
		/// same rules as FBtnFaceIndex.
		/// </summary>
		internal int FBtnFaceListIndex;
	
		/// <summary>
		/// Pre-rendered fill image: GetChange sizes and paints it in shape-fill mode, and Paint
		/// passes it to ZALNETORShapeDraw. SetMode replaces it with an empty bitmap when switching
		/// to button mode.
		/// </summary>
		internal Borland.Vcl.Graphics.TBitmap FBitmap;
	
		#endregion
	
		#region Protected Instance Variables
	
		/// <summary>
		/// Changing this through SetBevel3D triggers a full GetChange.
		/// </summary>
		protected internal bool FBevel3D;
	
		/// <summary>
		/// Brush handed to ZALNETORShapeCalc when points are recomputed; it is owned here and freed
		/// in Destroy.
		/// </summary>
		protected internal Borland.Vcl.Graphics.TBrush FBrush;
	
		/// <summary>
		/// Outline points produced by ZALNETORShapeCalc. Paint draws from them and
		/// VerifyTransparency builds its hit-test region from them, so they must be recomputed
		/// whenever size or shape changes.
		/// </summary>
		protected internal ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList FList;
	
		/// <summary>
		/// sbs3D draws a raised or inset temporary bevel and passes no shadow; other styles draw
		/// Shape.Shadow and shift content by its depth when pressed. The constructor starts it at
		/// sbsShadow.
		/// </summary>
		protected internal TLMDShapeButtonStyle FStyle;
	
		/// <summary>
		/// Selects between drawing straight onto the canvas (sbmButton) and compositing from
		/// FBitmap (sbmShapeFill).
		/// </summary>
		protected internal ZALNETOR.Vcl.ZALNETORShapeBase.TLMDShapeButtonMode FMode;

		/// <summary>
		/// Shape settings read for every point calculation and draw; its OnChange calls GetChange.
		/// </summary>
		protected internal ZALNETOR.Vcl.ZALNETORShape.TLMDShape FShape;

		/// <summary>
		/// Per-state face colours used only by the button-mode path of Paint.
		/// </summary>
		protected internal ZALNETOR.Vcl.ZALNETORShapeButtonColor.TLMDShapeButtonColor FColors;

		/// <summary>
		/// Fill settings for shape-fill mode; GetIMLFaceChange feeds its ListBitmap from the face
		/// image list.
		/// </summary>
		protected internal ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill FShapeFill;

		/// <summary>
		/// Optional image list that supplies the fill's list bitmap. Set it through
		/// SetBtnFaceImageList so that change-link registration and free notification stay paired
		/// with the reference.
		/// </summary>
		protected internal ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList FBtnFaceImageList;
	
		#endregion
	
		#region Instance Methods
	
		/// <summary>
		/// Unregisters the change link from the old list before replacing it and registers it with
		/// the new one, keeping it attached to the current list only. FreeNotification makes
		/// Notification clear the reference if the list is destroyed. GetIMLFaceChange runs in
		/// every case, so a null aValue clears ListBitmap and repaints.
		/// </summary>
		internal void SetBtnFaceImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
		{
			if (FBtnFaceImageList != null)
			{
				FBtnFaceImageList.UnRegisterChanges(FBtnFaceChangeLink);
			}
		
			FBtnFaceImageList = aValue;
		
			if (FBtnFaceImageList != null)
			{
				FBtnFaceImageList.RegisterChanges(FBtnFaceChangeLink);
				FBtnFaceImageList.FreeNotification(this);
			}
		
			GetIMLFaceChange(null);
		}
	
		/// <summary>
		/// Index 0 sets the item index and index 1 the sub-list index; any other index changes
		/// nothing but still refreshes if a list is set. A repeated or negative value returns
		/// early, so setting ShapeFillImageIndex to -1 keeps the previous index. The bitmap is
		/// refetched only while a list is assigned.
		/// </summary>
		internal void SetBtnFaceIndex(int index, int aValue)
		{
			switch (index)
			{
				case 0 :
					if (aValue == FBtnFaceIndex || aValue < 0)
					{
						return;
					}
					FBtnFaceIndex = aValue;
					break;
				case 1 :
					if (aValue == FBtnFaceListIndex || aValue < 0)
					{
						return;
					}
					FBtnFaceListIndex = aValue;
					break;
			
			}
			if ((FBtnFaceImageList != null))
			{
				GetIMLFaceChange(null);
			}
		}
	
		/// <summary>
		/// Switching to sbmButton swaps FBitmap for a fresh empty bitmap, because button mode never
		/// draws it. Switching to sbmShapeFill relies on the following GetChange to size and paint
		/// it.
		/// </summary>
		internal void SetMode(ZALNETOR.Vcl.ZALNETORShapeBase.TLMDShapeButtonMode aValue)
		{
			if (FMode != aValue)
			{
				FMode = aValue;
				if (FMode == ZALNETOR.Vcl.ZALNETORShapeBase.TLMDShapeButtonMode.sbmButton)
				{
					{
						FBitmap.Free();
						FBitmap = new Borland.Vcl.Graphics.TBitmap();
					}
				}
				GetChange((object) null);
			}
		}
	
		/// <summary>
		/// Resolves the streamed global identifier back to an image list and installs it through
		/// SetBtnFaceImageList, so the change link is registered as in a normal assignment.
		/// </summary>
		internal void ReadIdent(Borland.Vcl.Classes.TReader Reader)
		{
			SetBtnFaceImageList(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORReadGlobalIdent(Reader));
		}
	
		internal void WriteIdent(Borland.Vcl.Classes.TWriter Writer)
		{
			ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORWriteGlobalIdent(Writer, FBtnFaceImageList);
		}
	
		/// <summary>
		/// True when the face list is a global identifier; DefineProperties passes this as the
		/// write condition of the internal property.
		/// </summary>
		internal bool CheckCont()
		{
			bool CheckCont_ = ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FBtnFaceImageList);
			return CheckCont_;
		}
		
		/// <summary>
		/// Storage test for ShapeFillImageList. A list owned by ZALNETORContainer is not stored as
		/// a normal reference; the internal property from DefineProperties covers lists that count
		/// as global identifiers.
		/// </summary>
		internal bool HasControl()
		{
			bool HasControl_ = false;
			HasControl_ = (FBtnFaceImageList != null) && !object.Equals(Borland.Vcl.Classes.TComponentHelper.get_Owner(FBtnFaceImageList), ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer);
			return HasControl_;
		}
	
		/// <summary>
		/// Shape, ShapeFill and Colors setters copy into the owned object with Assign instead of
		/// replacing it, so the reference and the OnChange wiring from the constructor stay intact.
		/// </summary>
		internal void SetShapeFill(ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill aValue)
		{
			FShapeFill.Assign(aValue);
		}
	
		internal void SetColors(ZALNETOR.Vcl.ZALNETORShapeButtonColor.TLMDShapeButtonColor aValue)
		{
			FColors.Assign(aValue);
		}
	
		internal void SetBevel3D(bool aValue)
		{
			if (FBevel3D != aValue)
			{
				FBevel3D = aValue;
				GetChange((object) null);
			}
		}
	
		internal void SetShape(ZALNETOR.Vcl.ZALNETORShape.TLMDShape aValue)
		{
			FShape.Assign(aValue);
		}
	
		/// <summary>
		/// Style decides which shadow argument ZALNETORShapeCalc gets and how Paint builds bevel
		/// and shadow, so the change goes through GetChange.
		/// </summary>
		internal void SetShapeStyle(TLMDShapeButtonStyle aValue)
		{
			if (FStyle != aValue)
			{
				FStyle = aValue;
				GetChange((object) null);
			}
		}
	
		internal void ReadBool(Borland.Vcl.Classes.TReader Reader)
		{
			// Just read, for compatibility with old packages!!!!
			Reader.ReadBoolean();
		}
	
		/// <summary>
		/// Event handlers
		/// </summary>
		protected internal override void BoundsChange(ZALNETOR.Vcl.ZALNETORBase.TLMDBoundsChangeStates State)
		{
			// Only size changes need new points and a resized FBitmap; a pure move keeps both.
			base.BoundsChange(State);
			if ((State & ZALNETOR.Vcl.ZALNETORBase.TLMDBoundsChangeStates.bcSize) != 0)
			{
				GetChange((object) null);
			}
		}
	
		protected internal override void DefineProperties(Borland.Vcl.Classes.TFiler Filer)
		{
			base.DefineProperties(Filer);
			// The property name is the loaded IDS_INTERNAL resource string plus "Btn"; the last
			// argument means it is written only when CheckCont is true.
			Filer.DefineProperty(Borland.Delphi.System.Unit.LoadResString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL) + "Btn", new TReaderProc(ReadIdent), new TWriterProc(WriteIdent), CheckCont());
			// No writer and a false store flag: older streams that contain these names still load,
			// ReadBool discards their values, and they are never written again.
			Filer.DefineProperty("CaptionClip", new TReaderProc(ReadBool), null, false);
			// for compatibility
			Filer.DefineProperty("MouseOver", new TReaderProc(ReadBool), null, false);
			// for compatibility
		}
	
		/// <summary>
		/// Handler for the face list's change link, also used after list or index changes. With a
		/// valid item it copies that item into FShapeFill.ListBitmap, otherwise it sets ListBitmap
		/// to null. GetChange then rebuilds the fill and repaints with the same Sender.
		/// </summary>
		protected internal void GetIMLFaceChange(object Sender)
		{
			if (!IMLFaceEmpty())
			{
				FBtnFaceImageList.GetBitmapItem(FBtnFaceListIndex, FBtnFaceIndex, FShapeFill.ListBitmap);
			}
			else
			{
				FShapeFill.ListBitmap = null;
			}
			GetChange(Sender);
		}
	
		protected internal override void GetChange(object Sender)
		{
			// Calls that arrive before all four objects exist do nothing, since both the fill
			// bitmap and the point calculation need them.
			if (FShape != null && FList != null && FBrush != null && FShapeFill != null)
			{
				if ((FMode == ZALNETOR.Vcl.ZALNETORShapeBase.TLMDShapeButtonMode.sbmShapeFill))
				{
					Borland.Vcl.Types.TRect R = ClientRect;
					// An empty client rectangle returns here, so in shape-fill mode neither the
					// points nor the display are updated either.
					if (Borland.Vcl.Types.Unit.IsRectEmpty(R))
					{
						return;
					}
					// FBitmap is resized to R.Right by R.Bottom before painting; the fill is built
					// in client coordinates.
					FBitmap.Width = R.Right;
					FBitmap.Height = R.Bottom;

					ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle fillStyle = FShapeFill.Style;
					// Brush styles paint a solid background in Color and then, if CurrentBitmap
					// has content, draw it using the fill's tile mode. sfGradient paints the
					// gradient over the whole rectangle. Other styles leave the bitmap as resized.
					if (fillStyle == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrush || fillStyle == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrushBitmap)
					{
						Borland.Vcl.Graphics.TBitmap TMP = FBitmap;
						TMP.Canvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
						TMP.Canvas.Brush.Color = Color;
						TMP.Canvas.FillRect(R);
						if (FShapeFill.CurrentBitmap != null && !FShapeFill.CurrentBitmap.Empty)
						{
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDraw(TMP.Canvas, R, FShapeFill.CurrentBitmap, ZALNETOR.Vcl.ZALNETORShapeBase.Unit.ZALNETORTileMode2DSF(FShapeFill.TileMode), default(Borland.Vcl.Graphics.TColor));
						}
					}
					else if (fillStyle == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfGradient)
					{
						FShapeFill.Gradient.PaintGradient(FBitmap.Canvas, R);
					}
				}
		
				// Recalculate points on changing
				{
					ZALNETOR.Vcl.ZALNETORShape.TLMDShape shape;
					shape = FShape;
					// In sbs3D no shadow is passed to ZALNETORShapeCalc, while other styles pass
					// Shape.Shadow, so the computed points can differ between styles for the same
					// rectangle.
					if (Style == TLMDShapeButtonStyle.sbs3D)
					{
						ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeCalc(ClientRect, shape.Shape, null, shape.Square, FBrush, shape.RoundPercent, shape.Bevel, null, FList);
					}
					else
					{
						ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeCalc(ClientRect, shape.Shape, null, shape.Square, FBrush, shape.RoundPercent, shape.Bevel, shape.Shadow, FList);
					}
				}
		
				// Stored in the inherited FShadowDepth; Paint overrides it temporarily while
				// drawing 3D shape-fill buttons.
				FShadowDepth = FShape.Shadow.Depth;
		
				// A transparent shape-fill button paints at once; every other case waits for the
				// invalidation.
				if (Transparent && (FMode == ZALNETOR.Vcl.ZALNETORShapeBase.TLMDShapeButtonMode.sbmShapeFill))
				{
					Paint();
				}
				else
				{
					Invalidate();
				}
			}
		}
	
		protected internal override uint GetPalette()
		{
			// The palette comes from the fill, and Paint hands it to ZALNETORBmpDrawExt for
			// transparent composition.
			return FShapeFill.Palette;
		}
	
		protected internal bool IMLFaceEmpty()
		{
			// True when no list is set or the list reports the index pair as not a valid item.
			bool IMLFaceEmpty_ = !((FBtnFaceImageList != null) && FBtnFaceImageList.IsValidItem(FBtnFaceListIndex, FBtnFaceIndex));
			return IMLFaceEmpty_;
		}
	
		protected internal override bool IsCustom()
		{
			// The button counts as custom exactly when HasIML reports no image list.
			return HasIML() == false;
		}
	
		protected internal override void Loaded()
		{
			base.Loaded();
			// After streaming, rectangle shapes get their points computed directly before
			// GetChange runs for every shape with Sender set to this.
			if (FShape.Shape == ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stRectangle)
			{
				ZALNETOR.Vcl.ZALNETORShape.TLMDShape shape;
				shape = FShape;
				if (Style == TLMDShapeButtonStyle.sbs3D)
				{
					ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeCalc(ClientRect, shape.Shape, null, shape.Square, FBrush, shape.RoundPercent, shape.Bevel, null, FList);
				}
				else
				{
					ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeCalc(ClientRect, shape.Shape, null, shape.Square, FBrush, shape.RoundPercent, shape.Bevel, shape.Shadow, FList);
				}
				FShadowDepth = FShape.Shadow.Depth;
			}
			GetChange(this);
		
			// The face bitmap is refetched only when the list is a collection image list or a
			// global identifier.
			if (ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsCollectionImageList(FBtnFaceImageList) || ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FBtnFaceImageList))
			{
				GetIMLFaceChange(null);
			}
		}
	
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.Classes.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Clears the reference through SetBtnFaceImageList, which also empties ListBitmap and
			// repaints.
			if (Operation == Borland.Vcl.Classes.TOperation.opRemove && object.Equals(AComponent, FBtnFaceImageList))
			{
				SetBtnFaceImageList(null);
			}
		}
	
		protected internal override bool ShapeButtonColorChange()
		{
			// Returns true only when the hover colour differs from the normal up colour.
			return Colors.Up != Colors.MouseOver;
		}
	
		/// <summary>
		/// Builds a Windows region that follows FList's outline and tests X, Y against it; the
		/// region is deleted in finally. If no region was created, the point counts as inside.
		/// </summary>
		protected internal override bool VerifyTransparency(int X, int Y)
		{
			bool VerifyTransparency_ = false;
			uint Rgn = 0;
			int H = 0;
			ZALNETOR.Vcl.ZALNETORShape.TLMDShape shape = FShape;
			Borland.Vcl.Types.TPoint[] Coords = null;

			// Corner size for round rectangles: RoundPercent percent of the smaller side, after
			// subtracting the shadow depth. Example: RoundPercent 20, Width 100, Height 60, depth
			// 4 gives min(96, 56) = 56, and 20 * 56 / 100 = 11 by integer division.
			H = (int) shape.RoundPercent * ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMin(new int[]{Width - (int) shape.Shadow.Depth, Height - (int) shape.Shadow.Depth}) / 100;

			// Allocate space for spline coords
			if (FShape.Shape >= ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stOpenSpline)
			{
				// Only the first half of FList is copied for spline and polygon shapes, and the
				// same Count / 2 is passed to CreatePolygonRgn. Any change to the point layout
				// from ZALNETORShapeCalc must keep these two in step.
				Coords = new Borland.Vcl.Types.TPoint[FList.Count / 2];
				for (int I = 0; I < FList.Count / 2; I++)
				{
					Coords[I] = FList[I];
				}
			}
		
			switch (FShape.Shape)
			{
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stRectangle:
					// Rectangle, round rectangle and ellipse take FList[0] and FList[1] as
					// opposite corners.
					Rgn = Borland.Vcl.Windows.Unit.CreateRectRgn(FList[0].X, FList[0].Y, FList[1].X, FList[1].Y);
					break;
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stRoundRect:
					Rgn = Borland.Vcl.Windows.Unit.CreateRoundRectRgn(FList[0].X, FList[0].Y, FList[1].X, FList[1].Y, H, H);
					break;
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stEllipse:
					Rgn = Borland.Vcl.Windows.Unit.CreateEllipticRgn(FList[0].X, FList[0].Y, FList[1].X, FList[1].Y);
					break;
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stBezier:
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stOpenSpline:
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stClosedSpline:
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stFreeHand:
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stPolyline:
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stPolygon:
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stPie:
				case ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType.stSlicedCylinder:
					Rgn = Borland.Vcl.Windows.Unit.CreatePolygonRgn(Coords, FList.Count / 2, Borland.Vcl.Windows.Unit.WINDING);
					break;
			}
			// Shifts the region up and left by the shadow depth before the test. With depth 4, an
			// outline corner at (14, 14) in FList is tested at (10, 10).
			Borland.Vcl.Windows.Unit.OffsetRgn(Rgn, -(int) FShape.Shadow.Depth, -(int) FShape.Shadow.Depth);
			try
			{
				if (Rgn != 0)
				{
					VerifyTransparency_ = Borland.Vcl.Windows.Unit.PtInRegion(Rgn, X, Y) != 0;
				}
				else
				{
					VerifyTransparency_ = true;
				}
			}
			finally
			{
				Borland.Vcl.Windows.Unit.DeleteObject(Rgn);
			}
		
			return VerifyTransparency_;
		}

		protected internal bool Bevel3D
		{
			get
			{
				return FBevel3D;
			}
			set
			{
				SetBevel3D(value);
			}
		}

		/// <summary>
		/// Nothing is drawn while the component is loading. Button mode draws the shape straight
		/// onto Canvas in the colour for the current state. Shape-fill mode composes background,
		/// the shape filled from FBitmap, and glyph and text in an offscreen bitmap, then copies
		/// that to Canvas in one step. Each path frees in finally only the objects it created for
		/// this call.
		/// </summary>
		protected internal override void Paint()
		{
			ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel tempBevel = null;
			Borland.Vcl.Graphics.TBitmap TMP = null;
			Borland.Vcl.Graphics.TBitmap TMPBmp = null;
			ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow DepthR_ = null;
			ZALNETOR.Vcl.ZALNETORGraph.TLMDShadowDepth ShDepth = default;
			Borland.Vcl.Graphics.TBrush tempBrush = null;
			Borland.Vcl.Types.TRect R1;
			if ((Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & Borland.Vcl.Classes.TComponentState.csLoading) == 0)
			{
				Borland.Vcl.Types.TRect R = ClientRect;
				tempBevel = null;
				DepthR_ = null;
				if (FMode == ZALNETOR.Vcl.ZALNETORShapeBase.TLMDShapeButtonMode.sbmButton)
				{
					{
						// Opaque buttons fill their area first. Transparent ones redraw the
						// background beneath only when CheckOptimized allows; otherwise nothing is
						// drawn behind the shape.
						if (!Transparent)
						{
							FillControl();
						}
						else if (CheckOptimized())
						{
							BackDrawArea(Canvas, ClientRect, Borland.Vcl.Types.Unit.Point(0, 0), 0);
						}
					}
			
					tempBrush = new Borland.Vcl.Graphics.TBrush();
					try
					{
						{
							// prepare border values
							if (Style == TLMDShapeButtonStyle.sbs3D)
							{
								DepthR_ = null;
							}
							else
							{
								// The four pressed-type states (down, disabled down, drop-down
								// open, option set) get a fresh shadow with the same colour and
								// style but minimum depth, so the shadow collapses while pressed.
								// Other states draw Shape.Shadow itself, and the same four states
								// decide what finally frees.
								if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
								{
									DepthR_ = new ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow();
									DepthR_.Color = Shape.Shadow.Color;
									DepthR_.Style = Shape.Shadow.Style;
									DepthR_.Depth = ZALNETOR.Vcl.ZALNETORGraph.TLMDShadowDepth.MinValue;
								}
								else
								{
									DepthR_ = Shape.Shadow;
								}
							}
			
							// prepare 3D values
							if (Style == TLMDShapeButtonStyle.sbs3D)
							{
								// In 3D style tempBevel is a temporary bevel that the finally block
								// frees. Otherwise it is Shape.Bevel, which is shared, so its
								// freeing is limited to the 3D style.
								tempBevel = new ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel();
								tempBevel.LightColor = Shape.Bevel.LightColor;
								tempBevel.ShadowColor = Shape.Bevel.ShadowColor;
								tempBevel.Width = Shape.Bevel.Width;
								// Pressed-type states get an inset bevel, all others an offset
								// one.
								if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
								{
									tempBevel.Style = ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevelStyle.sbInset;
								}
								else
								{
									tempBevel.Style = ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevelStyle.sbOffset;
								}
							}
							else
							{
								tempBevel = Shape.Bevel;
							}
						}
			
						{
							// color change depending on the button state
							if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp)
							{
								tempBrush.Color = FColors.Up;
							}
							else if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown)
							{
								tempBrush.Color = FColors.Down;
							}
							else if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsMouseOver)
							{
								tempBrush.Color = FColors.MouseOver;
							}
							else if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen)
							{
								tempBrush.Color = FColors.OptionSet;
							}
							else if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledUp || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown)
							{
								tempBrush.Color = FColors.Disabled;
							}
						}
						{
							ZALNETOR.Vcl.ZALNETORShape.TLMDShape shape;
							shape = Shape;
							ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(R, Canvas, shape.Shape, null, FList, shape.Square, tempBrush, shape.RoundPercent, tempBevel, DepthR_, null, Color, Color, 0);
						}
						{
							ZALNETOR.Vcl.ZALNETORShape.TLMDShape shape;
							shape = Shape;
			
							// Content rectangle inside bevel and shadow. Example: client 100x40,
							// bevel width 2, shadow depth 3 gives Rect(3, 3, 100 - 4 - 3 - 1 = 92,
							// 40 - 4 - 3 - 1 = 32).
							R1 = Borland.Vcl.Types.Unit.Rect(1 + (int) shape.Bevel.Width, 1 + (int) shape.Bevel.Width, R.Right - 2 * (int) shape.Bevel.Width - (int) shape.Shadow.Depth - 1, R.Bottom - 2 * (int) shape.Bevel.Width - (int) shape.Shadow.Depth - 1);
						}
						// Glyph and text shift by 2 in sbs3D, or by the shadow depth otherwise, so
						// they move with the pressed face. Option set is not in this list, so its
						// content stays in place. With depth 3 the rectangle above becomes (6, 6,
						// 95, 35).
						if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen)
						{
							if (Style == TLMDShapeButtonStyle.sbs3D)
							{
								Borland.Vcl.Types.Unit.OffsetRect(ref R1, 2, 2);
							}
							else
							{
								Borland.Vcl.Types.Unit.OffsetRect(ref R1, (int) FShape.Shadow.Depth, (int) FShape.Shadow.Depth);
							}
						}
						DrawGlyphAndText(Canvas, R1);
					}
					finally
					{
						// DepthR_ is a new object only in pressed-type states outside sbs3D. In
						// sbs3D it is null, which the null check covers.
						if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
						{
							if (DepthR_ != null)
								DepthR_.Free();
						}
						if (Style == TLMDShapeButtonStyle.sbs3D)
						{
							if (tempBevel != null)
								tempBevel.Free();
						}
						tempBrush.Free();
					}
				}
				else
				{
					TMP = null;
					tempBrush = null;
					// Saves FShadowDepth, because the 3D path below sets it to the minimum while
					// drawing; it is restored after the finally block.
					ShDepth = FShadowDepth;
					// For pressed-type states, FBitmap is drawn into a new full-size bitmap,
					// offset by 2 in sbs3D or by the shadow depth otherwise, so the fill moves
					// with the pressed shape. Other states use FBitmap directly, and that object
					// belongs to the control.
					if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
					{
						TMP = new Borland.Vcl.Graphics.TBitmap();
						TMP.Width = Width;
						TMP.Height = Height;
						if (FStyle == TLMDShapeButtonStyle.sbs3D)
						{
							TMP.Canvas.Draw(2, 2, FBitmap);
						}
						else
						{
							TMP.Canvas.Draw((int) Shape.Shadow.Depth, (int) Shape.Shadow.Depth, FBitmap);
						}
					}
					else
					{
						TMP = FBitmap;
					}
			
					TMPBmp = new Borland.Vcl.Graphics.TBitmap();
					try
					{
						TMPBmp.Width = Width;
						TMPBmp.Height = Height;
			
						if (Style == TLMDShapeButtonStyle.sbs3D)
						{
							DepthR_ = null;
						}
						else
						{
							if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
							{
								DepthR_ = new ZALNETOR.Vcl.ZALNETORShadow.TLMDShadow();
								DepthR_.Color = Shape.Shadow.Color;
								DepthR_.Style = Shape.Shadow.Style;
								DepthR_.Depth = ZALNETOR.Vcl.ZALNETORGraph.TLMDShadowDepth.MinValue;
							}
							else
							{
								DepthR_ = Shape.Shadow;
							}
						}
			
						if (Style == TLMDShapeButtonStyle.sbs3D)
						{
							tempBevel = new ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel();
							tempBevel.LightColor = Shape.Bevel.LightColor;
							tempBevel.ShadowColor = Shape.Bevel.ShadowColor;
							tempBevel.Width = Shape.Bevel.Width;
							if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
							{
								tempBevel.Style = ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevelStyle.sbInset;
							}
							else
							{
								tempBevel.Style = ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevelStyle.sbOffset;
							}
							FShadowDepth = ZALNETOR.Vcl.ZALNETORGraph.TLMDShadowDepth.MinValue;
						}
						else
						{
							tempBevel = Shape.Bevel;
						}
			
						// Text, glyphs and so on
						{
							ZALNETOR.Vcl.ZALNETORShape.TLMDShape shape;
							shape = Shape;
							R1 = Borland.Vcl.Types.Unit.Rect(1 + (int) shape.Bevel.Width, 1 + (int) shape.Bevel.Width, R.Right - 2 * (int) shape.Bevel.Width - (int) shape.Shadow.Depth - 1, R.Bottom - 2 * (int) shape.Bevel.Width - (int) shape.Shadow.Depth - 1);
						}
						if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen)
						{
							if (Style == TLMDShapeButtonStyle.sbs3D)
							{
								Borland.Vcl.Types.Unit.OffsetRect(ref R1, 2, 2);
							}
							else
							{
								Borland.Vcl.Types.Unit.OffsetRect(ref R1, (int) FShape.Shadow.Depth, (int) FShape.Shadow.Depth);
							}
						}
						// Background
						if (CheckOptimized())
						{
							BackDrawArea(TMPBmp.Canvas, ClientRect, Borland.Vcl.Types.Unit.Point(0, 0), 0);
						}
						else
						{
							TMPBmp.Canvas.Brush.Color = Color;
							TMPBmp.Canvas.FillRect(ClientRect);
						}
						{
							ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle fillStyle = FShapeFill.Style;
							// Fill styles ordered before sfBitmap draw with a new brush: clear for
							// sfNone, FShapeFill.Bitmap as its pattern for sfBrushBitmap, and
							// brush defaults otherwise. This brush is freed in finally.
							if (fillStyle < ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBitmap)
							{
								tempBrush = new Borland.Vcl.Graphics.TBrush();
								if (FShapeFill.Style == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfNone)
								{
									tempBrush.Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
								}
								else if (FShapeFill.Style == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrushBitmap)
								{
									tempBrush.Bitmap = FShapeFill.Bitmap;
								}
								{
									ZALNETOR.Vcl.ZALNETORShape.TLMDShape shape;
									shape = FShape;
									ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(ClientRect, TMPBmp.Canvas, shape.Shape, null, FList, shape.Square, tempBrush, shape.RoundPercent, tempBevel, DepthR_, null, Color, Color, 0);
								}
							}
							else if (fillStyle == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrush)
							{
								TMPBmp.Canvas.Brush.Color = Color;
								{
									ZALNETOR.Vcl.ZALNETORShape.TLMDShape shape;
									shape = FShape;
									ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(ClientRect, TMPBmp.Canvas, shape.Shape, null, FList, shape.Square, shape.Brush, shape.RoundPercent, tempBevel, DepthR_, null, Color, Color, 0);
								}
							}
							else if (fillStyle == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfBrushBitmap || fillStyle == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfGradient)
							{
								// A gradient fill realises its palette on the control canvas
								// before the shape is drawn with TMP as its fill image.
								if (FShapeFill.Style == ZALNETOR.Vcl.ZALNETORGraph.TLMDFillStyle.sfGradient)
								{
									FShapeFill.Gradient.SetRealPalette(Canvas);
								}
								{
									ZALNETOR.Vcl.ZALNETORShape.TLMDShape shape;
									shape = FShape;
									ZALNETOR.Vcl.ZALNETORShape.Unit.ZALNETORShapeDraw(ClientRect, TMPBmp.Canvas, shape.Shape, null, FList, shape.Square, shape.Brush, shape.RoundPercent, tempBevel, DepthR_, TMP, Color, Color, 0);
								}
							}
						}
			
						// draw glyph and everything
						Borland.Vcl.Windows.Unit.SetBkMode(TMPBmp.Canvas.Handle, 0);
						DrawGlyphAndText(TMPBmp.Canvas, R1);
						// Opaque or optimised controls copy the composed bitmap straight to
						// Canvas.
						if (CheckOptimized() || (!Transparent))
						{
							Canvas.Draw(0, 0, TMPBmp);
						}
						else
						{
							// A transparent control with no optimised background is copied with
							// ZALNETORBmpDrawExt, using Color and the fill palette. The flag value
							// is passed as given.
							ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(Canvas, ClientRect, TMPBmp.Canvas, ClientRect, 4160, Color, GetPalette(), null);
						}
					}
					finally
					{
						TMPBmp.Free();
						if (tempBrush != null)
							tempBrush.Free();
						// Frees the shadow copy and the shifted TMP only in the states that
						// created them; in other states TMP is FBitmap, which the control keeps.
						if (FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDisabledDown || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsOptionSet)
						{
							if (DepthR_ != null)
								DepthR_.Free();
							if (TMP != null)
								TMP.Free();
						}
						if (Style == TLMDShapeButtonStyle.sbs3D)
						{
							if (tempBevel != null)
								tempBevel.Free();
						}
					}
					FShadowDepth = ShDepth;
				}
			}
		}
	
		/// <summary>
		/// Creates every owned object before wiring the OnChange handlers and calling GetChange, so
		/// the null guard in GetChange passes on the last line. The face list starts unset with
		/// both indexes 0, and the shape brush starts as clBtnFace.
		/// </summary>
		public TLMDCustomShapeButton(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FBevel3D = false;
			FBrush = new Borland.Vcl.Graphics.TBrush();
			FList = new ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList();
			ControlStyle = Borland.Vcl.Controls.TControlStyle.csCaptureMouse | Borland.Vcl.Controls.TControlStyle.csDoubleClicks | Borland.Vcl.Controls.TControlStyle.csReplicatable;
			FStyle = TLMDShapeButtonStyle.sbsShadow;

			FShape = new ZALNETOR.Vcl.ZALNETORShape.TLMDShape();
			AllowMouseOver = true;
			FColors = new ZALNETOR.Vcl.ZALNETORShapeButtonColor.TLMDShapeButtonColor();
			FBtnFaceListIndex = 0;
			FBtnFaceIndex = 0;
			FBtnFaceImageList = null;
			FBtnFaceChangeLink = new ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink();
			FBitmap = new Borland.Vcl.Graphics.TBitmap();
			FShapeFill = new ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill();

			FShape.Brush.Color = Borland.Vcl.Graphics.Unit.clBtnFace;
			FShape.set_OnChange(new Borland.Vcl.Classes.TNotifyEvent(GetChange));
			FColors.set_OnChange(new Borland.Vcl.Classes.TNotifyEvent(GetChange));
			FBtnFaceChangeLink.set_OnChange(new Borland.Vcl.Classes.TNotifyEvent(GetIMLFaceChange));
			FShapeFill.set_OnChange(new Borland.Vcl.Classes.TNotifyEvent(GetChange));

			Transparent = false;
			GetChange((object) null);
		}

		/// <summary>
		/// Unhooks each OnChange before freeing anything, so freeing one owned object cannot reach
		/// GetChange through objects already freed. Disposed_ makes later calls do nothing.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FShape.set_OnChange(null);
				FColors.set_OnChange(null);
				FBtnFaceChangeLink.set_OnChange(null);
				FShapeFill.set_OnChange(null);
				FBtnFaceChangeLink.Free();
				FShape.Free();
				FBrush.Free();
				FColors.Free();
				FList.Free();
				FBitmap.Free();
				FShapeFill.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
	
		/// <summary>
		/// Property MouseOver
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool MouseOver
		{
			// Read-only here and hidden from the property browser; the value comes from the base
			// button.
			get
			{
				return base.MouseOver;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		public ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout ButtonLayout
		{
			get
			{
				return base.ButtonLayout;
			}
			set
			{
				base.ButtonLayout = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(-16777207)]
		public Borland.Vcl.Graphics.TColor EnterColor
		{
			get
			{
				return base.EnterColor;
			}
			set
			{
				base.EnterColor = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		public bool EnterColorChange
		{
			get
			{
				return base.EnterColorChange;
			}
			set
			{
				base.EnterColorChange = value;
			}
		}
	
		/// <summary>
		/// Glyph, Font, ImageList and DropDownMenu use explicit get_, set_ and stored_ methods that
		/// forward to the base class, including its storage decision.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.Graphics.TBitmap get_Glyph()
		{
			return base.Glyph;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Glyph(Borland.Vcl.Graphics.TBitmap aValue)
		{
			base.Glyph = aValue;
		}
		public bool stored_Glyph()
		{
			return base.stored_Glyph();
		}
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.Graphics.TFont get_Font()
		{
			return base.Font;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Font(Borland.Vcl.Graphics.TFont Value)
		{
			base.Font = Value;
		}
		public bool stored_Font()
		{
			return base.stored_Font();
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		public ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FontFX
		{
			get
			{
				return base.FontFX;
			}
			set
			{
				base.FontFX = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList get_ImageList()
		{
			return base.ImageList;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
		{
			base.ImageList = aValue;
		}
		public bool stored_ImageList()
		{
			return base.stored_ImageList();
		}
	
		[System.ComponentModel.DefaultValueAttribute(0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public int ImageIndex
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
	
		[System.ComponentModel.DefaultValueAttribute(0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public int ListIndex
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
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short) 1)]
		public ZALNETOR.Vcl.ZALNETORGlyph.TLMDNumGlyphs NumGlyphs
		{
			get
			{
				return base.NumGlyphs;
			}
			set
			{
				base.NumGlyphs = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		public bool RepeatedClick
		{
			get
			{
				return base.RepeatedClick;
			}
			set
			{
				base.RepeatedClick = value;
			}
		}
	
		[System.ComponentModel.DefaultValueAttribute((short) 100)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public ushort RepeatingInterval
		{
			get
			{
				return base.RepeatingInterval;
			}
			set
			{
				base.RepeatingInterval = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short) 500)]
		public ushort RepeatingDelay
		{
			get
			{
				return base.RepeatingDelay;
			}
			set
			{
				base.RepeatingDelay = value;
			}
		}
	
		[System.ComponentModel.DefaultValueAttribute((short) (-1))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool UseCaption
		{
			get
			{
				return base.UseCaption;
			}
			set
			{
				base.UseCaption = value;
			}
		}

		/// <summary>
		/// Access to the OnDropDown handler is synchronized on the instance and forwards to the
		/// base event.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.Classes.TNotifyEvent get_OnDropDown()
		{
			return base.get_OnDropDown();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDropDown(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			base.set_OnDropDown(Value);
		}
		public event Borland.Vcl.Classes.TNotifyEvent OnDropDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { base.OnDropDown += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { base.OnDropDown -= value; }
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool AllowTransparency
		{
			get
			{
				return base.AllowTransparency;
			}
			set
			{
				base.AllowTransparency = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool AllowMouseOver
		{
			get
			{
				return base.AllowMouseOver;
			}
			set
			{
				base.AllowMouseOver = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		public bool AllowAllUp
		{
			get
			{
				return base.AllowAllUp;
			}
			set
			{
				base.AllowAllUp = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		public ZALNETOR.Vcl.ZALNETORShapeButtonColor.TLMDShapeButtonColor Colors
		{
			get
			{
				return FColors;
			}
			set
			{
				SetColors(value);
			}
		}
	
		/// <summary>
		/// NOTE: Write this property after Down
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int GroupIndex
		{
			get
			{
				return base.GroupIndex;
			}
			set
			{
				base.GroupIndex = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		public bool Pressed
		{
			get
			{
				return base.Pressed;
			}
			set
			{
				base.Pressed = value;
			}
		}
	
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.Menus.TPopupMenu get_DropDownMenu()
		{
			return base.DropDownMenu;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_DropDownMenu(Borland.Vcl.Menus.TPopupMenu aValue)
		{
			base.DropDownMenu = aValue;
		}
		public bool stored_DropDownMenu()
		{
			return base.stored_DropDownMenu();
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int DropDownIndent
		{
			get
			{
				return base.DropDownIndent;
			}
			set
			{
				base.DropDownIndent = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		public bool DropDownRight
		{
			get
			{
				return base.DropDownRight;
			}
			set
			{
				base.DropDownRight = value;
			}
		}
	
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public ZALNETOR.Vcl.ZALNETORShapeBase.TLMDShapeButtonMode Mode
		{
			get
			{
				return FMode;
			}
			set
			{
				// Goes through SetMode, so switching to sbmButton replaces FBitmap and any real
				// change runs GetChange.
				SetMode(value);
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		public ZALNETOR.Vcl.ZALNETORShape.TLMDShape Shape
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
	
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public TLMDShapeButtonStyle Style
		{
			get
			{
				return FStyle;
			}
			set
			{
				SetShapeStyle(value);
			}
		}
	
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool Transparent
		{
			get
			{
				return base.Transparent;
			}
			set
			{
				// Also affects GetChange: a transparent shape-fill button repaints immediately
				// instead of invalidating.
				base.Transparent = value;
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		public ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill ShapeFill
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

		[System.Runtime.CompilerServices.SpecialName]
		public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList get_ShapeFillImageList()
		{
			return FBtnFaceImageList;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ShapeFillImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
		{
			SetBtnFaceImageList(aValue);
		}
		public bool stored_ShapeFillImageList()
		{
			// The list is written as an ordinary reference only when HasControl is true.
			return HasControl();
		}
	
		[System.ComponentModel.DefaultValueAttribute(0)]
		[System.ComponentModel.BrowsableAttribute(true)]
		public int ShapeFillImageIndex
		{
			get
			{
				return FBtnFaceIndex;
			}
			set
			{
				// Index setters go through SetBtnFaceIndex, so negative or unchanged values are
				// ignored.
				SetBtnFaceIndex(0, value);
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int ShapeFillListIndex
		{
			get
			{
				return FBtnFaceListIndex;
			}
			set
			{
				SetBtnFaceIndex(1, value);
			}
		}
	
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		public bool MultiLine
		{
			get
			{
				return base.MultiLine;
			}
			set
			{
				// Forwards to the base button like the other pass-through properties.
				base.MultiLine = value;
			}
		}
		#endregion
	}
	#endregion

}
