/*
 * Holds a gradient's settings and keeps a derived colour list, and optionally a Windows palette,
 * in step with them. Setters store a new value and call Change (SetColors only in multi-colour
 * mode), and Change rebuilds the list through InitPalette before passing the notification on. In
 * two-colour mode the list runs from Color to EndColor; otherwise it is built segment by segment
 * from the Colors list. PaintGradient and SetRealPalette consume the derived list and palette, and
 * the Colors list is streamed as integers under the name ColorList.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORUtils;


namespace ZALNETOR.Vcl.ZALNETORGradient
{
    public partial class TLMDGradient : TLMDObject, System.IDisposable
    {
      internal Borland.Vcl.Graphics.TColor FColor;
      internal Borland.Vcl.Graphics.TColor FEndColor;
      internal TLMDColorCount FColorCount;
      /// <summary>
      /// Derived colour list that InitPalette rebuilds and PaintGradient draws from; it is owned
      /// here and cleared by DestroyPalette.
      /// </summary>
      internal Borland.Vcl.Classes.TList FColorList;
      /// <summary>
      /// User-supplied colours used only in multi-colour mode, stored as integers; streamed under
      /// the name ColorList, not through the ColorList property.
      /// </summary>
      internal Borland.Vcl.Classes.TList FColors;
      /// <summary>
      /// Palette handle, non-zero only while PaletteRealize was on at the last InitPalette.
      /// </summary>
      internal uint FPalette;
      internal bool FPaletteRealize;
      internal TLMDGradientStyle FStyle;
      internal bool FTwoColors;

        internal void SetColor(TColor aValue)
        {
            if (aValue != FColor)
            {
                FColor = aValue;
                InitPalette();
                Change();
            }
        }

        internal void SetStyle(TLMDGradientStyle aValue)
        {
            if (aValue != FStyle)
            {
                FStyle = aValue;
                Change();
            }
        }

        internal void SetEndColor(Borland.Vcl.Graphics.TColor aValue)
        {
            if (aValue != FEndColor)
            {
                FEndColor = aValue;
                Change();
            }
        }

        internal void SetColorCount(TLMDColorCount aValue)
        {
            if (aValue != FColorCount)
            {
                FColorCount = aValue;
                Change();
            }
        }

        internal void SetPaletteRealize(bool aValue)
        {
            if (aValue != FPaletteRealize)
            {
                FPaletteRealize = aValue;
                Change();
            }
        }

        internal void SetTwoColors(bool aValue)
        {
            if (aValue != FTwoColors)
            {
                FTwoColors = aValue;
                Change();
            }
        }

        /// <summary>
        /// Copies the entries into the owned list rather than keeping aValue. In two-colour mode
        /// this list does not feed the colour list, so no rebuild is requested.
        /// </summary>
        internal void SetColors(Borland.Vcl.Classes.TList aValue) { Unit.ZALNETORCopyList(aValue, FColors); if (FTwoColors == false) Change(); }

        internal void DestroyPalette()
        {
            // The handle is cleared only when DeleteObject reports success. The colour list is
            // emptied in every case, so each InitPalette starts from an empty list.
            if ((FPalette != 0) && (Borland.Vcl.Windows.Unit.DeleteObject(FPalette) != (Borland.Delphi.System.LongBool)0))
                FPalette = 0;
            FColorList.Clear();
        }

        internal void WriteColorArray(Borland.Vcl.Classes.TWriter Writer)
        {
            int C;
            Writer.WriteListBegin();
            int First = 0;
            // Loop bounds are half-open after the increment: with 3 colours Last becomes 3 and
            // items 0, 1, 2 are written; with none only the list markers are written.
            int Last = (FColors.Count - 1);
            int I = First;
            if (Last >= I)
            {
                ++Last;
                do
                {
                    C = I;
                    ++I;
                    Writer.WriteInteger((int)(object)FColors.get_Items(C));
                } while (I != Last);
            }

            Writer.WriteListEnd();
        }

        internal void ReadColorArray(Borland.Vcl.Classes.TReader Reader)
        {
            // Old entries are dropped first, so a read replaces the list rather than appending to
            // it.
            FColors.Clear();
            BeginUpdate();
            Reader.ReadListBegin();
            while (Reader.EndOfList() == false)
                FColors.Add(Reader.ReadInteger());
            Reader.ReadListEnd();
            EndUpdate(true);
        }

        protected internal override void DefineProperties(Borland.Vcl.Classes.TFiler Filer)
        {
            base.DefineProperties(Filer);
            // The property is written only when there are colours to store, so a gradient with an
            // empty Colors list leaves nothing in the stream.
            Filer.DefineProperty("ColorList", new Borland.Vcl.Classes.TReaderProc(ReadColorArray), new Borland.Vcl.Classes.TWriterProc(WriteColorArray), (FColors.Count != 0));
        }

        [return: Borland.Vcl.Windows.HPALETTE]
        protected internal uint GetPalette() { return FPalette; }

        protected internal override void Change()
        {
            // The colour list and palette are rebuilt before listeners are notified, so anything
            // repainting on the change sees the new colours.
            InitPalette();
            base.Change();
        }

        public TLMDGradient()
        {
            // The colour list must exist before InitPalette, whose first step clears it.
            FColorList = new Borland.Vcl.Classes.TList();
            FColor = TColor.clBlue;
            FEndColor = (TColor)0;
            FStyle = TLMDGradientStyle.gstVertical;
            FColorCount = (TLMDColorCount)16;
            FPaletteRealize = false;
            // Two-colour mode is the default, so InitPalette here does not read FColors.
            FTwoColors = true;
            FColors = new Borland.Vcl.Classes.TList();
            InitPalette();
        }

        public virtual void Dispose()
        {
            if (Disposed_ == false)
            {
                FColors.Free();
                // DestroyPalette clears FColorList, so it has to run before that list is freed.
                DestroyPalette();
                FColorList.Free();
                Disposed_ = true;
            }
        }

        public void InitPalette()
        {
            DestroyPalette();
            // Two-colour mode: one run from FColor to FEndColor with FColorCount entries.
            if (FTwoColors)
                ZALNETORUtils.Unit.ZALNETORGradientCreateColorList(FColor, FEndColor, FColorCount, FColorList, true);
            else if (FColors.Count > 1)
            {
                // Each segment gets FColorCount divided by the number of colours, by integer
                // division. With 4 colours and a count of 16, each of the 3 segments gets 4
                // entries; with 3 colours each gets 5. The first segment passes true and the later
                // ones false.
                ZALNETORUtils.Unit.ZALNETORGradientCreateColorList((TColor)(int)(object)FColors.get_Items(0), (TColor)(int)(object)FColors.get_Items(1), (TLMDColorCount)(byte)((int)(byte)FColorCount / FColors.Count), FColorList, true);
                int First = 1;
                int I, Last = (FColors.Count - 2);
                I = First;
                if (Last >= I)
                {
                    ++Last;
                    do
                    {
                        ZALNETORUtils.Unit.ZALNETORGradientCreateColorList((TColor)(int)(object)FColors.get_Items(I), (TColor)(int)(object)FColors.get_Items(I + 1), (TLMDColorCount)(byte)((int)(byte)FColorCount / FColors.Count), FColorList, false);
                        ++I;
                    } while (I != Last);
                }
            }

            // The palette is built from whatever the list now holds, and only when realization is
            // on.
            if (FPaletteRealize != false)
                FPalette = ZALNETORUtils.Unit.ZALNETORGradientCreatePalette(FColorList);
        }

        public override void Assign(System.MarshalByRefObject Source)
        {
            // Assigning an object to itself does nothing.
            if (Equals(Source, this) == false)
            {
                if (Source is TLMDGradient)
                {
                    TLMDGradient Source_ = Source as TLMDGradient;
                    BeginUpdate();
                    // Fields are written directly rather than through the setters, so no per-field
                    // Change or InitPalette runs between BeginUpdate and EndUpdate.
                    FColorCount = Source_.ColorCount;
                    FColor = Source_.Color;
                    FStyle = Source_.Style;
                    FEndColor = Source_.EndColor;
                    FPaletteRealize = Source_.PaletteRealize;
                    FTwoColors = Source_.TwoColors;
                    Unit.ZALNETORCopyList(Source_.Colors, FColors);
                    EndUpdate(true);
                }
                else base.Assign(Source);
            }
        }

        /// <summary>
        /// Builds a short description from the style, the colour count and the mode. For example,
        /// the defaults give "vertical, Col: 16, 2 col mode". A style not in the switch leaves the
        /// name empty, as in ", Col: 16, 2 col mode".
        /// </summary>
        public override string GetSetStr()
        {
            string Result_;
            Result_ = "";
            {
                {
                    switch (FStyle)
                    {
                        case TLMDGradientStyle.gstHorizontal:
                            Result_ = "horizontal";
                            break;
                        case TLMDGradientStyle.gstVertical:
                            Result_ = "vertical";
                            break;
                        case TLMDGradientStyle.gstSquare:
                            Result_ = "square";
                            break;
                        case TLMDGradientStyle.gstElliptic:
                            Result_ = "elliptic";
                            break;
                        case TLMDGradientStyle.gstTopLeft:
                            Result_ = "top left";
                            break;
                        case TLMDGradientStyle.gstTopRight:
                            Result_ = "top right";
                            break;
                        case TLMDGradientStyle.gstBottomLeft:
                            Result_ = "bottom left";
                            break;
                        case TLMDGradientStyle.gstBottomRight:
                            Result_ = "bottom right";
                            break;
                        case TLMDGradientStyle.gstTopLeftDiagonal:
                            Result_ = "top left diag";
                            break;
                        case TLMDGradientStyle.gstTopRightDiagonal:
                            Result_ = "top right diag";
                            break;
                    }

                    Result_ = Result_ + ", Col: " + Borland.Vcl.SysUtils.Unit.IntToStr((int)(byte)FColorCount);
                    if (FTwoColors)
                        Result_ = Result_ + ", 2 col mode";
                    else Result_ = Result_ + ", mult. col mode";
                }
            }

            return Result_;
        }

        public void PaintGradient(Borland.Vcl.Graphics.TCanvas aCanvas, Borland.Vcl.Types.TRect aRect)
        {
            ushort Flags;
            Flags = 0;
            // The flag value 4096 is passed only in realize mode, paired with the palette handle.
            if (FPaletteRealize != false)
                Flags = 4096;
            ZALNETORUtils.Unit.ZALNETORGradientPaintExt(aCanvas, aRect, FStyle, FColorList, FPalette, Flags, (ushort)0);
        }

        public void SetRealPalette(Borland.Vcl.Graphics.TCanvas aCanvas)
        {
            if (FPaletteRealize != false)
            {
                // The palette is selected as a foreground palette (bForceBackground is false) and
                // then realized on the canvas's device context.
                Borland.Vcl.Windows.Unit.SelectPalette(aCanvas.Handle, FPalette, (Borland.Delphi.System.LongBool)0);
                Borland.Vcl.Windows.Unit.RealizePalette(aCanvas.Handle);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public uint Palette { [return: Borland.Vcl.Windows.HPALETTE] get { return GetPalette(); } }
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.Classes.TList ColorList { get { return FColorList; } }
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.Classes.TList Colors { get { return FColors; } set { SetColors(value); } }
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(16711680)]
        public Borland.Vcl.Graphics.TColor Color { get { return FColor; } set { SetColor(value); } }
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)16)]
        public TLMDColorCount ColorCount { get { return FColorCount; } set { SetColorCount(value); } }
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)1)]
        public TLMDGradientStyle Style { get { return FStyle; } set { SetStyle(value); } }
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(0)]
        public Borland.Vcl.Graphics.TColor EndColor { get { return FEndColor; } set { SetEndColor(value); } }
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)0)]
        public bool PaletteRealize { get { return FPaletteRealize; } set { SetPaletteRealize(value); } }
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)(-1))]
        public bool TwoColors { get { return FTwoColors; } set { SetTwoColors(value); } }

        #region GradientClassFactory
        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public partial class GradientClassFactory : TLMDObject.ObjectFactory
        {
            public static new GradientClassFactory Instance;
            public GradientClassFactory()
            {
                FInstanceTypeHandle = typeof(TLMDGradient).TypeHandle;
                FClassParent = TLMDObject.ObjectFactory.Instance;
            }

            static GradientClassFactory() { Instance = new GradientClassFactory(); }
            /// <summary>
            /// The factory's single Instance is created by its static constructor, and
            /// CreateInstance builds a gradient with the default settings.
            /// </summary>
            public override System.Object CreateInstance() { return new ZALNETOR.Vcl.ZALNETORGradient.TLMDGradient(); }
        }
        #endregion
    }
}
