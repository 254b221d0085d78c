/*
 * Shows a list box whose items are drawn as a caption next to a glyph taken from an attached image
 * list. Each item's text can hold a caption followed by the delimiter and an image number.
 * GetImageIndex, exposed through the indexer, turns an item position into an image index: either
 * the position itself (lboImageListOrder) or the number after the delimiter, with DefaultItem as
 * the fallback. Changes to the image list, the layout or the glyph-slicing settings all go through
 * GetIMLChange, which recreates the window and, in images-only mode, refills Items with one empty
 * entry per image. The second class registers reader-only handlers, so streams that contain
 * DefaultItem, Delimiter and Options are read and their values discarded.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORBaseController;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORCustomListBox;
using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORImageList;
using ZALNETOR.Vcl.ZALNETORImageListConnector;
using static Borland.Vcl.SysUtils.Unit;
using static Borland.Vcl.Windows.Unit;
using static ZALNETOR.Vcl.ZALNETORCont.Unit;
using static ZALNETOR.Vcl.ZALNETORStrings.Unit;
using static ZALNETOR.Vcl.ZALNETORUtils.Unit;

namespace ZALNETOR.Vcl.ZALNETORCustomImageListBox {
    public class TLMDCustomImageListBox : TLMDCustomListBox {
        /// <summary>
        /// Selects the sub-list of a multi-item image list that supplies the glyphs; it is ignored
        /// when ZALNETORIsSingleItemImageList is true.
        /// </summary>
        protected internal int FListIndex;
        /// <summary>
        /// Registered with the current image list so that its changes call GetIMLChange.
        /// </summary>
        protected internal TLMDChangeLink FChangeLink;
        /// <summary>
        /// Image number used for items whose text has no number after the delimiter; -1 disables
        /// the fallback.
        /// </summary>
        protected internal int FDefaultItem;
        protected internal TLMDImageBoxOptions FOptions;
        protected internal char FDelimiter;
        protected internal bool FImagesOnly;
        /// <summary>
        /// FGlyphNumber splits each glyph bitmap into that many equal-width columns and is kept at
        /// 1 or more; FGlyphColumn picks the column to draw and is kept below FGlyphNumber.
        /// </summary>
        protected internal byte FGlyphNumber;
        protected internal byte FGlyphColumn;
        protected internal TLMDCustomImageList FImageList;
        protected internal TLMDGlyphTextLayout FLayout;
        /// <summary>
        /// Turning images-only off clears the generated empty items rather than leaving blank rows
        /// behind.
        /// </summary>
        protected internal void SetImagesOnly(bool aValue) {
            if (FImagesOnly != aValue) {
                FImagesOnly = aValue;
                if (FImagesOnly) UpdateEmptyList();
                else
                    Items.Clear();
            }
        }

        /// <summary>
        /// Does nothing while the component is loading; Loaded calls it again afterwards. Example:
        /// a single-item list with 5 images yields 5 empty items, while a multi-item list yields as
        /// many as sub-list FListIndex holds.
        /// </summary>
        protected internal void UpdateEmptyList() {
            int A, B, I;
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && FImagesOnly) {
                Items.Clear();
                if (!(IMLEmpty())) {
                    if (ZALNETORIsSingleItemImageList(FImageList)) {
                        A = FImageList.Count - 1;
                        for (I = 0; I <= A; I++) Items.Add("");
                    } else {
                        B = FImageList.ItemCount(FListIndex) - 1;
                        for (I = 0; I <= B; I++) Items.Add("");
                    }
                }
            }
        }
        /// <summary>
        /// Items generated from the image list are rebuilt at load time, so they are not streamed.
        /// </summary>
        protected internal bool StoreItems() => !FImagesOnly;
        /*Property Set and Get*/
        protected internal void SetDefaultItem(int aValue) {
            if (FDefaultItem != aValue) {
                FDefaultItem = aValue;
                Invalidate();
            }
        }

        protected internal void SetDelimiter(char aValue) {
            if (aValue != FDelimiter) {
                FDelimiter = aValue;
                Invalidate();
            }
        }

        /// <summary>
        /// The old list is unregistered first so it stops calling GetIMLChange. FreeNotification
        /// lets Notification clear the reference when the new list is destroyed, and
        /// GetIMLChange(null) takes its unconditional branch.
        /// </summary>
        protected internal void SetImageList(TLMDCustomImageList aValue) {
            if (FImageList != null) FImageList.UnRegisterChanges(FChangeLink);
            FImageList = aValue;
            if (FImageList != null) {
                FImageList.RegisterChanges(FChangeLink);
                FImageList.FreeNotification(this);
            }
            GetIMLChange(null);
        }

        /// <summary>
        /// Rebuilds the text as the ZALNETORGetFirstString part, then the delimiter, then the
        /// number; an index outside Items is ignored without error.
        /// </summary>
        protected internal void SetImageIndex(int Index, int aValue) {
            if (Index < Items.Count && Index > -1) {
                Items[Index] = ZALNETORGetFirstString(Items[Index], FDelimiter) + FDelimiter + IntToStr(aValue);
                if (HandleAllocated()) Repaint();
            }
        }

        protected internal void SetIndex(int aValue) {
            // Negative sub-list indexes are rejected, so FListIndex stays 0 or above.
            if (aValue != FListIndex && aValue >= 0) {
                FListIndex = aValue;
                if (FImageList != null) GetIMLChange(null);
            }
        }

        protected internal void SetLayout(TLMDGlyphTextLayout aValue) => FLayout.Assign(aValue);

        protected internal void SetOptions(TLMDImageBoxOptions aValue) {
            if (aValue != FOptions) {
                FOptions = aValue;
                // lboCalcHeight maps directly onto ItemAutoHeight; the window is then recreated so
                // that the owner-draw measuring takes effect, except while loading.
                if ((FOptions & TLMDImageBoxOptions.lboCalcHeight) != 0) ItemAutoHeight = true;
                else
                    ItemAutoHeight = false;
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) RecreateWnd();
            }
        }
        /*Property get*/
        protected internal int GetImageIndex(int aValue) {
            // Starts at -1, which DrawItem treats as "no glyph".
            int Result = -1;
            string Str;
            if (!(IMLEmpty()))
                if ((FOptions & TLMDImageBoxOptions.lboImageListOrder) != 0) {
                    if (aValue < Items.Count)
                        if (ZALNETORIsSingleItemImageList(FImageList)) {
                            if (aValue < FImageList.Count) Result = aValue;
                        } else
                            if (aValue < FImageList.ItemCount(FListIndex)) Result = aValue;
                } else
                    try {
                        // If the second part equals the whole text, the delimiter was not found,
                        // so DefaultItem applies. A non-numeric part or an index outside Items
                        // raises inside the try, and the result stays -1.
                        Str = ZALNETORGetSecondString(Items[aValue], FDelimiter);
                        if (Str != Items[aValue]) Result = StrToInt(Str);
                        else if (FDefaultItem != -1) Result = FDefaultItem;
                    } catch (Exception) {
                    }
            return Result;
        }
        /// <summary>
        /// ReadIdent and WriteIdent stream the image list reference through the custom property
        /// that DefineProperties registers.
        /// </summary>
        protected internal void ReadIdent(TReader Reader) => SetImageList(ZALNETORReadGlobalIdent(Reader));

        protected internal void WriteIdent(TWriter Writer) => ZALNETORWriteGlobalIdent(Writer, FImageList);

        protected internal bool CheckCont() => ZALNETORIsGlobalIdent(FImageList);

        /// <summary>
        /// The ImageList property is stored normally only for a list not owned by
        /// ZALNETORContainer; a list owned by it is handled by the custom property, whose write
        /// flag comes from CheckCont.
        /// </summary>
        protected internal bool HasControl() => (FImageList != null && !object.Equals(TComponentHelper.get_Owner(FImageList), ZALNETORContainer));

        protected internal void SetGlyphNumber(in byte Value) {
            // Zero is rejected because DrawItem's GetSourceRect divides by this count. Example:
            // with 4 columns and column 3 selected, setting 2 columns moves the column to 1.
            if (Value != FGlyphNumber && Value > 0) {
                FGlyphNumber = Value;
                if (FGlyphColumn >= FGlyphNumber) FGlyphColumn = (byte)(FGlyphNumber - 1);
                if (FImageList != null) GetIMLChange(null);
            }
        }

        protected internal void SetGlyphColumn(in byte Value) {
            // A column at or beyond FGlyphNumber is refused, which keeps the slice inside the
            // glyph.
            if (Value != FGlyphColumn && Value < FGlyphNumber) {
                FGlyphColumn = Value;
                if (FImageList != null) GetIMLChange(null);
            }
        }
        protected internal override string GetStringValue(int aValue) {
            string Result = "";
            // Returns only the caption part, so the image number never appears as text; an index
            // past the end gives "".
            if (aValue < Items.Count) Result = ZALNETORGetFirstString(Items[aValue], FDelimiter);
            return Result;
        }

        protected internal override int GetHorzExtent(int index) {
            int Result;
            TRect TempRect;
            TempRect = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
            ZALNETORDrawTextCalcExt(Canvas, Items[index], Font3D, ref TempRect, Font, false, false, 0, DT_EXPANDTABS);
            // Text width plus 2 pixels plus the layout's X offset. The glyph width and spacing are
            // added only when the text arrangement lies outside the glTop..glBottom range.
            Result = TempRect.Right - TempRect.Left + 2 + Layout.OffsetX;
            if (!(IMLEmpty()))
                if (FLayout.AlignText2Glyph < TLMDTextArrange.glTop || FLayout.AlignText2Glyph > TLMDTextArrange.glBottom) Result += GetImageWidth(index) + Layout.Spacing;
            return Result;
        }

        protected internal virtual int GetImageHeight(int aValue) {
            int Result;
            int IMLIndex;
            Result = 0;
            if (!(IMLEmpty())) {
                // The item is first resolved to an image index through the indexer, which is
                // GetImageIndex.
                IMLIndex = this[aValue];
                if (ZALNETORIsSingleItemImageList(FImageList)) {
                    IMLIndex = this[aValue];
                    // A single-item list is addressed by image index with sub-index 0; a
                    // multi-item list is checked against sub-list FListIndex. The result is 0 when
                    // no valid image exists.
                    if (FImageList.IsValidItem(IMLIndex, 0)) Result = FImageList.Dimensions(IMLIndex, 1);
                } else
                    if (FImageList.IsValidItem(FListIndex, IMLIndex)) Result = FImageList.Dimensions(FListIndex, 1);
            }
            return Result;
        }

        protected internal virtual int GetImageWidth(int aValue) {
            int Result;
            int imgIdx;
            Result = 0;
            if (!(IMLEmpty())) {
                if (ZALNETORIsSingleItemImageList(FImageList)) {
                    imgIdx = this[aValue];
                    if (FImageList.IsValidItem(imgIdx, 0)) Result = FImageList.Dimensions(imgIdx, 1);
                } else
                    if (FImageList.IsValidItem(FListIndex, aValue)) Result = FImageList.Dimensions(FListIndex, 1);
                // Only one column of a sliced glyph is drawn, so the width is divided with integer
                // division. Example: 64 pixels with GlyphNumber 4 gives 16.
                if ((int)FGlyphNumber > 1) Result /= FGlyphNumber;
            }
            return Result;
        }

        protected internal override bool CanEdit() {
            bool Result;
            // In-place editing is refused for generated items and in virtual mode.
            Result = !(ImagesOnly || VirtualMode);
            return Result;
        }

        protected internal override TRect GetEditRect(int index) {
            TRect Result;
            Result = ItemRect(index);
            return Result;
        }

        protected internal override void DefineProperties(TFiler Filer) {
            base.DefineProperties(Filer);
            // Adds the custom image-list reference property; whether it is written depends on
            // CheckCont at that moment.
            Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL), ReadIdent, WriteIdent, CheckCont());
        }

        protected internal override void DrawItem(int Index, TRect aRect, TOwnerDrawState State) {
            int Fmt;
            int imgIdx;
            string CurCaption;
            TBitmap MissingImage;
            TRect SourceRect;
            TLMDDrawTextStyles Styles;

            // Cuts column FGlyphColumn out of the glyph rectangle. Example: a width of 90,
            // GlyphNumber 3 and column 1 give A=30 and the span Left+30..Left+60. If the slice
            // falls outside the rectangle, the whole rectangle is used.
            TRect GetSourceRect(TRect Value) {
                int A;
                TRect Result;
                A = (Value.Right - Value.Left) / FGlyphNumber;
                Result = Borland.Vcl.Types.Unit.Rect(Value.Left + FGlyphColumn * A, Value.Top, Value.Left + (FGlyphColumn + 1) * A, Value.Bottom);
                if (Result.Left < Value.Left || Result.Right > Value.Right) Result = Value;
                return Result;
            }

            // Insets the drawing area by Margin on both sides and one pixel at the bottom.
            aRect.Right = aRect.Right - Margin;
            aRect.Left = aRect.Left + Margin;
            aRect.Bottom = aRect.Bottom - 1;
            // Sets bit 1 of the style set when enabled and bit 0 when disabled; the no-image
            // branch below rebuilds this value without the clip flags.
            Styles = (TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0));
            if ((MultiLine)) Styles |= TLMDDrawTextStyles.dtRectClip;
            Fmt = DT_NOPREFIX;
            Fmt |= DrawTextBiDiModeFlags(Fmt);
            // Both ellipsis modes also turn on rectangle clipping so the shortened text stays
            // inside the item.
            switch (LargeTextOptions) {
                case TLMDListBoxLargeTextOptions.lbltEndEllipsis:
                    {
                        Styles |= TLMDDrawTextStyles.dtRectClip;
                        Fmt |= DT_END_ELLIPSIS;
                        break;
                    }
                case TLMDListBoxLargeTextOptions.lbltPathEllipsis:
                    {
                        Styles |= TLMDDrawTextStyles.dtRectClip;
                        Fmt |= DT_PATH_ELLIPSIS;
                        break;
                    }
            }
            // With lboCheckImageNr set, the number after the delimiter is removed from the
            // caption; otherwise the raw text, number included, is drawn.
            if ((FOptions & TLMDImageBoxOptions.lboCheckImageNr) != 0) CurCaption = ZALNETORGetFirstString(GetStringValue(Index), FDelimiter);
            else
                CurCaption = Items[Index];
            imgIdx = this[Index];
            SourceRect = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
            // Three cases: a bitmap list is addressed by image; a TLMDImageList is addressed by
            // sub-list and image; any other list is copied into a temporary bitmap first.
            if (imgIdx > -1) {
                if ((FImageList is TLMDBitmapList)) {
                    SourceRect = FImageList.ItemRect(imgIdx, 0);
                    if (FGlyphNumber > 1) SourceRect = GetSourceRect(SourceRect);
                    ZALNETORDrawTextAndGlyphExt(Canvas, CurCaption, Font3D, aRect, FImageList.BmpCanvas(imgIdx), ref SourceRect, null, FImageList.TransparentColor(imgIdx, 0), FLayout, MultiLine, false, (FOptions & TLMDImageBoxOptions.lboTransparentImages) != 0, Styles, Fmt);
                } else if ((FImageList is TLMDImageList)) {
                    SourceRect = FImageList.ItemRect(FListIndex, imgIdx);
                    if (FGlyphNumber > 1) SourceRect = GetSourceRect(SourceRect);
                    ZALNETORDrawTextAndGlyphExt(Canvas, CurCaption, Font3D, aRect, FImageList.BmpCanvas(FListIndex), ref SourceRect, null, FImageList.TransparentColor(FListIndex, imgIdx), FLayout, MultiLine, false, (FOptions & TLMDImageBoxOptions.lboTransparentImages) != 0, Styles, Fmt);
                } else {
                    MissingImage = new TBitmap();
                    try {
                        // A connector needs FListIndex as its outer index; other lists use the
                        // image index with sub-index 0.
                        if ((FImageList is TLMDImageListConnector)) FImageList.GetBitmapItem(FListIndex, imgIdx, MissingImage);
                        else
                            FImageList.GetBitmapItem(imgIdx, 0, MissingImage);
                        // Slicing needs the source-rectangle overload; without it the whole
                        // temporary bitmap is drawn.
                        if (FGlyphNumber > 1) {
                            SourceRect = Borland.Vcl.Types.Unit.Rect(0, 0, MissingImage.Width, MissingImage.Height);
                            SourceRect = GetSourceRect(SourceRect);
                            ZALNETORDrawTextAndGlyphExt(Canvas, CurCaption, Font3D, aRect, MissingImage.Canvas, ref SourceRect, null, FImageList.TransparentColor(FListIndex, 0), FLayout, MultiLine, false, (FOptions & TLMDImageBoxOptions.lboTransparentImages) != 0, Styles, Fmt);
                        } else
                            ZALNETORDrawTextAndGlyph(Canvas, CurCaption, Font3D, aRect, MissingImage, null, FLayout, MultiLine, false, (FOptions & TLMDImageBoxOptions.lboTransparentImages) != 0, Styles, Fmt);
                    }
                    finally
                    {
                        // The temporary bitmap is freed in finally, so it does not survive a
                        // failed draw.
                        MissingImage.Free();
                    }
                }
            } else
                ZALNETORDrawTextAndGlyphExt(Canvas, CurCaption, Font3D, aRect, null, ref SourceRect, null, 0, FLayout, MultiLine, false, false, (TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0)), Fmt);
        }

        /// <summary>
        /// Font3D and layout changes only affect sizes: the horizontal extent is recomputed in
        /// scroll-bar mode, and the window is recreated only if it exists. Any other sender, such
        /// as the image list's change link or setters passing null, always recreates the window and
        /// regenerates images-only items.
        /// </summary>
        protected internal virtual void GetIMLChange(object Sender) {
            if (object.Equals(Sender, Font3D) || object.Equals(Sender, FLayout)) {
                if (LargeTextOptions == TLMDListBoxLargeTextOptions.lbltHorzScrollBar) InitHorzExtent();
                if (HandleAllocated()) RecreateWnd();
            } else {
                RecreateWnd();
                if (FImagesOnly) UpdateEmptyList();
            }
        }

        /// <summary>
        /// True when there is no list or the list has zero entries; nearly every image lookup is
        /// guarded by it.
        /// </summary>
        protected internal bool IMLEmpty() => !(FImageList != null && FImageList.Count != 0);

        protected internal override void Loaded() {
            base.Loaded();
            // Runs the fill that UpdateEmptyList skipped while loading.
            if (FImagesOnly) UpdateEmptyList();
        }

        protected internal override void MeasureItem(int Index, ref int Height) {
            int ImageHeight;
            int TotalHeight;
            string CurCaption;
            TRect Rect;
            // Index -1 is passed to the base class unchanged.
            if (Index == -1) base.MeasureItem(Index, ref Height);
            else {
                ImageHeight = -1;
                TotalHeight = 0;
                if (GetImageHeight(Index) > 0) {
                    ImageHeight = GetImageHeight(Index);
                    // Height when text sits above or below the glyph: image plus spacing plus 2
                    // plus the Y offset. Example: image 16, spacing 2 and OffsetY 0 give 20.
                    TotalHeight = ImageHeight + FLayout.Spacing + 2 + FLayout.OffsetY;
                }
                if ((FOptions & TLMDImageBoxOptions.lboCheckImageNr) != 0) CurCaption = ZALNETORGetFirstString(Items[Index], FDelimiter);
                else
                    CurCaption = Items[Index];
                if (CurCaption != "") {
                    if ((MultiLine)) {
                        // Multi-line text wraps to the client width minus the glyph width and 4
                        // pixels, so the measured height follows the wrapped lines.
                        Rect = Borland.Vcl.Types.Unit.Rect(0, 0, ClientWidth - GetImageWidth(Index) - 4, 0);
                        ZALNETORDrawTextCalc(CurCaption, Font3D, ref Rect, Font, MultiLine, false, 0, DT_TOP | DT_EXPANDTABS | DT_WORDBREAK);
                    } else {
                        Rect = Borland.Vcl.Types.Unit.Rect(0, 0, 0, 0);
                        ZALNETORDrawTextCalc(CurCaption, Font3D, ref Rect, Font, MultiLine, false, 0, DT_EXPANDTABS);
                    }
                    // Stacked layouts add the text height, so 20 plus 13 gives 33; side-by-side
                    // layouts take the taller of text and image.
                    if (FLayout.AlignText2Glyph >= TLMDTextArrange.glTop && FLayout.AlignText2Glyph <= TLMDTextArrange.glBottom) ImageHeight = TotalHeight + Rect.Bottom;
                    else if ((Rect.Bottom > ImageHeight)) ImageHeight = Rect.Bottom;
                }
                // A computed height that is not larger than the incoming value is replaced by
                // ItemHeight, not by the incoming value.
                if (ImageHeight > Height) Height = ImageHeight;
                else
                    Height = ItemHeight;
            }
        }

        protected internal override void Notification(Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            // Clears the reference through SetImageList, which also unregisters the change link
            // and refreshes the control.
            if (Operation == TOperation.opRemove && object.Equals(AComponent, FImageList)) SetImageList(null);
        }

        public TLMDCustomImageListBox(Component AOwner) : base(AOwner) {
            FListIndex = 0;
            FImageList = null;
            // Both the change link and the layout feed GetIMLChange; the layout passes itself as
            // sender, so it takes the size-only branch.
            FChangeLink = new TLMDChangeLink();
            FChangeLink.set_OnChange(new TNotifyEvent(GetIMLChange));
            // These defaults match the DefaultValue attributes on DefaultItem, Delimiter and
            // Options below.
            FDefaultItem = -1;
            FDelimiter = '|';
            FOptions = TLMDImageBoxOptions.lboImageListOrder | TLMDImageBoxOptions.lboCheckImageNr;
            FGlyphColumn = 0;
            FGlyphNumber = 1;
            FLayout = new TLMDGlyphTextLayout();
            FLayout.OnChange = new TNotifyEvent(GetIMLChange);
        }

        /// <summary>
        /// The Disposed_ guard stops a second call from freeing twice. Handlers are detached before
        /// freeing so that no callback reaches freed objects.
        /// </summary>
        public override void Destroy() {
            if (!(Disposed_)) {
                FChangeLink.set_OnChange(null);
                FLayout.OnChange = null;
                FLayout.Free();
                FChangeLink.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public TCanvas Canvas => base.Canvas;
        [Browsable(false)]
        public string Text { get => base.Text; set => base.Text = value; }
        /// <summary>
        /// Reading resolves an item to its image index through GetImageIndex; writing rewrites the
        /// item text through SetImageIndex.
        /// </summary>
        [IndexerName("ImageIndexValue")]
        [Browsable(false)]
        public int this[int Index] { get => GetImageIndex(Index); set => SetImageIndex(Index, value); }
        public TStrings Items { get => base.Items; set => base.Items = value; }
        public bool stored_Items() => StoreItems();
        [Browsable(false)]
        public TLMDGlyphTextLayout Layout { get => FLayout; set => SetLayout(value); }
        public TLMDCustomImageList ImageList { get => FImageList; set => SetImageList(value); }
        public bool stored_ImageList() => HasControl();
        [Browsable(false)]
        public int ListIndex { get => FListIndex; set => SetIndex(value); }
        [Browsable(false)]
        public bool ImagesOnly { get => FImagesOnly; set => SetImagesOnly(value); }
        [Browsable(false)]
        public byte GlyphNumber { get => FGlyphNumber; set => SetGlyphNumber(value); }
        [Browsable(false)]
        public byte GlyphColumn { get => FGlyphColumn; set => SetGlyphColumn(value); }
        public bool Ctl3D { get => base.Ctl3D; set => base.Ctl3D = value; }
        public bool stored_Ctl3D() => base.stored_Ctl3D();
        [DefaultValue('|')]
        [Browsable(true)]
        public char Delimiter { get => FDelimiter; set => SetDelimiter(value); }
        [Browsable(true)]
        [DefaultValue((short)3)]
        public TLMDImageBoxOptions Options { get => FOptions; set => SetOptions(value); }
        [DefaultValue(-1)]
        [Browsable(true)]
        public int DefaultItem { get => FDefaultItem; set => SetDefaultItem(value); }
    }
    /// <summary>TLMDCustomDerivedImageListBox</summary>
    public class TLMDCustomDerivedImageListBox : TLMDCustomListBox {
        /// <summary>
        /// Each reader consumes one value of the expected type and discards it, keeping the stream
        /// position correct.
        /// </summary>
        protected internal void ReadChar(TReader Reader) => Reader.ReadChar();

        protected internal void ReadIdent(TReader Reader) => Reader.ReadIdent();

        protected internal void ReadInteger(TReader Reader) => Reader.ReadInteger();

        protected internal override void DefineProperties(TFiler Filer) {
            base.DefineProperties(Filer);
            // Null writers with a false flag make these properties readable from a stream but
            // never written.
            Filer.DefineProperty("DefaultItem", ReadInteger, (TWriterProc)null, false);
            Filer.DefineProperty("Delimiter", ReadChar, (TWriterProc)null, false);
            Filer.DefineProperty("Options", ReadIdent, (TWriterProc)null, false);
        }
        public TLMDCustomDerivedImageListBox(Component AOwner) : base(AOwner) {
        }
    }
}
