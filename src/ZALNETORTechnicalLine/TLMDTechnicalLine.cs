/*
 * Draws a connector line inside a graphic control and can mark its start, its end or both with a
 * shape, with an optional offset shadow. The line can be straight, diagonal, a right-angled corner
 * or a quarter-ellipse curve. Each property setter stores its value and usually calls Invalidate.
 * Paint fills or bevels the control and calls PaintIt, which picks coordinates for the line type
 * and sign placement. PaintIt passes a TechnicalLineState, holding an inset rectangle, a shadow
 * pen and a shadow depth, to DrawSegment, DrawCurve and PaintLineSign. When ShapeOnly is on, Paint
 * also records the drawing as a path and keeps it as a region that the left-button handlers test
 * clicks against.
 */
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using GraphicsUnit = Borland.Vcl.Graphics.Unit;
using VclTypes = Borland.Vcl.Types.Unit;
using WinApi = Borland.Vcl.Windows.Unit;

namespace ZALNETOR.Vcl.ZALNETORTechnicalLine
{
    /// <summary>
    /// The control owns two resources: the FLineSettings pen and the drawnShape region handle. It
    /// creates the pen in its constructor, replaces the region on each shape-only paint, and
    /// releases both in Destroy.
    /// </summary>
    public class TLMDTechnicalLine : ZALNETOR.Vcl.ZALNETORGraphicControl.TLMDGraphicControl
    {
        /// <summary>
        /// A component class that lets the framework create this control from an owner, without the
        /// caller naming the concrete type.
        /// </summary>
        public class TechnicalLineFactory : Borland.Delphi.System.ComponentClass
        {
            /// <summary>
            /// The one shared factory object, created by the static constructor below.
            /// </summary>
            public static TechnicalLineFactory Instance;

            public TechnicalLineFactory()
            {
                // Records the type handle of the control this factory produces, so the base
                // component class can report which type it builds.
                FInstanceTypeHandle = typeof(TLMDTechnicalLine).TypeHandle;
            }

            static TechnicalLineFactory()
            {
                Instance = new TechnicalLineFactory();
                // Forces the control's own class constructor to run as soon as the factory is
                // initialized, so any static set-up the control has is done before the first
                // instance is created.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDTechnicalLine).TypeHandle);
            }

            /// <summary>
            /// Builds a new control owned by AOwner. The constructor of the control applies all
            /// default sizes and settings.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDTechnicalLine(AOwner);
            }
        }

        // Instance fields
        internal TLMDTechnicalLineTypes FTechnicalLineType;
        /// <summary>
        /// The marker kind drawn at each end. For the bottom-left and bottom-right types, PaintIt
        /// draws the start sign in a box other than the top-left one. For the bottom-left types the
        /// start sign goes in the bottom-right box and the end sign in the top-left box. For the
        /// bottom-right types the start sign goes top-right and the end sign bottom-left.
        /// </summary>
        internal TLMDLineEndings FLineEndingsign, FLineStartSign;
        /// <summary>
        /// The control owns this pen. It is copied onto the canvas for every main stroke and marker
        /// outline, and PaintIt copies it into a shadow pen on each paint.
        /// </summary>
        internal TPen FLineSettings;
        /// <summary>
        /// Read only by SetTechnicalLineType. When it is set, a change of line type re-aims any
        /// arrow-kind signs.
        /// </summary>
        internal bool FArrowed;
        /// <summary>
        /// FShadowDepth is the pixel offset of the shadow along both axes and is used only while
        /// FShadowVisible is true. FSignSize is the edge length of the square box each marker is
        /// drawn in.
        /// </summary>
        internal int FShadowDepth, FSignSize;
        internal TLMDSignPlaces FSignPlaces;
        /// <summary>
        /// FFillColor equal to clNone leaves markers hollow. Any other colour fills the main marker
        /// with it and fills the shadow marker with the shadow pen's colour.
        /// </summary>
        internal TColor FShadowColor, FFillColor;
        /// <summary>
        /// FShapeOnlyMouse limits left-button handling to the drawn shape. FShadowVisible switches
        /// the offset shadow on for both lines and markers.
        /// </summary>
        internal bool FShapeOnlyMouse, FShadowVisible;
        /// <summary>
        /// A GDI region handle, where 0 means no region exists yet. Paint replaces it while
        /// shape-only mode is on, and Destroy deletes it.
        /// </summary>
        internal uint drawnShape;

        /// <summary>
        /// Stores the new type and, when Arrowed is on, turns each arrow sign so it points away
        /// from the line at its own end. Signs that are not arrows are left unchanged. An open
        /// arrow stays open and a closed arrow stays closed.
        /// </summary>
        internal void SetTechnicalLineType(TLMDTechnicalLineTypes Value)
        {
            if (FTechnicalLineType != Value)
            {
                FTechnicalLineType = Value;
                if (FArrowed)
                {
                    // Start sign, open arrow: for a type that begins at the left, such as
                    // lsStraightLeftToRight, the start arrow becomes leOpenArrowLeft. For types
                    // whose start box sits at the bottom, such as lsTopLeftEdge, it becomes
                    // leOpenArrowDown.
                    if (FLineStartSign == TLMDLineEndings.leOpenArrowUp ||
                        FLineStartSign == TLMDLineEndings.leOpenArrowDown ||
                        FLineStartSign == TLMDLineEndings.leOpenArrowLeft ||
                        FLineStartSign == TLMDLineEndings.leOpenArrowRight)
                        switch (FTechnicalLineType)
                        {
                            case TLMDTechnicalLineTypes.lsStraightLeftToRight:
                            case TLMDTechnicalLineTypes.lsTopLeftToBottomRight:
                            case TLMDTechnicalLineTypes.lsBottomLeftToTopRight:
                            case TLMDTechnicalLineTypes.lsTopRightEdge:
                            case TLMDTechnicalLineTypes.lsTopRightCurve:
                                FLineStartSign = TLMDLineEndings.leOpenArrowLeft;
                                break;
                            case TLMDTechnicalLineTypes.lsTopLeftEdge:
                            case TLMDTechnicalLineTypes.lsTopLeftCurve:
                                FLineStartSign = TLMDLineEndings.leOpenArrowDown;
                                break;
                            case TLMDTechnicalLineTypes.lsStraightTopToBottom:
                            case TLMDTechnicalLineTypes.lsBottomRightEdge:
                            case TLMDTechnicalLineTypes.lsBottomRightCurve:
                                FLineStartSign = TLMDLineEndings.leOpenArrowUp;
                                break;
                            case TLMDTechnicalLineTypes.lsBottomLeftEdge:
                            case TLMDTechnicalLineTypes.lsBottomLeftCurve:
                                FLineStartSign = TLMDLineEndings.leOpenArrowRight;
                                break;
                        }
                    // This check runs after the open-arrow switch. That switch only ever assigns
                    // open kinds, so at most one of the two blocks changes the start sign.
                    if (FLineStartSign == TLMDLineEndings.leClosedArrowUp ||
                        FLineStartSign == TLMDLineEndings.leClosedArrowDown ||
                        FLineStartSign == TLMDLineEndings.leClosedArrowLeft ||
                        FLineStartSign == TLMDLineEndings.leClosedArrowRight)
                        switch (FTechnicalLineType)
                        {
                            case TLMDTechnicalLineTypes.lsStraightLeftToRight:
                            case TLMDTechnicalLineTypes.lsTopLeftToBottomRight:
                            case TLMDTechnicalLineTypes.lsBottomLeftToTopRight:
                            case TLMDTechnicalLineTypes.lsTopRightEdge:
                            case TLMDTechnicalLineTypes.lsTopRightCurve:
                                FLineStartSign = TLMDLineEndings.leClosedArrowLeft;
                                break;
                            case TLMDTechnicalLineTypes.lsTopLeftEdge:
                            case TLMDTechnicalLineTypes.lsTopLeftCurve:
                                FLineStartSign = TLMDLineEndings.leClosedArrowDown;
                                break;
                            case TLMDTechnicalLineTypes.lsStraightTopToBottom:
                            case TLMDTechnicalLineTypes.lsBottomRightEdge:
                            case TLMDTechnicalLineTypes.lsBottomRightCurve:
                                FLineStartSign = TLMDLineEndings.leClosedArrowUp;
                                break;
                            case TLMDTechnicalLineTypes.lsBottomLeftEdge:
                            case TLMDTechnicalLineTypes.lsBottomLeftCurve:
                                FLineStartSign = TLMDLineEndings.leClosedArrowRight;
                                break;
                        }

                    // End sign, open arrow: it points the way the line leaves its last point. For
                    // example, lsTopRightEdge finishes by running down the right side, so the end
                    // arrow becomes leOpenArrowDown. lsBottomRightEdge finishes by running left
                    // along the bottom, so it becomes leOpenArrowLeft.
                    if (FLineEndingsign == TLMDLineEndings.leOpenArrowUp ||
                        FLineEndingsign == TLMDLineEndings.leOpenArrowDown ||
                        FLineEndingsign == TLMDLineEndings.leOpenArrowLeft ||
                        FLineEndingsign == TLMDLineEndings.leOpenArrowRight)
                        switch (FTechnicalLineType)
                        {
                            case TLMDTechnicalLineTypes.lsStraightLeftToRight:
                            case TLMDTechnicalLineTypes.lsTopLeftToBottomRight:
                            case TLMDTechnicalLineTypes.lsBottomLeftToTopRight:
                            case TLMDTechnicalLineTypes.lsTopLeftEdge:
                            case TLMDTechnicalLineTypes.lsTopLeftCurve:
                                FLineEndingsign = TLMDLineEndings.leOpenArrowRight;
                                break;
                            case TLMDTechnicalLineTypes.lsBottomLeftEdge:
                            case TLMDTechnicalLineTypes.lsBottomLeftCurve:
                                FLineEndingsign = TLMDLineEndings.leOpenArrowUp;
                                break;
                            case TLMDTechnicalLineTypes.lsStraightTopToBottom:
                            case TLMDTechnicalLineTypes.lsTopRightEdge:
                            case TLMDTechnicalLineTypes.lsTopRightCurve:
                                FLineEndingsign = TLMDLineEndings.leOpenArrowDown;
                                break;
                            case TLMDTechnicalLineTypes.lsBottomRightEdge:
                            case TLMDTechnicalLineTypes.lsBottomRightCurve:
                                FLineEndingsign = TLMDLineEndings.leOpenArrowLeft;
                                break;
                        }
                    // This block mirrors the open-arrow block for closed arrows, with the same
                    // direction for each line type.
                    if (FLineEndingsign == TLMDLineEndings.leClosedArrowUp ||
                        FLineEndingsign == TLMDLineEndings.leClosedArrowDown ||
                        FLineEndingsign == TLMDLineEndings.leClosedArrowLeft ||
                        FLineEndingsign == TLMDLineEndings.leClosedArrowRight)
                        switch (FTechnicalLineType)
                        {
                            case TLMDTechnicalLineTypes.lsStraightLeftToRight:
                            case TLMDTechnicalLineTypes.lsTopLeftToBottomRight:
                            case TLMDTechnicalLineTypes.lsBottomLeftToTopRight:
                            case TLMDTechnicalLineTypes.lsTopLeftEdge:
                            case TLMDTechnicalLineTypes.lsTopLeftCurve:
                                FLineEndingsign = TLMDLineEndings.leClosedArrowRight;
                                break;
                            case TLMDTechnicalLineTypes.lsBottomLeftEdge:
                            case TLMDTechnicalLineTypes.lsBottomLeftCurve:
                                FLineEndingsign = TLMDLineEndings.leClosedArrowUp;
                                break;
                            case TLMDTechnicalLineTypes.lsStraightTopToBottom:
                            case TLMDTechnicalLineTypes.lsTopRightEdge:
                            case TLMDTechnicalLineTypes.lsTopRightCurve:
                                FLineEndingsign = TLMDLineEndings.leClosedArrowDown;
                                break;
                            case TLMDTechnicalLineTypes.lsBottomRightEdge:
                            case TLMDTechnicalLineTypes.lsBottomRightCurve:
                                FLineEndingsign = TLMDLineEndings.leClosedArrowLeft;
                                break;
                        }
                }
                // Repaints on any type change, whether or not Arrowed is set, because the geometry
                // in PaintIt depends on the type.
                Invalidate();
            }
        }

        /// <summary>
        /// Repaints only when the end sign is actually shown (spEnd or spBoth). With spNoWhere or
        /// spStart the new kind is stored silently and appears once the placement changes. It does
        /// not re-aim arrows; only a line type change does.
        /// </summary>
        internal void SetLineEnding(TLMDLineEndings Value)
        {
            if (FLineEndingsign != Value)
            {
                FLineEndingsign = Value;
                if (FSignPlaces == TLMDSignPlaces.spEnd || FSignPlaces == TLMDSignPlaces.spBoth)
                    Invalidate();
            }
        }

        /// <summary>
        /// The start counterpart of SetLineEnding: the value is stored, and a repaint happens only
        /// when the start sign is shown (spStart or spBoth).
        /// </summary>
        internal void SetLineStart(TLMDLineEndings Value)
        {
            if (FLineStartSign != Value)
            {
                FLineStartSign = Value;
                if (FSignPlaces == TLMDSignPlaces.spStart || FSignPlaces == TLMDSignPlaces.spBoth)
                    Invalidate();
            }
        }

        /// <summary>
        /// There is no clamping. The value feeds straight into halfSignSize and signBoxSize in
        /// PaintIt, so it moves where the line meets each box as well as the box size.
        /// </summary>
        internal void SetSignSize(int Value)
        {
            if (FSignSize != Value)
            {
                FSignSize = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// Any change repaints, because the placement decides which branch of PaintIt draws and
        /// where the segments end.
        /// </summary>
        internal void SetSignPlaces(TLMDSignPlaces Value)
        {
            if (FSignPlaces != Value)
            {
                FSignPlaces = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// Fill affects only markers. DrawSegment and DrawCurve draw strokes and never use the
        /// brush.
        /// </summary>
        internal void SetFillColor(TColor Value)
        {
            if (FFillColor != Value)
            {
                FFillColor = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// The colour is copied into the shadow pen on each paint. When FillColor is set, it also
        /// serves as the fill colour of shadow markers.
        /// </summary>
        internal void SetShadowColor(TColor Value)
        {
            if (FShadowColor != Value)
            {
                FShadowColor = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// Toggling the shadow changes the line geometry as well as its look. PaintIt subtracts the
        /// depth from line ends and adds it to marker boxes only while the shadow is visible.
        /// </summary>
        internal void SetShadowVisible(bool Value)
        {
            if (FShadowVisible != Value)
            {
                FShadowVisible = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// The stored depth has an effect only while ShadowVisible is true. Otherwise PaintIt uses
        /// a depth of 0.
        /// </summary>
        internal void SetShadowDepth(int Value)
        {
            if (FShadowDepth != Value)
            {
                FShadowDepth = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// Setting Arrowed alone does not turn the current signs. They are re-aimed only on a later
        /// LineType change through SetTechnicalLineType.
        /// </summary>
        internal void SetArrowed(bool Value)
        {
            if (FArrowed != Value)
            {
                FArrowed = Value;
                Invalidate();
            }
        }

        /// <summary>
        /// The message is passed to the inherited handler only when shape-only mode is off, when no
        /// region has been built yet, or when the point lies inside drawnShape. Otherwise it is
        /// dropped and the base handler never sees it.
        /// </summary>
        [Borland.Delphi.System.MessageMethod(514)]
        public virtual void WMLButtonUp(ref TWMMouse Message)
        {
            if (!FShapeOnlyMouse ||
                drawnShape == 0 ||
                WinApi.PtInRegion(drawnShape, Message.XPos + Left, Message.YPos + Top) != (Borland.Delphi.System.LongBool)0)
                base.WMLButtonUp(ref Message);
        }

        /// <summary>
        /// Filters the button-down message with the same three-way test as WMLButtonUp. Presses and
        /// releases are therefore accepted or dropped by the same rule.
        /// </summary>
        [Borland.Delphi.System.MessageMethod(513)]
        public virtual void WMLButtonDown(ref TWMMouse Message)
        {
            if (!FShapeOnlyMouse ||
                drawnShape == 0 ||
                WinApi.PtInRegion(drawnShape, Message.XPos + Left, Message.YPos + Top) != (Borland.Delphi.System.LongBool)0)
                base.WMLButtonDown(ref Message);
        }

        /// <summary>
        /// Always reports the control as non-empty, whatever its line type, signs or colours.
        /// </summary>
        protected internal override bool GetEmpty()
        {
            return false;
        }

        /// <summary>
        /// PaintIt may run up to three times here. The first run draws the pixels. The next two run
        /// inside path brackets only to build the hit region.
        /// </summary>
        protected internal override void Paint()
        {
            // An opaque control fills its background first so the line is drawn over a clean area.
            // A transparent one leaves what lies behind it.
            if (!Transparent)
                FillControl();

            uint rgn;
            TRect aRect = ClientRect;
            // A bevel takes up border space. PaintBevel draws it and returns the inner rectangle,
            // and all later drawing is laid out inside that rectangle.
            if (Bevel.BevelExtend != 0)
            {
                // The last argument is false only when the bevel border colour differs from Color
                // and the control is opaque. In every other case it is true.
                aRect = Bevel.PaintBevel(Canvas, aRect, (Bevel.BorderColor != Color && !Transparent) ? false : true);
            }

            PaintIt(aRect);
            if (FShapeOnlyMouse)
            {
                // Between BeginPath and EndPath, GDI records the drawing calls into a path instead
                // of putting pixels on the canvas. This second PaintIt therefore adds nothing
                // visible.
                WinApi.BeginPath(Canvas.Handle);
                PaintIt(aRect);
                WinApi.EndPath(Canvas.Handle);
                // The previous region is deleted before its handle is overwritten, so each paint
                // keeps exactly one region alive.
                if (drawnShape != 0)
                    WinApi.DeleteObject(drawnShape);
                // Converts the closed figures of the path, such as polygons, ellipses and pies,
                // into a filled area. Converting the path consumes it, which is why a second
                // recording follows.
                drawnShape = WinApi.PathToRegion(Canvas.Handle);

                // Records the drawing again, then widens it by the width of the pen the canvas
                // holds at that moment. Open strokes like lines, arcs and open arrows get an area
                // the user can click on.
                WinApi.BeginPath(Canvas.Handle);
                PaintIt(aRect);
                WinApi.EndPath(Canvas.Handle);
                WinApi.WidenPath(Canvas.Handle);
                rgn = WinApi.PathToRegion(Canvas.Handle);
                // Merges the widened strokes into drawnShape. The temporary region is deleted once
                // merged, because CombineRgn writes the result into drawnShape.
                WinApi.CombineRgn(drawnShape, drawnShape, rgn, WinApi.RGN_OR);
                WinApi.DeleteObject(rgn);
            }
        }

        /// <summary>
        /// Lays out the line for the current type and sign placement. All coordinates are relative
        /// to state.aRect, and each helper adds that rectangle's origin itself. Example: a client
        /// rect of 130 by 45 with no bevel and a pen width of 1 gives state.aRect (1,1,129,44),
        /// XSize 128 and YSize 43.
        /// </summary>
        protected internal void PaintIt(TRect aRect)
        {
            // The state is passed by reference to every helper, so all of them share one inset
            // rectangle, one shadow pen and one effective depth.
            TechnicalLineState state = default(TechnicalLineState);
            state.aRect = aRect;
            int XSize, YSize;

            // Half the pen width, rounded down by integer division: widths 1, 3 and 4 give 0, 1
            // and 2.
            int tmphw = FLineSettings.Width / 2;

            // Shrinks each side by 1 plus half the pen width so strokes drawn on the box edge stay
            // inside the client area. With a width of 3, each side moves in by 2.
            WinApi.InflateRect(ref state.aRect, -(1 + tmphw), -(1 + tmphw));
            XSize = state.aRect.Right - state.aRect.Left;
            YSize = state.aRect.Bottom - state.aRect.Top;
            // The shadow pen has the same width and style as the line pen but the shadow colour.
            // It is created on every call and freed at the end of this method.
            state.ShadowPen = new TPen();
            state.ShadowPen.Assign(FLineSettings);
            state.ShadowPen.Color = FShadowColor;
            // A clear brush leaves markers hollow unless PaintLineSign switches in a solid fill
            // colour.
            Canvas.Brush.Style = TBrushStyle.bsClear;
            // With the shadow hidden the effective depth is 0, and every depth term in the
            // geometry below drops out.
            if (FShadowVisible)
                state.FShdDepth = FShadowDepth;
            else
                state.FShdDepth = 0;

            // signBoxSize reserves room for the marker plus its shadow offset. With SignSize 40
            // and depth 6 it is 46. PaintLineSign later trims the depth off again, so the main
            // sign stays 40 wide.
            int halfSignSize, signBoxSize;
            halfSignSize = FSignSize / 2;
            signBoxSize = FSignSize + state.FShdDepth;

            // Each line type has a branch for spNoWhere and a switch for the three sign
            // placements. Ends not covered by a sign stop at the full extent less the depth, which
            // leaves room for the shadow drawn beside them.
            switch (FTechnicalLineType)
            {
                case TLMDTechnicalLineTypes.lsStraightLeftToRight:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        // A horizontal line through the middle row. With YSize 43 it runs along y
                        // 21, from x 0 to XSize minus the depth and half the pen width.
                        DrawSegment(ref state, this, tmphw, YSize / 2, XSize - state.FShdDepth - tmphw, YSize / 2);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize / 2 - signBoxSize / 2, signBoxSize, YSize / 2 + signBoxSize / 2), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // The segment starts where the start marker's own box ends (signBoxSize
                                // less depth, which is SignSize). It is raised by half the depth
                                // so that line plus shadow sit centred on the marker.
                                DrawSegment(ref state, this, signBoxSize - state.FShdDepth, YSize / 2 - state.FShdDepth / 2, XSize - state.FShdDepth - tmphw, YSize / 2 - state.FShdDepth / 2);
                                break;
                            case TLMDSignPlaces.spEnd:
                                // Example with the shadow on and depth 6: signBoxSize is 46. The
                                // segment runs at y 21-3=18 and stops at x 128-46=82, where the
                                // end box Rect(82,-2,128,44) begins.
                                DrawSegment(ref state, this, tmphw, YSize / 2 - state.FShdDepth / 2, XSize - signBoxSize, YSize / 2 - state.FShdDepth / 2);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize / 2 - signBoxSize / 2, XSize, YSize / 2 + signBoxSize / 2), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            // Draws the start sign, then a segment that begins at SignSize, where
                            // the start marker itself ends, and stops at the end box, then the end
                            // sign.
                            case TLMDSignPlaces.spBoth:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize / 2 - signBoxSize / 2, signBoxSize, YSize / 2 + signBoxSize / 2), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                DrawSegment(ref state, this, signBoxSize - state.FShdDepth, YSize / 2 - state.FShdDepth / 2, XSize - signBoxSize, YSize / 2 - state.FShdDepth / 2);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize / 2 - signBoxSize / 2, XSize, YSize / 2 + signBoxSize / 2), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // The vertical counterpart of the horizontal case. The line runs down the middle
                // column, x = XSize/2, and the marker boxes are centred on it at the top and
                // bottom.
                case TLMDTechnicalLineTypes.lsStraightTopToBottom:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        DrawSegment(ref state, this, XSize / 2, tmphw, XSize / 2, YSize - state.FShdDepth - tmphw);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize / 2 - signBoxSize / 2, 0, XSize / 2 + signBoxSize / 2, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                DrawSegment(ref state, this, XSize / 2 - state.FShdDepth / 2, signBoxSize - state.FShdDepth, XSize / 2 - state.FShdDepth / 2, YSize - state.FShdDepth - tmphw);
                                break;
                            case TLMDSignPlaces.spEnd:
                                DrawSegment(ref state, this, XSize / 2 - state.FShdDepth / 2, tmphw, XSize / 2 - state.FShdDepth / 2, YSize - signBoxSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize / 2 - signBoxSize / 2, YSize - signBoxSize, XSize / 2 + signBoxSize / 2, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spBoth:
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize / 2 - signBoxSize / 2, 0, XSize / 2 + signBoxSize / 2, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                DrawSegment(ref state, this, XSize / 2 - state.FShdDepth / 2, signBoxSize - state.FShdDepth, XSize / 2 - state.FShdDepth / 2, YSize - signBoxSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize / 2 - signBoxSize / 2, YSize - signBoxSize, XSize / 2 + signBoxSize / 2, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // The diagonal runs from the top-left corner to the bottom-right one. Marker boxes
                // sit in those two corners, and segments attach to the side midpoints of the
                // boxes.
                case TLMDTechnicalLineTypes.lsTopLeftToBottomRight:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        DrawSegment(ref state, this, 0, 0, XSize - state.FShdDepth, YSize - state.FShdDepth);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // Starts at (SignSize, halfSignSize), the middle of the start
                                // marker's right edge. With SignSize 40 that is (40,20).
                                DrawSegment(ref state, this, FSignSize, halfSignSize, XSize - state.FShdDepth, YSize - state.FShdDepth);
                                break;
                            case TLMDSignPlaces.spEnd:
                                // Ends at the middle of the end box's left edge: x is XSize -
                                // signBoxSize and y is YSize less half a sign and the depth.
                                DrawSegment(ref state, this, 0, 0, XSize - signBoxSize, YSize - halfSignSize - state.FShdDepth);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spBoth:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                DrawSegment(ref state, this, FSignSize, halfSignSize, XSize - signBoxSize, YSize - halfSignSize - state.FShdDepth);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // The rising diagonal runs from the bottom-left corner to the top-right one. The
                // start box sits at the bottom-left and the end box at the top-right.
                case TLMDTechnicalLineTypes.lsBottomLeftToTopRight:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        DrawSegment(ref state, this, 0, YSize - state.FShdDepth, XSize - state.FShdDepth, 0);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // Leaves the start box at its right edge, less the depth, and at
                                // its vertical middle, measured up from the bottom.
                                DrawSegment(ref state, this, signBoxSize - state.FShdDepth, YSize - halfSignSize - state.FShdDepth, XSize - state.FShdDepth, 0);
                                break;
                            case TLMDSignPlaces.spEnd:
                                DrawSegment(ref state, this, 0, YSize, XSize - signBoxSize, halfSignSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spBoth:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // Runs between the right-middle of the start box and the
                                // left-middle of the end box, in the same way as the single-sign
                                // cases above.
                                DrawSegment(ref state, this, signBoxSize - state.FShdDepth, YSize - halfSignSize - state.FShdDepth, XSize - signBoxSize, halfSignSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // A corner: a vertical leg up the left side, then a horizontal leg along the top.
                // The corner point is (0,0), the start is at the bottom-left and the end at the
                // top-right.
                case TLMDTechnicalLineTypes.lsTopLeftEdge:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        DrawSegment(ref state, this, 0, YSize - state.FShdDepth, 0, 0);
                        DrawSegment(ref state, this, 0, 0, XSize - state.FShdDepth, 0);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                // For corner types the vertical leg runs through halfSignSize, the
                                // marker's centre line, so it meets the sign's middle.
                                DrawSegment(ref state, this, halfSignSize, YSize - signBoxSize, halfSignSize, 0);
                                DrawSegment(ref state, this, halfSignSize, 0, XSize - state.FShdDepth, 0);
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spEnd:
                                // With the end sign at the top-right, the horizontal leg is
                                // lowered to halfSignSize so it meets the middle of the end box.
                                // The vertical leg stops at that same row.
                                DrawSegment(ref state, this, 0, YSize - state.FShdDepth, 0, halfSignSize);
                                DrawSegment(ref state, this, 0, halfSignSize, XSize - signBoxSize, halfSignSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spBoth:
                                // With both signs, the vertical leg runs through the start box's
                                // centre column and the horizontal leg through the end box's
                                // centre row. They meet at (halfSignSize, halfSignSize).
                                DrawSegment(ref state, this, halfSignSize, YSize - signBoxSize, halfSignSize, halfSignSize);
                                DrawSegment(ref state, this, halfSignSize, halfSignSize, XSize - signBoxSize, halfSignSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // A corner down the left side and along the bottom. PaintIt places the start sign
                // in the bottom-right box and the end sign in the top-left box.
                case TLMDTechnicalLineTypes.lsBottomLeftEdge:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        DrawSegment(ref state, this, 0, 0, 0, YSize - state.FShdDepth);
                        DrawSegment(ref state, this, 0, YSize - state.FShdDepth, XSize - state.FShdDepth, YSize - state.FShdDepth);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                // With only the start sign, at the bottom-right, the bottom leg is
                                // raised to the centre row of that box and stops at its left edge.
                                DrawSegment(ref state, this, 0, 0, 0, YSize - halfSignSize - state.FShdDepth);
                                DrawSegment(ref state, this, 0, YSize - halfSignSize - state.FShdDepth, XSize - signBoxSize, YSize - halfSignSize - state.FShdDepth);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spEnd:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // With only the end sign, at the top-left, the left leg moves to
                                // that box's centre column and begins just below the box.
                                DrawSegment(ref state, this, halfSignSize, signBoxSize - state.FShdDepth, halfSignSize, YSize - state.FShdDepth);
                                DrawSegment(ref state, this, halfSignSize, YSize - state.FShdDepth, XSize - state.FShdDepth, YSize - state.FShdDepth);
                                break;
                            case TLMDSignPlaces.spBoth:
                                // Both signs: the end kind in the top-left box and the start kind
                                // in the bottom-right box, joined by two legs through the box
                                // centres.
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                DrawSegment(ref state, this, halfSignSize, signBoxSize - state.FShdDepth, halfSignSize, YSize - halfSignSize - state.FShdDepth);
                                DrawSegment(ref state, this, halfSignSize, YSize - halfSignSize - state.FShdDepth, XSize - signBoxSize, YSize - halfSignSize - state.FShdDepth);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // A corner along the top and down the right side. The start box is at the top-left
                // and the end box at the bottom-right.
                case TLMDTechnicalLineTypes.lsTopRightEdge:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        DrawSegment(ref state, this, 0, 0, XSize - state.FShdDepth, 0);
                        DrawSegment(ref state, this, XSize - state.FShdDepth, 0, XSize - state.FShdDepth, YSize - state.FShdDepth);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // The top leg is lowered to halfSignSize to leave the start box at
                                // its middle. The right leg follows it down from that row.
                                DrawSegment(ref state, this, signBoxSize - state.FShdDepth, halfSignSize, XSize - state.FShdDepth, halfSignSize);
                                DrawSegment(ref state, this, XSize - state.FShdDepth, halfSignSize, XSize - state.FShdDepth, YSize - state.FShdDepth);
                                break;
                            case TLMDSignPlaces.spEnd:
                                // The right leg moves left to the end box's centre column, XSize
                                // less half a sign and the depth, and stops at the top of that
                                // box.
                                DrawSegment(ref state, this, 0, 0, XSize - halfSignSize - state.FShdDepth, 0);
                                DrawSegment(ref state, this, XSize - halfSignSize - state.FShdDepth, 0, XSize - halfSignSize - state.FShdDepth, YSize - signBoxSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spBoth:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                DrawSegment(ref state, this, signBoxSize - state.FShdDepth, halfSignSize, XSize - halfSignSize - state.FShdDepth, halfSignSize);
                                DrawSegment(ref state, this, XSize - halfSignSize - state.FShdDepth, halfSignSize, XSize - halfSignSize - state.FShdDepth, YSize - signBoxSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // A corner down the right side and left along the bottom. The start box is at the
                // top-right and the end box at the bottom-left.
                case TLMDTechnicalLineTypes.lsBottomRightEdge:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        DrawSegment(ref state, this, XSize - state.FShdDepth, 0, XSize - state.FShdDepth, YSize - state.FShdDepth);
                        DrawSegment(ref state, this, XSize - state.FShdDepth, YSize - state.FShdDepth, 0, YSize - state.FShdDepth);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // The right leg runs down the start box's centre column, starting
                                // just below the box at y = SignSize.
                                DrawSegment(ref state, this, XSize - halfSignSize - state.FShdDepth, FSignSize, XSize - halfSignSize - state.FShdDepth, YSize - state.FShdDepth);
                                DrawSegment(ref state, this, XSize - halfSignSize - state.FShdDepth, YSize - state.FShdDepth, 0, YSize - state.FShdDepth);
                                break;
                            case TLMDSignPlaces.spEnd:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                DrawSegment(ref state, this, XSize - state.FShdDepth, 0, XSize - state.FShdDepth, YSize - halfSignSize - state.FShdDepth);
                                // The bottom leg is raised to the end box's centre row and stops
                                // at x = SignSize, the right edge of the end marker.
                                DrawSegment(ref state, this, XSize - state.FShdDepth, YSize - halfSignSize - state.FShdDepth, FSignSize, YSize - halfSignSize - state.FShdDepth);
                                break;
                            case TLMDSignPlaces.spBoth:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // Both signs are drawn first here, then the two legs through the
                                // box centres, meeting at the bottom-right of that path.
                                DrawSegment(ref state, this, XSize - halfSignSize - state.FShdDepth, FSignSize, XSize - halfSignSize - state.FShdDepth, YSize - halfSignSize - state.FShdDepth);
                                DrawSegment(ref state, this, XSize - halfSignSize - state.FShdDepth, YSize - halfSignSize - state.FShdDepth, FSignSize, YSize - halfSignSize - state.FShdDepth);
                                break;
                        }
                    break;
                // The curve cases draw a quarter of an ellipse with Arc. The first two numbers
                // give the ellipse box, and the last two give the start and end directions, swept
                // counter-clockwise under the default arc direction.
                case TLMDTechnicalLineTypes.lsTopLeftCurve:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        // Worked example with XSize 128, YSize 43 and depth 0: the ellipse box is
                        // (0,0,256,86) with its centre at (128,43). The arc sweeps from the top
                        // point (128,0) to the left point (0,43), which is the upper-left quarter.
                        // It joins the top-right corner to the bottom-left one.
                        DrawCurve(this, ref state, 0, 0, XSize * 2, YSize * 2, XSize - state.FShdDepth, 0, 0, YSize - state.FShdDepth);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                // The ellipse's left edge moves to halfSignSize, the start box's
                                // centre column. Its height is cut so the arc ends at YSize -
                                // signBoxSize, the top of the start box at the bottom-left.
                                DrawCurve(this, ref state, halfSignSize, 0, XSize * 2 - halfSignSize, (YSize - signBoxSize) * 2, XSize - state.FShdDepth, 0, halfSignSize, YSize - signBoxSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spEnd:
                                // The ellipse top moves to halfSignSize, the end box's centre row,
                                // and its width is cut so the arc starts at the left edge of the
                                // end box at the top-right.
                                DrawCurve(this, ref state, 0, halfSignSize, (XSize - signBoxSize) * 2, YSize * 2 - halfSignSize, XSize - signBoxSize, halfSignSize, 0, YSize - state.FShdDepth);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spBoth:
                                // Both ends are pulled in at once, so the arc runs from the left
                                // edge of the end box to the top of the start box.
                                DrawCurve(this, ref state, halfSignSize, halfSignSize, XSize * 2 - FSignSize * 2 - halfSignSize, YSize * 2 - FSignSize * 2 - halfSignSize, XSize - signBoxSize, halfSignSize, halfSignSize, YSize - signBoxSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // Uses an ellipse box centred on the left edge at half the doubled height. The
                // sweep from the right point up to the top gives the upper-right quarter.
                case TLMDTechnicalLineTypes.lsTopRightCurve:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        // Worked example with XSize 128, YSize 43 and depth 0: the box is
                        // (-128,0,128,86) with its centre at (0,43). The arc goes from (128,43)
                        // counter-clockwise to (0,0), the top point.
                        DrawCurve(this, ref state, -XSize + state.FShdDepth, 0, XSize - state.FShdDepth, YSize * 2, XSize - state.FShdDepth, YSize - state.FShdDepth, 0, 0);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // The start box is at the top-left. The arc's end direction points
                                // to the box's right-middle, (signBoxSize - depth, halfSignSize).
                                DrawCurve(this, ref state, -XSize + signBoxSize * 2 - state.FShdDepth, halfSignSize, XSize - state.FShdDepth, halfSignSize + 2 * YSize - signBoxSize, XSize, YSize - state.FShdDepth, signBoxSize - state.FShdDepth, halfSignSize);
                                break;
                            case TLMDSignPlaces.spEnd:
                                // The end box is at the bottom-right. The arc's start direction is
                                // the top of that box, at its centre column.
                                DrawCurve(this, ref state, -XSize + halfSignSize + state.FShdDepth, 0, XSize - halfSignSize - state.FShdDepth, YSize * 2 - signBoxSize * 2, XSize - halfSignSize - state.FShdDepth, YSize - signBoxSize, 0, 0);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spBoth:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                DrawCurve(this, ref state, -XSize + signBoxSize * 2 + state.FShdDepth + halfSignSize, halfSignSize, XSize - halfSignSize - state.FShdDepth, 2 * (YSize - signBoxSize) - halfSignSize, XSize - halfSignSize - state.FShdDepth, YSize - signBoxSize, signBoxSize - state.FShdDepth, halfSignSize);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // Quarter-ellipse cases whose end points are the top-left (0,0) and the
                // bottom-right of the inset area. As in the edge variant, the start sign is drawn
                // at the bottom-right and the end sign at the top-left.
                case TLMDTechnicalLineTypes.lsBottomLeftCurve:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        DrawCurve(this, ref state, state.FShdDepth, YSize - state.FShdDepth, XSize * 2 - state.FShdDepth, -YSize + state.FShdDepth, 0, 0, XSize - state.FShdDepth, YSize - state.FShdDepth);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                // The start box is at the bottom-right. The arc's end direction
                                // moves to the left edge of that box at its centre row.
                                DrawCurve(this, ref state, 0, -YSize + halfSignSize + state.FShdDepth, XSize * 2 - signBoxSize * 2, YSize - halfSignSize - state.FShdDepth, 0, 0, XSize - signBoxSize, YSize - halfSignSize - state.FShdDepth);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                            case TLMDSignPlaces.spEnd:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // The end box is at the top-left. The arc's start direction moves
                                // to that box's centre column, just below it at y = SignSize.
                                DrawCurve(this, ref state, halfSignSize, FSignSize * 2 + state.FShdDepth - YSize, halfSignSize + XSize * 2 - FSignSize, YSize - state.FShdDepth, halfSignSize, FSignSize, XSize - state.FShdDepth, YSize);
                                break;
                            case TLMDSignPlaces.spBoth:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, 0, signBoxSize, signBoxSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                DrawCurve(this, ref state, halfSignSize, -YSize + 2 * FSignSize + halfSignSize + state.FShdDepth, XSize * 2 - signBoxSize * 2 - halfSignSize, YSize - halfSignSize - state.FShdDepth, halfSignSize, FSignSize, XSize - signBoxSize, YSize - halfSignSize - state.FShdDepth);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, YSize - signBoxSize, XSize, YSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                break;
                        }
                    break;
                // The ellipse box is centred near the top-left, so the quarter arc curves from the
                // bottom-left up to the top-right. The start sign goes top-right and the end sign
                // bottom-left.
                case TLMDTechnicalLineTypes.lsBottomRightCurve:
                    if (FSignPlaces == TLMDSignPlaces.spNoWhere)
                    {
                        DrawCurve(this, ref state, -XSize + state.FShdDepth, -YSize + state.FShdDepth, XSize - state.FShdDepth, YSize - state.FShdDepth, 0, YSize - state.FShdDepth, XSize, 0);
                    }
                    else
                        switch (FSignPlaces)
                        {
                            case TLMDSignPlaces.spStart:
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // The start box is at the top-right. The arc's end direction
                                // points to the bottom of that box, at its centre column.
                                DrawCurve(this, ref state, -XSize + halfSignSize + state.FShdDepth, -YSize + FSignSize * 2 + state.FShdDepth, XSize - halfSignSize - state.FShdDepth, YSize - state.FShdDepth, 0, YSize - state.FShdDepth, XSize - halfSignSize - state.FShdDepth, signBoxSize - state.FShdDepth);
                                break;
                            case TLMDSignPlaces.spEnd:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // The end box is at the bottom-left. The arc's start direction
                                // points to that box's right-middle.
                                DrawCurve(this, ref state, -XSize + FSignSize * 2 + state.FShdDepth, -YSize + halfSignSize, XSize - state.FShdDepth, YSize - halfSignSize - state.FShdDepth, signBoxSize - state.FShdDepth, YSize - halfSignSize, XSize, 0);
                                break;
                            case TLMDSignPlaces.spBoth:
                                PaintLineSign(this, ref state, VclTypes.Rect(0, YSize - signBoxSize, signBoxSize, YSize), FLineEndingsign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                PaintLineSign(this, ref state, VclTypes.Rect(XSize - signBoxSize, 0, XSize, signBoxSize), FLineStartSign, FShadowVisible, state.FShdDepth, Canvas.Brush, Canvas.Brush, FLineSettings, state.ShadowPen, Canvas);
                                // Both boxes are drawn first. The arc then runs between the
                                // right-middle of the end box and the bottom of the start box.
                                DrawCurve(this, ref state, -XSize + FSignSize * 2 + halfSignSize + state.FShdDepth, -YSize + SignSize * 2 + halfSignSize + state.FShdDepth, XSize - halfSignSize - state.FShdDepth, YSize - halfSignSize - state.FShdDepth, FSignSize, YSize - halfSignSize - state.FShdDepth, XSize - halfSignSize - state.FShdDepth, FSignSize);
                                break;
                        }
                    break;
            }

            // Frees the shadow pen created at the top of this method, so each paint leaves no pen
            // behind.
            state.ShadowPen.Free();
        }

        /// <summary>
        /// Sets the defaults: a 130 by 45 control and a closed right arrow at the end only. The
        /// sign size is 40, the shadow depth is 6 and hidden, markers are hollow, and shape-only
        /// hit testing is off.
        /// </summary>
        public TLMDTechnicalLine(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            Width = 130;
            Height = 45;
            FLineSettings = new TPen();
            // Links the owned pen to GetChange, so edits made through LineSettings, including
            // Assign in its setter, reach this control.
            FLineSettings.OnChange = new TNotifyEvent(GetChange);
            FSignSize = 40;
            FSignPlaces = TLMDSignPlaces.spEnd;
            FLineEndingsign = TLMDLineEndings.leClosedArrowRight;
            FLineStartSign = TLMDLineEndings.leNothing;
            FShadowDepth = 6;
            FShadowColor = GraphicsUnit.clBtnShadow;
            FShadowVisible = false;
            FFillColor = GraphicsUnit.clNone;
            FArrowed = false;
            // Stays 0 until the first paint with ShapeOnly on. Until then the button handlers let
            // every click through.
            drawnShape = 0;
            FShapeOnlyMouse = false;
        }

        /// <summary>
        /// The Disposed_ flag makes a second call do nothing, so the region and the pen are
        /// released only once.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // Deletes the region only if one was built, because 0 means Paint never created
                // one.
                if (drawnShape != 0)
                    WinApi.DeleteObject(drawnShape);
                // The pen's handler is cleared before the pen is freed, so the pen no longer
                // refers back to this control.
                FLineSettings.OnChange = null;
                FLineSettings.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        // Properties
        [ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
        [Browsable(true)]
        public new string About
        {
            [return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
            get { return base.About; }
            [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
            set { base.About = value; }
        }

        /// <summary>
        /// Browsable(true) lists the inherited member in the property browser, and DefaultValue
        /// marks the value that counts as unchanged. The behaviour stays that of the base.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TAlign Align
        {
            get { return base.Align; }
            set { base.Align = value; }
        }

        [Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
        {
            get { return base.Bevel; }
            set { base.Bevel = value; }
        }

        public new TColor Color
        {
            get { return base.Color; }
            set { base.Color = value; }
        }

        /// <summary>
        /// Passes the base control's decision on whether Color needs storing, so redeclaring the
        /// property does not change how it is persisted.
        /// </summary>
        public new bool stored_Color()
        {
            return base.stored_Color();
        }

        [Browsable(true)]
        [DefaultValue((short)(-12))]
        public new TCursor DragCursor
        {
            get { return base.DragCursor; }
            set { base.DragCursor = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TDragMode DragMode
        {
            get { return base.DragMode; }
            set { base.DragMode = value; }
        }

        /// <summary>
        /// The setter goes through SetTechnicalLineType, so a type change also re-aims arrow signs
        /// when Arrowed is on.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDTechnicalLineTypes LineType
        {
            get { return FTechnicalLineType; }
            set { SetTechnicalLineType(value); }
        }

        /// <summary>
        /// The kind of marker drawn at the end. Its setter repaints only when the end sign is
        /// shown.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)8)]
        public TLMDLineEndings LineEndingsign
        {
            get { return FLineEndingsign; }
            set { SetLineEnding(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentColor
        {
            get { return base.ParentColor; }
            set { base.ParentColor = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentShowHint
        {
            get { return base.ParentShowHint; }
            set { base.ParentShowHint = value; }
        }

        [Browsable(true)]
        public new TPopupMenu PopupMenu
        {
            get { return base.PopupMenu; }
            set { base.PopupMenu = value; }
        }

        public new bool ShowHint
        {
            get { return base.ShowHint; }
            set { base.ShowHint = value; }
        }

        /// <summary>
        /// Returns the base control's decision on whether ShowHint needs storing.
        /// </summary>
        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        /// <summary>
        /// The edge length of each square marker box in pixels. The constructor also sets it to 40.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(40)]
        public int SignSize
        {
            get { return FSignSize; }
            set { SetSignSize(value); }
        }

        /// <summary>
        /// Chooses which ends get a marker. spNoWhere draws the bare line.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDSignPlaces SignPlaces
        {
            get { return FSignPlaces; }
            set { SetSignPlaces(value); }
        }

        /// <summary>
        /// The kind of marker drawn at the start. Its setter repaints only when the start sign is
        /// shown.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDLineEndings LineStartSign
        {
            get { return FLineStartSign; }
            set { SetLineStart(value); }
        }

        /// <summary>
        /// The setter copies the given pen's settings into the owned pen, so its change handler
        /// stays attached.
        /// </summary>
        [Browsable(true)]
        public TPen LineSettings
        {
            get { return FLineSettings; }
            set { FLineSettings.Assign(value); }
        }

        /// <summary>
        /// The colour of the shadow pen and, when FillColor is set, of the shadow marker fill.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(-16777200)]
        public TColor ShadowColor
        {
            get { return FShadowColor; }
            set { SetShadowColor(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool ShadowVisible
        {
            get { return FShadowVisible; }
            set { SetShadowVisible(value); }
        }

        /// <summary>
        /// The pixel offset of the shadow along both axes, used only while ShadowVisible is true.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(6)]
        public int ShadowDepth
        {
            get { return FShadowDepth; }
            set { SetShadowDepth(value); }
        }

        /// <summary>
        /// clNone keeps markers hollow. Any other colour fills the main marker with it.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(536870911)]
        public TColor FillColor
        {
            get { return FFillColor; }
            set { SetFillColor(value); }
        }

        /// <summary>
        /// When true, later line type changes turn arrow signs to point outward. The setter itself
        /// only repaints.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool Arrowed
        {
            get { return FArrowed; }
            set { SetArrowed(value); }
        }

        /// <summary>
        /// The setter does not repaint, so the hit region is built or rebuilt at the next Paint.
        /// When the value is false the handlers ignore drawnShape, even if one is still held.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool ShapeOnly
        {
            get { return FShapeOnlyMouse; }
            set { FShapeOnlyMouse = value; }
        }

        /// <summary>
        /// Decides whether Paint fills the background first, and it is also one input to the bevel
        /// call.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool Transparent
        {
            get { return base.Transparent; }
            set { base.Transparent = value; }
        }

        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>
        /// Returns the base control's decision on whether Visible needs storing.
        /// </summary>
        public new bool stored_Visible()
        {
            return base.stored_Visible();
        }

        public new TNotifyEvent OnClick
        {
            get { return base.OnClick; }
            set { base.OnClick = value; }
        }

        public new bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        public new TNotifyEvent OnDblClick
        {
            get { return base.OnDblClick; }
            set { base.OnDblClick = value; }
        }

        public new TDragDropEvent OnDragDrop
        {
            get { return base.OnDragDrop; }
            set { base.OnDragDrop = value; }
        }

        public new TDragOverEvent OnDragOver
        {
            get { return base.OnDragOver; }
            set { base.OnDragOver = value; }
        }

        public new TEndDragEvent OnEndDrag
        {
            get { return base.OnEndDrag; }
            set { base.OnEndDrag = value; }
        }

        public new TMouseEvent OnMouseDown
        {
            get { return base.OnMouseDown; }
            set { base.OnMouseDown = value; }
        }

        /// <summary>
        /// The mouse-enter handler is exposed in three forms: a getter method, a setter method and
        /// an event whose add and remove forward to the base event.
        /// </summary>
        public new TNotifyEvent get_OnMouseEnter()
        {
            return base.get_OnMouseEnter();
        }

        public new void set_OnMouseEnter(TNotifyEvent Value)
        {
            base.set_OnMouseEnter(Value);
        }

        public new event TNotifyEvent OnMouseEnter
        {
            add { base.OnMouseEnter += value; }
            remove { base.OnMouseEnter -= value; }
        }

        /// <summary>
        /// The same three-way exposure as mouse enter: getter, setter and an event whose add and
        /// remove forward to the base.
        /// </summary>
        public new TNotifyEvent get_OnMouseExit()
        {
            return base.get_OnMouseExit();
        }

        public new void set_OnMouseExit(TNotifyEvent Value)
        {
            base.set_OnMouseExit(Value);
        }

        public new event TNotifyEvent OnMouseExit
        {
            add { base.OnMouseExit += value; }
            remove { base.OnMouseExit -= value; }
        }

        public new TMouseMoveEvent OnMouseMove
        {
            get { return base.OnMouseMove; }
            set { base.OnMouseMove = value; }
        }

        public new TMouseEvent OnMouseUp
        {
            get { return base.OnMouseUp; }
            set { base.OnMouseUp = value; }
        }

        public new TStartDragEvent OnStartDrag
        {
            get { return base.OnStartDrag; }
            set { base.OnStartDrag = value; }
        }

        public new TAnchors Anchors
        {
            get { return base.Anchors; }
            set { base.Anchors = value; }
        }

        /// <summary>
        /// Returns the base control's decision on whether Anchors needs storing.
        /// </summary>
        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TDragKind DragKind
        {
            get { return base.DragKind; }
            set { base.DragKind = value; }
        }

        [Browsable(true)]
        public new TSizeConstraints Constraints
        {
            get { return base.Constraints; }
            set { base.Constraints = value; }
        }

        public new TEndDragEvent OnEndDock
        {
            get { return base.OnEndDock; }
            set { base.OnEndDock = value; }
        }

        public new TStartDockEvent OnStartDock
        {
            get { return base.OnStartDock; }
            set { base.OnStartDock = value; }
        }

        /// <summary>
        /// Draws one marker in aRect, which is given relative to state.aRect. The shadow copy is
        /// drawn first, then the main sign over it. Every call site passes the canvas's own brush
        /// as both OBrush and SBrush, so assigning them keeps whatever brush the canvas currently
        /// holds.
        /// </summary>
        private static void PaintLineSign(TLMDTechnicalLine Self, ref TechnicalLineState state, TRect aRect, TLMDLineEndings Kind,
                              bool Shadow, int ShadowDepth, TBrush OBrush, TBrush SBrush,
                              TPen OPen, TPen SPen, TCanvas pCanvas)
        {
            TechnicalLineEndState endState = default(TechnicalLineEndState);
            endState.pCanvas = pCanvas;
            endState.Kind = Kind;
            // Moves the box into canvas coordinates by adding the inset rectangle's origin, in the
            // same way DrawSegment and DrawCurve offset their points.
            aRect.Left = aRect.Left + state.aRect.Left;
            aRect.Right = aRect.Right + state.aRect.Left;
            aRect.Top = aRect.Top + state.aRect.Top;
            aRect.Bottom = aRect.Bottom + state.aRect.Top;

            if (Shadow)
            {
                endState.pCanvas.Pen.Assign(SPen);
                endState.pCanvas.Brush.Assign(SBrush);
                // The shadow marker is filled only when the main marker will be, and then with the
                // shadow pen's colour, so a filled sign casts a solid shadow.
                if (Self.FFillColor != GraphicsUnit.clNone)
                {
                    endState.pCanvas.Brush.Color = SPen.Color;
                    endState.pCanvas.Brush.Style = TBrushStyle.bsSolid;
                }

                // The shadow box keeps the right and bottom edges but moves its top-left in by the
                // depth. Example: box (82,-2,128,44) with depth 6 gives a shadow at (88,4,128,44),
                // 40 pixels square.
                DrawSignShape(ref endState, VclTypes.Rect(aRect.Left + ShadowDepth, aRect.Top + ShadowDepth, aRect.Right, aRect.Bottom));

                // The main box loses the depth at right and bottom. The example box becomes
                // (82,-2,122,38), the same 40 pixels as the shadow and offset from it by the
                // depth.
                aRect.Right = aRect.Right - ShadowDepth;
                aRect.Bottom = aRect.Bottom - ShadowDepth;
            }

            // The main marker uses the line pen. Because it is drawn after the shadow, it covers
            // the part where the two overlap.
            endState.pCanvas.Pen.Assign(OPen);
            endState.pCanvas.Brush.Assign(OBrush);
            if (Self.FFillColor != GraphicsUnit.clNone)
            {
                endState.pCanvas.Brush.Color = Self.FFillColor;
                endState.pCanvas.Brush.Style = TBrushStyle.bsSolid;
            }

            DrawSignShape(ref endState, aRect);
        }

        /// <summary>
        /// Draws the shape for endState.Kind inside aRect with the canvas pen and brush as they
        /// are. Kinds not listed in the switch, and leNothing, draw nothing.
        /// </summary>
        private static void DrawSignShape(ref TechnicalLineEndState endState, TRect aRect)
        {
            TCanvas pCanvas = endState.pCanvas;
            // Insets the box by half the pen width so a thick outline stays inside it. A width of
            // 4 moves each side in by 2. For width 1 half is 0, so skipping that case changes
            // nothing.
            if (pCanvas.Pen.Width != 1)
            {
                aRect.Left = aRect.Left + pCanvas.Pen.Width / 2;
                aRect.Top = aRect.Top + pCanvas.Pen.Width / 2;
                aRect.Right = aRect.Right - pCanvas.Pen.Width / 2;
                aRect.Bottom = aRect.Bottom - pCanvas.Pen.Width / 2;
            }
            int L = aRect.Left, T = aRect.Top, R = aRect.Right, B = aRect.Bottom;
            switch (endState.Kind)
            {
                case TLMDLineEndings.leCircle:
                    pCanvas.Ellipse(L, T, R, B);
                    break;
                case TLMDLineEndings.leRectangle:
                    pCanvas.Rectangle(L, T, R, B);
                    break;
                case TLMDLineEndings.leClosedArrowUp:
                    // The closed arrows are triangles with the base on one side of the box and the
                    // tip at the middle of the opposite side. For leClosedArrowUp with L 0 and R
                    // 40, the tip is at (20,T).
                    pCanvas.Polygon(new TPoint[] { VclTypes.Point(L, B), VclTypes.Point(L + (R - L) / 2, T), VclTypes.Point(R, B) });
                    break;
                case TLMDLineEndings.leClosedArrowDown:
                    pCanvas.Polygon(new TPoint[] { VclTypes.Point(L, T), VclTypes.Point(L + (R - L) / 2, B), VclTypes.Point(R, T) });
                    break;
                case TLMDLineEndings.leClosedArrowLeft:
                    pCanvas.Polygon(new TPoint[] { VclTypes.Point(R, T), VclTypes.Point(L, T + (B - T) / 2), VclTypes.Point(R, B) });
                    break;
                case TLMDLineEndings.leClosedArrowRight:
                    pCanvas.Polygon(new TPoint[] { VclTypes.Point(L, T), VclTypes.Point(R, T + (B - T) / 2), VclTypes.Point(L, B) });
                    break;
                case TLMDLineEndings.leOpenArrowUp:
                    // The open arrows trace the same outline as the closed ones but as two
                    // strokes, so the brush never fills them.
                    pCanvas.MoveTo(L, B);
                    pCanvas.LineTo(L + (R - L) / 2, T);
                    pCanvas.LineTo(R, B);
                    break;
                case TLMDLineEndings.leOpenArrowDown:
                    pCanvas.MoveTo(L, T);
                    pCanvas.LineTo(L + (R - L) / 2, B);
                    pCanvas.LineTo(R, T);
                    break;
                case TLMDLineEndings.leOpenArrowLeft:
                    pCanvas.MoveTo(R, T);
                    pCanvas.LineTo(L, T + (B - T) / 2);
                    pCanvas.LineTo(R, B);
                    break;
                case TLMDLineEndings.leOpenArrowRight:
                    pCanvas.MoveTo(L, T);
                    pCanvas.LineTo(R, T + (B - T) / 2);
                    pCanvas.LineTo(L, B);
                    break;
                case TLMDLineEndings.leDiamond:
                    // The diamond's corners are the four side midpoints of the box.
                    pCanvas.Polygon(new TPoint[] { VclTypes.Point(L + (R - L) / 2, T), VclTypes.Point(R, T + (B - T) / 2), VclTypes.Point(L + (R - L) / 2, B), VclTypes.Point(L, T + (B - T) / 2) });
                    break;
                case TLMDLineEndings.leRoundRect:
                    // The corner ellipse is a quarter of the box's width and a quarter of its
                    // height.
                    pCanvas.RoundRect(L, T, R, B, (R - L) / 4, (B - T) / 4);
                    break;
                case TLMDLineEndings.leParallelogramm:
                    // The top edge starts a quarter of the width in from the left, and the bottom
                    // edge ends a quarter of the width short of the right, so the sides slant.
                    pCanvas.Polygon(new TPoint[] { VclTypes.Point(L + (R - L) / 4, T), VclTypes.Point(R, T), VclTypes.Point(R - (R - L) / 4, B), VclTypes.Point(L, B) });
                    break;
                case TLMDLineEndings.leComb:
                    // A six-sided figure: its points sit at the top and bottom centres and at one
                    // quarter and three quarters of the height on each side.
                    pCanvas.Polygon(new TPoint[] { VclTypes.Point(L + (R - L) / 2, T), VclTypes.Point(R, T + (B - T) / 4), VclTypes.Point(R, B - (B - T) / 4), VclTypes.Point(L + (R - L) / 2, B), VclTypes.Point(L, B - (B - T) / 4), VclTypes.Point(L, T + (B - T) / 4) });
                    break;
                case TLMDLineEndings.leHalfCircleLeft:
                    // Pie sweeps counter-clockwise under the default arc direction. Going from the
                    // top centre to the bottom centre covers the left half. The other half-circle
                    // cases choose their two points the same way to pick their half.
                    pCanvas.Pie(L, T, R, B, L + (R - L) / 2, T, L + (R - L) / 2, B);
                    break;
                case TLMDLineEndings.leHalfCircleRight:
                    pCanvas.Pie(L, T, R, B, L + (R - L) / 2, B, L + (R - L) / 2, T);
                    break;
                case TLMDLineEndings.leHalfCircleUp:
                    pCanvas.Pie(L, T, R, B, L, T + (B - T) / 2, R, T + (B - T) / 2);
                    break;
                case TLMDLineEndings.leHalfCircleDown:
                    pCanvas.Pie(L, T, R, B, R, T + (B - T) / 2, L, T + (B - T) / 2);
                    break;
                case TLMDLineEndings.leNothing:
                    break;
            }
        }

        /// <summary>
        /// Draws one straight segment whose points are relative to state.aRect. When the shadow is
        /// on, the shadow copy is drawn first, moved by the depth along both axes, and the main
        /// line goes over it.
        /// </summary>
        private static void DrawSegment(ref TechnicalLineState state, TLMDTechnicalLine Self, int X1, int Y1, int X2, int Y2)
        {
            TCanvas canvas = Self.Canvas;
            X1 += state.aRect.Left;
            X2 += state.aRect.Left;
            Y1 += state.aRect.Top;
            Y2 += state.aRect.Top;

            if (Self.FShadowVisible)
            {
                // Uses the shadow pen built in PaintIt, so the shadow matches the line's width and
                // style but takes the shadow colour.
                canvas.Pen.Assign(state.ShadowPen);
                canvas.MoveTo(X1 + state.FShdDepth, Y1 + state.FShdDepth);
                canvas.LineTo(X2 + state.FShdDepth, Y2 + state.FShdDepth);
            }

            canvas.Pen.Assign(Self.FLineSettings);
            canvas.MoveTo(X1, Y1);
            canvas.LineTo(X2, Y2);
        }

        /// <summary>
        /// Draws a quarter-ellipse arc. The first two points bound the ellipse, and the last two
        /// give the start and end directions. All are relative to state.aRect, and a shadow copy
        /// moved by the depth is drawn first when enabled.
        /// </summary>
        private static void DrawCurve(TLMDTechnicalLine Self, ref TechnicalLineState state, int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
        {
            X1 += state.aRect.Left;
            Y1 += state.aRect.Top;
            X2 += state.aRect.Left;
            Y2 += state.aRect.Top;
            X3 += state.aRect.Left;
            Y3 += state.aRect.Top;
            X4 += state.aRect.Left;
            Y4 += state.aRect.Top;

            TCanvas canvas = Self.Canvas;
            if (Self.FShadowVisible)
            {
                canvas.Pen.Assign(state.ShadowPen);
                // Every coordinate, including the two direction points, moves by the depth, so the
                // shadow arc is the same curve shifted down and right.
                canvas.Arc(X1 + state.FShdDepth, Y1 + state.FShdDepth, X2 + state.FShdDepth, Y2 + state.FShdDepth, X3 + state.FShdDepth, Y3 + state.FShdDepth, X4 + state.FShdDepth, Y4 + state.FShdDepth);
            }

            canvas.Pen.Assign(Self.FLineSettings);
            canvas.Arc(X1, Y1, X2, Y2, X3, Y3, X4, Y4);
        }
    }
}
