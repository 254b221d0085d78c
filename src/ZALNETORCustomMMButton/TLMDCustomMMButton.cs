/*
 * Implements a graphic button whose face is drawn from an image list, with a separate list and
 * image index pair for each button state. Assigning the list registers a change link and a free
 * notification, so edits to the list repaint the button and freeing the list clears the reference.
 * Paint builds the whole picture in an off-screen bitmap: a background, the face image for the
 * current state (or a fallback state's image), then the glyph and caption. It then copies that
 * bitmap to the canvas, either opaque or through a transparent colour. The rectangle the face was
 * drawn in is kept for hit testing in VerifyTransparency. DefineProperties streams the per-state
 * indices and the transparent colour in binary form and can still read several older stored forms.
 */
using System;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.ZALNETORCustomMMButton
{
    public partial class TLMDCustomMMButton : ZALNETOR.Vcl.ZALNETORBaseGraphicButton.TLMDBaseGraphicButton
    {
      /// <summary>
      /// Image list that supplies the face images. Assign it only through SetButtonFaceImageList,
      /// so the change link and the free notification stay in step with it.
      /// </summary>
      internal ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList FButtonFaceImageList;

        internal ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonFace FButtonFace;
        /// <summary>
        /// Change link registered with the current face list. The constructor sets its OnChange to
        /// GetChange, so edits to the list reach the button.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORBaseController.TLMDChangeLink FButtonFaceChangeLink;
        /// <summary>
        /// One entry per button state, indexed by the state's byte value. Each entry pairs a
        /// ListIndex with an ImageIndex. The constructor allocates 9 entries.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonFaceIndex[] FButtonFaceIndices;
        /// <summary>
        /// Pixel offset added to both X and Y of the glyph and text rectangle while the button is
        /// pressed or its drop-down is open.
        /// </summary>
        internal int FCaptionDown;
        /// <summary>
        /// Colour compared with face pixels in VerifyTransparency. A point whose pixel equals this
        /// colour does not count as a hit.
        /// </summary>
        internal TColor FTransCol;
        internal bool FForceTransparent;
        /// <summary>
        /// When false, Paint adds 4096 to the DrawExt options and selects and realizes the list
        /// palette before the final opaque copy.
        /// </summary>
        internal bool FQuickDraw;
        internal ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle FStyle;
        /// <summary>
        /// Area the face image was last drawn in, as returned by DrawExt. Paint empties it first,
        /// and VerifyTransparency uses it to turn control coordinates into image coordinates.
        /// </summary>
        internal Borland.Vcl.Types.TRect FFaceRect;
        
        /// <summary>
        /// Unregisters the link from the old list before replacing it, so the old list no longer
        /// calls back into this button. FreeNotification makes the new list report its removal to
        /// Notification. Passing null only detaches. The method finishes through
        /// GetButtonFaceIMLChange, which does nothing while loading or destroying.
        /// </summary>
        internal void SetButtonFaceImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
        {
            if(FButtonFaceImageList != null)
                FButtonFaceImageList.UnRegisterChanges(FButtonFaceChangeLink);
            FButtonFaceImageList = aValue;
            if  (FButtonFaceImageList != null)
            {
                FButtonFaceImageList.RegisterChanges(FButtonFaceChangeLink);
                FButtonFaceImageList.FreeNotification(this);
            }
            GetButtonFaceIMLChange(  null);
        }

        /// <summary>
        /// Only stores the value; Paint reads it when offsetting the caption rectangle.
        /// </summary>
        internal void SetCaptionDown(int aValue)
        {
            if(aValue != FCaptionDown)
                FCaptionDown = aValue;
        }

        /// <summary>
        /// Repaints only on a real change, so setting the same value again costs no redraw.
        /// </summary>
        internal void SetQuickDraw(bool  aValue)
        {
            if(aValue != FQuickDraw)
            {
                FQuickDraw = aValue;
                Invalidate();
            }
        }

        /// <summary>
        /// The new value is read by Paint in the opaque branch, where it decides whether 64 is
        /// added to the draw options.
        /// </summary>
        internal void SetForceTransparent(bool  aValue)
        {
            if(aValue != FForceTransparent)
            {
                FForceTransparent = aValue;
                Invalidate();
            }
        }

        /// <summary>
        /// The style selects the option bits in Paint's switch; sbAutosize also resizes the control
        /// to the image size.
        /// </summary>
        internal void SetStyle(ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle aValue)
        {
            if(aValue != FStyle)
            {
                FStyle = aValue;
                Invalidate();
            }
        }

        /// <summary>
        /// Copies both fields into the given state's slot. A repaint is requested only when that
        /// state is the one currently shown; other states show the change when the button reaches
        /// them.
        /// </summary>
        internal void SetButtonFaceIndex(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState Index,
        ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonFaceIndex  aValue)
        {
            FButtonFaceIndices[(byte)Index].ListIndex = aValue.ListIndex;
            FButtonFaceIndices[(byte)Index].ImageIndex = aValue.ImageIndex;
            if(FState == Index)
                Invalidate();
        }

        /// <summary>
        /// Builds a new index value from the stored pair through LMDMMReturnFaceIndex. The caller
        /// receives a value, not the array slot.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonFaceIndex GetButtonFaceIndex(
        ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState Index)
        {
            return ZALNETOR.Vcl.ZALNETORButtonBase.Unit.LMDMMReturnFaceIndex(
            FButtonFaceIndices[(byte)Index].ListIndex,
            FButtonFaceIndices[(byte)Index].ImageIndex);
        }

        /// <summary>
        /// True when no list is assigned or the list reports this state's pair as not a valid item.
        /// False means there is a face image to draw for that state.
        /// </summary>
        internal bool ButtonFaceIMLEmpty(ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState aValue)
        {
            int  a;
            if(ButtonFaceImageList != null && ButtonFaceImageList.IsValidItem(FButtonFaceIndices[(byte)aValue].ListIndex,
            FButtonFaceIndices[(byte)aValue].ImageIndex))
                a = 0;
            else
                a = 1;
            return a != 0;
        }

        internal bool HasButtonFaceIML()
        {
            return ButtonFaceImageList != null;
        }

        /// <summary>
        /// Reader for the legacy IDS_BUTTONFACEINDICES property. DefineProperties gives it no
        /// writer, so this form is only ever read.
        /// </summary>
        internal void OldReadIndexIdent(TReader Reader)
        {
            Reader.Read(ref FButtonFaceIndices[0].ListIndex,
            64);
        }

        /// <summary>
        /// Reads a 4-byte integer from the legacy IDS_BUTTONFACETRANSCOL property and stores it as
        /// the transparent colour.
        /// </summary>
        internal void OldReadTransColIdent(TReader Reader)
        {
            int  a = default;
            Reader.Read(ref a,
            4);
            FTransCol = (TColor)a;
        }

        /// <summary>
        /// Reads 16 four-byte values. Values 0 to 7 fill the ListIndex of entries 0 to 7, and
        /// values 8 to 15 fill the ImageIndex of entries 0 to 7 (for a = 8 the target is entry 0).
        /// Entry 8 is left as it was.
        /// </summary>
        internal void ReadIndexIdent_old(TStream S)
        {
            int  a = 0;
            do
            {
                if(a > 7)
                    S.ReadBuffer(
                    ref FButtonFaceIndices[(byte)(a-8)].ImageIndex,
                    4);
                else
                    S.ReadBuffer(
                    ref FButtonFaceIndices[(byte)a].ListIndex,
                    4);
                a++;
            }
            while(a != 16);
        }

        /// <summary>
        /// Current binary form. ImageIndex values are read from bsUp upward through bsDefaultEd,
        /// then ListIndex values from bsDefaultEd downward. The order must match WriteIndexIdent
        /// exactly, because the stream holds no names or counts.
        /// </summary>
        internal void ReadIndexIdent(TStream S)
        {
            ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState  a = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
            do
            {
                S.ReadBuffer(
                ref FButtonFaceIndices[(byte)a].ImageIndex,
                4);
                a = (ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState)((byte)a+1);
            }
            while(a <= ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDefaultEd);
            // Restarts at bsDefaultEd, so the ListIndex of the last state comes first in the
            // second half of the stream.
            a = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDefaultEd;
            do
            {
                S.ReadBuffer(
                ref FButtonFaceIndices[(byte)a].ListIndex,
                4);
                // Stepping below zero wraps the byte to 255. That ends the loop right after the
                // entry at index 0 has been read.
                a = (ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState)(byte)((byte)a-1);
            }
            while((byte)a != 255);
        }

        /// <summary>
        /// Writes in exactly the order ReadIndexIdent reads: ImageIndex ascending, then ListIndex
        /// descending, 4 bytes each.
        /// </summary>
        internal void WriteIndexIdent(TStream S)
        {
            ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState a = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
            do
            {
                S.WriteBuffer(FButtonFaceIndices[(byte)a].ImageIndex,
                4);
                a = (ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState)((byte)a+1);
            }
            while(a <= ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDefaultEd);
            a = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDefaultEd;
            do
            {
                S.WriteBuffer(
                FButtonFaceIndices[(byte)a].ListIndex,
                4);
                a = (ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState)(byte)((byte)a-1);
            }
            while((byte)a != 255);
        }

        /// <summary>
        /// Resolves a streamed global identifier to a list and attaches it through the setter. The
        /// change link and free notification are therefore set up just as for an assignment in
        /// code.
        /// </summary>
        internal void ButtonFaceReadIdent(TReader Reader)
        {
            SetButtonFaceImageList(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORReadGlobalIdent(Reader));
        }

        /// <summary>
        /// Writes the current face list as a global identifier. DefineProperties asks for this only
        /// when ButtonFaceCheckCont is true.
        /// </summary>
        internal void ButtonFaceWriteIdent(TWriter Writer)
        {
            ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORWriteGlobalIdent(Writer,
            FButtonFaceImageList);
        }

        internal void ReadTransColIdent(TStream S)
        {
            int  a = default;
            S.ReadBuffer(ref a,
            4);
            FTransCol = (TColor)a;
        }

        internal void WriteTransColIdent(TStream S)
        {
            S.WriteBuffer((int)FTransCol,
            4);
        }

        /// <summary>
        /// Decides whether the face list is written through the IDS_BUTTONFACE identifier;
        /// ButtonFaceHasControl decides the ordinary property path.
        /// </summary>
        internal bool ButtonFaceCheckCont()
        {
            return ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FButtonFaceImageList);
        }

        /// <summary>
        /// True only when a list is assigned and its owner is not ZALNETORContainer. Only then is
        /// ButtonFaceImageList stored as an ordinary property.
        /// </summary>
        internal bool ButtonFaceHasControl()
        {
            int  a;
            if(FButtonFaceImageList != null && !Object.Equals((object)TComponentHelper.get_Owner(FButtonFaceImageList), (object)ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer))
                a = 1;
            else
                a = 0;
            return a != 0;
        }

        protected internal void AssignControllerValues()
        {}

        /// <summary>
        /// Calls the base first, then registers the streamed properties. The first three are legacy
        /// forms with no writer and a false flag, so old data still loads but is never written
        /// back. IDS_BUTTONFACE is written only while ButtonFaceCheckCont holds. The two newer
        /// binary properties are always written.
        /// </summary>
        protected internal override  void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORButtonBase.Unit.IDS_BUTTONFACEINDICES),
            new TReaderProc(OldReadIndexIdent),
            null,
            false);
            Filer.DefineBinaryProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORButtonBase.Unit.IDS_BUTTONFACEINDICESNEW),
            new TStreamProc(ReadIndexIdent_old),
            null,
            false);
            Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORButtonBase.Unit.IDS_BUTTONFACETRANSCOL),
            new TReaderProc(OldReadTransColIdent),
            null,
            false);
            Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORButtonBase.Unit.IDS_BUTTONFACE),
            new TReaderProc(ButtonFaceReadIdent),
            new TWriterProc(ButtonFaceWriteIdent),
            ButtonFaceCheckCont());
            Filer.DefineBinaryProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORButtonBase.Unit.IDS_BUTTONFACEINDICESNEW2),
            new TStreamProc(ReadIndexIdent),
            new TStreamProc(WriteIndexIdent),
            true);
            Filer.DefineBinaryProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORButtonBase.Unit.IDS_BUTTONFACETRANSCOLNEW),
            new TStreamProc(ReadTransColIdent),
            new TStreamProc(WriteTransColIdent),
            true);
        }

        /// <summary>
        /// SetButtonFaceImageList calls this with a null sender. The state check means list
        /// assignments made during streaming or teardown trigger no change handling.
        /// </summary>
        protected internal virtual void GetButtonFaceIMLChange(object Sender)
        {
            if((TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csDestroying)) == 0)
            {
                AssignControllerValues();
                GetChange(Sender);
            }
        }

        /// <summary>
        /// The button counts as empty whenever no face list is assigned, whatever the indices say.
        /// Paint then only fills the control and, at design time, draws a dashed frame.
        /// </summary>
        protected internal override  bool GetEmpty()
        {
            return FButtonFaceImageList == null;
        }

        [return: Borland.Vcl.Windows.HPALETTE]
        protected internal override  uint GetPalette()
        {
            uint   a = 0;
            if(FButtonFaceImageList != null)
                a = FButtonFaceImageList.Palette(FButtonFaceIndices[(byte)FState].ListIndex);
            return a;
        }

        /// <summary>
        /// Negates the base HasIML; the face list plays no part in this result.
        /// </summary>
        protected internal override  bool IsCustom()
        {
            return !HasIML();
        }

        protected internal override   void Loaded()
        {
            base.Loaded();
        }

        /// <summary>
        /// When the face list is freed, the opRemove notice clears the reference through the
        /// setter. The setter also unregisters the change link and reports a change.
        /// </summary>
        protected internal override   void Notification(Component AComponent,
        TOperation Operation)
        {
            base.Notification(AComponent,
            Operation);
            if(Operation == TOperation.opRemove && Object.Equals((object)AComponent,
            (object)FButtonFaceImageList))
                SetButtonFaceImageList(null);
        }

        /// <summary>
        /// Draws nothing while loading. With a face list, everything is drawn into a bitmap the
        /// size of the control and copied to the canvas once at the end.
        /// </summary>
        protected internal override  void Paint()
        {
            if((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                // Emptied first so that a paint which draws no face leaves no stale hit area for
                // VerifyTransparency.
                Borland.Vcl.Windows.Unit.SetRectEmpty(out FFaceRect);
                if(GetEmpty())
                {
                    if(!Transparent)
                        FillControl();
                    if((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
                        DrawDashedFrame();
                }
                else
                {
                    TBitmap a;
                    ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState b;
                    bool  c;
                    ushort  d;
                    Borland.Vcl.Types.TRect  f;
                    // In autosize mode the control takes the size of the current state's list, and
                    // a reported dimension of 0 becomes 20. For example, a list reporting 48 by 0
                    // resizes the control to 48 by 20. When a resize was needed, this paint
                    // returns without drawing anything.
                    if(FStyle == ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbAutosize)
                    {
                        int  g = FButtonFaceImageList.Dimensions(FButtonFaceIndices[(byte)FState].ListIndex, 0);
                        int  h = FButtonFaceImageList.Dimensions(FButtonFaceIndices[(byte)FState].ListIndex, 1);
                        if(g == 0)
                            g = 20;
                        if(h == 0)
                            h = 20;
                        if(g != base.Width || h != base.Height)
                        {
                            SetBounds(base.Left,
                            base.Top,
                            g,
                            h);
                            return;
                        }
                    }
                    a = new TBitmap();
                    try
                    {
                        a.Width = base.Width;
                        a.Height = base.Height;
                        // c is true once the off-screen bitmap holds a full background: a solid
                        // fill in the control colour, or the parent's background copied in. It is
                        // then drawn as it is. When c is false, the bitmap is drawn onto the
                        // canvas through ZALNETORBmpDrawExt using its transparent colour.
                        c = false;
                        if(!Transparent)
                        {
                            TCanvas i = a.Canvas;
                            i.Brush.Color = Color;
                            i.Brush.Style = TBrushStyle.bsSolid;
                            i.FillRect(this.GetClientRect());
                            c = true;
                        }
                        else if(CheckOptimized())
                        {
                            (base.Parent as ZALNETOR.Vcl.ZALNETORCustomControl.TLMDCustomControl).BackDrawArea(a.Canvas,
                            base.ClientRect,
                            Borland.Vcl.Types.Unit.Point(base.Left,
                            base.Top),
                            0);
                            c = true;
                        }
                        // A return inside the try block still runs the finally block, so the
                        // bitmap is freed.
                        if(FButtonFaceImageList == null)
                        {
                            return;
                        }
                        b = FState;
                        // If the current state's entry is not valid, b falls back to another
                        // state's entry. States strictly between bsUp and bsDown, and bsDragOver
                        // itself, use the bsUp entry. States from bsDown up to just before
                        // bsDragOver, and those strictly between bsDragOver and bsDefaultEd, use
                        // the bsDown entry. Any other state returns without drawing.
                        if(!FButtonFaceImageList.IsValidItem(FButtonFaceIndices[(byte)FState].ListIndex, FButtonFaceIndices[(byte)FState].ImageIndex))
                        {
                            if(b > ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp && b < ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown
                            || b == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDragOver)
                                b = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsUp;
                            else if(b >= ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown && b < ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDragOver
                            || b > ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDragOver && b < ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDefaultEd)
                                b = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown;
                            else
                                return;
                        }
                        // d collects the DrawExt option bits: 4096 unless QuickDraw is set, plus
                        // one value per style. sbNone and sbAutosize add nothing. For example,
                        // sbStretch with QuickDraw off gives 4096 | 16 = 4112.
                        d = 0;
                        if(FQuickDraw == false)
                            d = 4096;
                        switch(FStyle)
                        {
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbCenter:
                                d |= 8;
                                break;
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbStretch:
                                d |= 16;
                                break;
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbTile:
                                d |= 32;
                                break;
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbKeepAspRatio:
                                d |= 1552;
                                break;
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbKeepHeight:
                                d |= 1040;
                                break;
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbKeepWidth:
                                d |= 528;
                                break;
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbNone:
                                break;
                            case ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle.sbAutosize:
                                break;
                        }
                        // The fallback entry is checked again. If it is also invalid, no face is
                        // drawn, but the glyph and text below are still drawn.
                        if(!ButtonFaceIMLEmpty(b))
                            if(Transparent)
                            {
                                // With no background laid down, the bitmap is first filled with
                                // the entry's transparent colour. Areas the face does not cover
                                // then hold that colour rather than the fresh bitmap's contents.
                                if(c == false)
                                {
                                    a.Canvas.Brush.Color = ButtonFaceImageList.TransparentColor(FButtonFaceIndices[(byte)b].ListIndex, FButtonFaceIndices[(byte)b].ImageIndex);
                                    a.Canvas.FillRect(base.ClientRect);
                                }
                                // In transparent mode 64 is always added to the options. The
                                // rectangle returned becomes the hit area.
                                FFaceRect = ButtonFaceImageList.DrawExt(a.Canvas,
                                Borland.Vcl.Types.Unit.Rect(0,
                                0,
                                base.Width,
                                base.Height),
                                (ushort)(64+d),
                                FButtonFaceIndices[(byte)b].ListIndex,
                                FButtonFaceIndices[(byte)b].ImageIndex);
                            }
                            else
                            {
                                // In opaque mode 64 is added only while ForceTransparent is set,
                                // which the constructor makes true.
                                if(FForceTransparent)
                                    d |= 64;
                                FFaceRect = ButtonFaceImageList.DrawExt(a.Canvas,
                                Borland.Vcl.Types.Unit.Rect(0,
                                0,
                                base.Width,
                                base.Height),
                                d,
                                FButtonFaceIndices[(byte)b].ListIndex,
                                FButtonFaceIndices[(byte)b].ImageIndex);
                            }
                        f = base.ClientRect;
                        // The offset test uses FState, not the fallback b. With CaptionDown 1, a
                        // client rectangle (0,0,80,24) becomes (1,1,81,25) while pressed.
                        if(FState >= ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDown && FState < ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDragOver
                        || FState == ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState.bsDropDownOpen)
                        {
                            Borland.Vcl.Types.Unit.OffsetRect(ref f,
                            FCaptionDown,
                            FCaptionDown);
                        }
                        DrawGlyphAndText(a.Canvas,
                        f);
                        // When a full background was laid down, the bitmap is copied opaque, with
                        // the list palette selected first unless QuickDraw is set. Otherwise
                        // ZALNETORBmpDrawExt copies it with options 4096+64, keyed on the bitmap's
                        // transparent colour.
                        if(c)
                        {
                            if(!QuickDraw)
                            {
                                Borland.Vcl.Windows.Unit.SelectPalette(base.Canvas.Handle,
                                ButtonFaceImageList.Palette(FButtonFaceIndices[(byte)b].ListIndex),
                                false);
                                Borland.Vcl.Windows.Unit.RealizePalette(base.Canvas.Handle);
                            }
                            base.Canvas.Draw(0,
                            0,
                            a);
                        }
                        else
                            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(base.Canvas,
                            base.ClientRect,
                            a.Canvas,
                            base.ClientRect,
                            4096+64,
                            a.TransparentColor,
                            ButtonFaceImageList.Palette(FButtonFaceIndices[(byte)b].ListIndex),
                            null);
                    }
                    finally
                    {
                        // Runs on normal completion, on each early return inside the try block,
                        // and when an exception is thrown.
                        a.Free();
                    }
                }
            }
        }

        /// <summary>
        /// True only when a face list is assigned, the current state's entry is valid, the point
        /// lies in FFaceRect, and the pixel there differs from FTransCol. For example, with
        /// FFaceRect starting at (10,5), the point (12,7) is looked up at image position (2,2).
        /// </summary>
        protected internal override  bool VerifyTransparency(int X,
        int Y)
        {
            bool   a = false;
            if(HasButtonFaceIML() && !ButtonFaceIMLEmpty(FState) && Borland.Vcl.Types.Unit.PtInRect(FFaceRect, Borland.Vcl.Types.Unit.Point(X, Y)) && FButtonFaceImageList.GetColorAtPoint(Borland.Vcl.Types.Unit.Point(X - FFaceRect.Left,
            Y - FFaceRect.Top),
            FButtonFaceIndices[(byte)FState].ListIndex,
            FButtonFaceIndices[(byte)FState].ImageIndex) != FTransCol)
                a = true;
            return a;
        }

        /// <summary>
        /// Runs before any streamed values are read, so these are the defaults that loading then
        /// overwrites.
        /// </summary>
        public   TLMDCustomMMButton(Component AOwner) : base(AOwner)
        {
            FButtonFaceIndices = new Vcl.ZALNETORButtonBase.TLMDButtonFaceIndex[9];
            // & binds tighter than |. csOpaque is added, csClickEvents is removed from that
            // result, and csReplicatable is then added.
            base.ControlStyle = (base.ControlStyle | Borland.Vcl.Controls.TControlStyle.csOpaque) & ~Borland.Vcl.Controls.TControlStyle.csClickEvents | Borland.Vcl.Controls.TControlStyle.csReplicatable;
            FForceTransparent = true;
            FButtonFaceImageList = null;
            FButtonFaceChangeLink = new Vcl.ZALNETORBaseController.TLMDChangeLink();
            // OnChange goes straight to GetChange, so list edits skip the loading and destroying
            // check in GetButtonFaceIMLChange.
            FButtonFaceChangeLink.set_OnChange(new TNotifyEvent(GetChange));
            // Matches the DefaultValue(1) on CaptionDown, so the default offset is not stored.
            FCaptionDown = 1;
            // LMDMMInitFace receives the new 9-entry array by reference and sets its starting
            // values.
            ZALNETOR.Vcl.ZALNETORButtonBase.Unit.LMDMMInitFace(ref FButtonFaceIndices);
            FTransCol = (TColor)0xFFFFFF;
        }

        /// <summary>
        /// The Disposed_ guard makes repeat calls do nothing. The link is unregistered before base
        /// teardown, so the list stops calling GetChange on this button.
        /// </summary>
        public override  void Destroy()
        {
            if (!Disposed_)
            {
                FQuickDraw = false;
                if(FButtonFaceImageList != null)
                    FButtonFaceImageList.UnRegisterChanges(FButtonFaceChangeLink);
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Copies the stored indices into the caller's array through LMDMMCopyFace; the internal
        /// array itself is not handed out.
        /// </summary>
        public void GetButtonFaceIndices(ref Vcl.ZALNETORButtonBase.TLMDButtonFaceIndex[] aValue)
        {
            ZALNETOR.Vcl.ZALNETORButtonBase.Unit.LMDMMCopyFace(ref aValue,
            FButtonFaceIndices);
        }

        /// <summary>
        /// Copies the given entries into the internal array. No repaint is requested while loading,
        /// since streamed values are still arriving.
        /// </summary>
        public void SetButtonFaceIndices([System.Runtime.InteropServices.In] Vcl.ZALNETORButtonBase.TLMDButtonFaceIndex[] aValue)
        {
            ZALNETOR.Vcl.ZALNETORButtonBase.Unit.LMDMMCopyFace(ref FButtonFaceIndices,
            aValue);
            if((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
                Invalidate();
        }

        /// <summary>
        /// Requires an assigned face list, because it is dereferenced without a check. It reads the
        /// transparent colour of entry 0 and subtracts 33554432 once when the value is at least
        /// that large; for example, 33554687 becomes 255.
        /// </summary>
        public void SetTransCol( )
        {
            FTransCol = FButtonFaceImageList.TransparentColor(FButtonFaceIndices[0].ListIndex, FButtonFaceIndices[0].ImageIndex);
            if((int)FTransCol >= 33554432)
                FTransCol -= 33554432;
        }

        /// <summary>
        /// Passes the index array by reference, so LMDMMSynchronize can rewrite its entries in
        /// place.
        /// </summary>
        public void Synchronize([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(false)] bool aValue) 
        {
            ZALNETOR.Vcl.ZALNETORButtonBase.Unit.LMDMMSynchronize(ref FButtonFaceIndices,
            aValue);
        }

        /// <summary>
        /// Indexer exposed under the name ButtonFaceIndex and hidden from the designer. Reads go
        /// through GetButtonFaceIndex and writes through SetButtonFaceIndex.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ButtonFaceIndex")]
        [Browsable(false)]
        public ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonFaceIndex this[ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonState Index] {
            get{
            return GetButtonFaceIndex(Index);
            }

            set{
            SetButtonFaceIndex(Index,
            value);
            }
        }

        /// <summary>
        /// This property and the similar re-declarations below only pass through to the base
        /// members. They change the designer visibility and default-value attributes, not the
        /// behaviour.
        /// </summary>
        [Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORButtonLayout.TLMDButtonLayout ButtonLayout
        {
            get{
            return base.ButtonLayout;
            }

            set{
            base.ButtonLayout = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(-16777207)]
        public new TColor EnterColor
        {
            get{
            return base.EnterColor;
            }

            set{
            base.EnterColor = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((Int16)0)]
        public new bool EnterColorChange
        {
            get{
            return base.EnterColorChange;
            }

            set{
            base.EnterColorChange = value;
            }
        }

        public new Borland.Vcl.Graphics.TBitmap Glyph
        {
            get{
            return base.Glyph;
            }

            set{
            base.Glyph = value;
            }
        }
        
        public new bool stored_Glyph(){
            return base.stored_Glyph();
        }

        public new Borland.Vcl.Graphics.TFont Font
        {
            get{
            return base.Font;
            }

            set{
            base.Font = value;
            }
        }
        
        public new bool stored_Font(){
            return base.stored_Font();
        }

        [Browsable(true)]
        public new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FontFX
        {
            get{
            return base.FontFX;
            }

            set{
            base.FontFX = value;
            }
        }

        public new ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageList
        {
            get{
            return base.ImageList;
            }

            set{
            base.ImageList = value;
            }
        }
        
        public new bool stored_ImageList(){
            return base.stored_ImageList();
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new int ImageIndex
        {
            get{
            return base.ImageIndex;
            }

            set{
            base.ImageIndex = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new int ListIndex
        {
            get{
            return base.ListIndex;
            }

            set{
            base.ListIndex = value;
            }
        }

        [DefaultValue((Int16)1)]
        [Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORGlyph.TLMDNumGlyphs NumGlyphs
        {
            get{
            return base.NumGlyphs;
            }

            set{
            base.NumGlyphs = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((Int16)0)]
        public new bool RepeatedClick
        {
            get{
            return base.RepeatedClick;
            }

            set{
            base.RepeatedClick = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((Int16)100)]
        public new UInt16 RepeatingInterval
        {
            get{
            return base.RepeatingInterval;
            }

            set{
            base.RepeatingInterval = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((Int16)500)]
        public new UInt16 RepeatingDelay
        {
            get{
            return base.RepeatingDelay;
            }

            set{
            base.RepeatingDelay = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((Int16)(-1))]
        public new bool UseCaption
        {
            get{
            return base.UseCaption;
            }

            set{
            base.UseCaption = value;
            }
        }

        /// <summary>
        /// Synchronized makes each call take a lock on this instance, as do the event accessors
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.Classes.TNotifyEvent get_OnDropDown(){
            return base.get_OnDropDown();
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDropDown( Borland.Vcl.Classes.TNotifyEvent Value ){
            base.set_OnDropDown(Value);
        }

        public new event Borland.Vcl.Classes.TNotifyEvent OnDropDown
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add{
            base.OnDropDown += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove{
            base.OnDropDown -= value;
            }
        }

        [DefaultValue((Int16)0)]
        [Browsable(true)]
        public new bool AllowAllUp
        {
            get{
            return base.AllowAllUp;
            }

            set{
            base.AllowAllUp = value;
            }
        }

        [Browsable(true)]
        public new bool AllowMouseOver
        {
            get{
            return base.AllowMouseOver;
            }

            set{
            base.AllowMouseOver = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool AllowTransparency
        {
            get{
            return base.AllowTransparency;
            }

            set{
            base.AllowTransparency = value;
            }
        }

        /// <summary>
        /// The setter only stores the reference; no repaint follows.
        /// </summary>
        [Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORButtonBase.TLMDButtonFace ButtonFace
        {
            get{
            return FButtonFace;
            }

            set{
            FButtonFace = value;
            }
        }

        /// <summary>
        /// Goes through SetStyle, so assigning the current style causes no repaint.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((Int16)0)]
        public ZALNETOR.Vcl.ZALNETORGraph.TLMDBitmapStyle ButtonFaceStyle
        {
            get{
            return FStyle;
            }

            set{
            SetStyle(value);
            }
        }

        /// <summary>
        /// Setting this runs the full attach and detach sequence in SetButtonFaceImageList.
        /// </summary>
        public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ButtonFaceImageList
        {
            get{
            return FButtonFaceImageList;
            }

            set{
            SetButtonFaceImageList(value);
            }
        }
        
        /// <summary>
        /// Storage test for the designer path; it is true only for a list not owned by
        /// ZALNETORContainer.
        /// </summary>
        public bool stored_ButtonFaceImageList(){
            return ButtonFaceHasControl();
        }

        /// <summary>
        /// The setter does not repaint; the new offset shows at the next paint of a pressed or
        /// dropped-down state.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(1)]
        public int CaptionDown
        {
            get{
            return FCaptionDown;
            }

            set{
            SetCaptionDown(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool ForceTransparent
        {
            get{
            return FForceTransparent;
            }

            set{
            SetForceTransparent(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new int GroupIndex
        {
            get{
            return base.GroupIndex;
            }

            set{
            base.GroupIndex = value;
            }
        }

        /// <summary>
        /// Off by default, which selects the slower path in Paint that handles palettes.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool QuickDraw
        {
            get{
            return FQuickDraw;
            }

            set{
            SetQuickDraw(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool Pressed
        {
            get{
            return base.Pressed;
            }

            set{
            base.Pressed = value;
            }
        }

        public new Borland.Vcl.Menus.TPopupMenu DropDownMenu
        {
            get{
            return base.DropDownMenu;
            }

            set{
            base.DropDownMenu = value;
            }
        }
        
        public new bool stored_DropDownMenu(){
            return base.stored_DropDownMenu();
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new int DropDownIndent
        {
            get{
            return base.DropDownIndent;
            }

            set{
            base.DropDownIndent = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool DropDownRight
        {
            get{
            return base.DropDownRight;
            }

            set{
            base.DropDownRight = value;
            }
        }

        /// <summary>
        /// Chooses in Paint between filling with the control colour and drawing over the parent's
        /// background or the face's transparent colour.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new bool Transparent
        {
            get{
            return base.Transparent;
            }

            set{
            base.Transparent = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool MultiLine
        {
            get{
            return base.MultiLine;
            }

            set{
            base.MultiLine = value;
            }
        }
    }
}
