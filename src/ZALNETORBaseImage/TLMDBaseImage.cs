/*
 * Holds the bitmap style and quick-draw switch shared by image controls and turns the style into
 * SBA_ drawing flags. Both setters store a new value and repaint only when it differs from the old
 * one. The constructor turns quick draw on, sets the style to sbNone and ORs the library's
 * double-buffer bit into ControlStyle. AddStyleFlags adds the style's bits to a flag word the
 * caller passes in, then removes its own NOSTRETCHED bit when the bevel extent is zero.
 */
using System;
using System.ComponentModel;
using ZALNETOR.Vcl.ZALNETORGraphicControl;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORBase;

namespace ZALNETOR.Vcl.ZALNETORBaseImage
{
    /// <summary>
    /// The library's own control style, a bit past the framework's TControlStyle set:
    /// csZALNETORDoubleBuffered asks for the control to be painted off-screen.
    /// </summary>
    [Flags]
    public enum TLMDControlStyle
    {
        /// <summary>
        /// 524288 is the single bit 2 to the 19th, so ORing it into ControlStyle leaves every
        /// framework member of the set unchanged.
        /// </summary>
        csZALNETORDoubleBuffered = 524288
    }

    //---------------------------------------
    //  Class: TLMDBaseImage
    //  Descr: virtual base class and therefore only protected
    //---------------------------------------
    public class TLMDBaseImage : TLMDGraphicControl
    {
        /// <summary>
        /// Bit flags that AddStyleFlags combines: KEEP_WIDTH (528 = 512 + 16) and KEEP_HEIGHT (1040
        /// = 1024 + 16) each include the STRETCHED bit 16, and KEEP_ALL (1552) is exactly 528 |
        /// 1040.
        /// </summary>
        internal const int SBA_NOSTRETCHED = 1;
        internal const int SBA_CENTER = 8;
        internal const int SBA_STRETCHED = 16;
        internal const int SBA_OVERDRAW = 32;
        internal const int SBA_KEEP_WIDTH = 528;
        internal const int SBA_KEEP_HEIGHT = 1040;
        internal const int SBA_KEEP_ALL = 1552;

        internal bool FQuickDraw;
        internal TLMDBitmapStyle FStyle;

        /// <summary>
        /// Comparing first means assigning the current value causes no repaint; the Style setter
        /// follows the same pattern.
        /// </summary>
        internal void SetQuickDraw(bool aValue)
        {
            if (aValue != FQuickDraw)
            {
                FQuickDraw = aValue;
                InvalidateControl();
            }
        }

        internal void SetStyle(TLMDBitmapStyle aValue)
        {
            if (aValue != FStyle)
            {
                FStyle = aValue;
                InvalidateControl();
            }
        }

        protected internal TLMDBitmapStyle Style
        {
            get
            {
                return FStyle;
            }
            set
            {
                SetStyle(value);
            }
        }

        protected internal bool QuickDraw
        {
            get
            {
                return FQuickDraw;
            }
            set
            {
                SetQuickDraw(value);
            }
        }

        // constructor
        public TLMDBaseImage(Component AOwner)
            : base(AOwner)
        {
            FQuickDraw = true;
            FStyle = TLMDBitmapStyle.sbNone;
            // The library enum is cast to TControlStyle so the double-buffer bit can be ORed in
            // with the framework's own styles.
            ControlStyle = ControlStyle | 
                (TControlStyle)(TLMDControlStyle.csZALNETORDoubleBuffered);
        }

        /// <summary>
        /// Returns false here; derived image classes may override it.
        /// </summary>
        protected internal virtual bool CorrectBounds()
        {
            return false;
        }

        /// <summary>
        /// Bits are only ORed in, so flags the caller set survive; for example, with Flags = 0 and
        /// sbKeepHeight the result is 1040 | 1 = 1041, or 1040 when BevelExt() is zero.
        /// </summary>
        protected internal void AddStyleFlags(ref ushort Flags)
        {
            ushort callerFlags = Flags;
            // A style value with no case below adds no bits at all.
            switch (FStyle)
            {
                case TLMDBitmapStyle.sbNone:
                case TLMDBitmapStyle.sbAutosize:
                    Flags |= (ushort)(SBA_NOSTRETCHED);
                    break;
                case TLMDBitmapStyle.sbCenter:
                    Flags |= (ushort)(SBA_NOSTRETCHED | SBA_CENTER);
                    break;
                case TLMDBitmapStyle.sbStretch:
                    Flags |= (ushort)(SBA_STRETCHED);
                    break;
                case TLMDBitmapStyle.sbTile:
                    Flags |= (ushort)(SBA_OVERDRAW | SBA_NOSTRETCHED);
                    break;
                case TLMDBitmapStyle.sbKeepAspRatio:
                    Flags |= (ushort)(SBA_KEEP_ALL);
                    break;
                case TLMDBitmapStyle.sbKeepHeight:
                    Flags |= (ushort)(SBA_KEEP_HEIGHT | SBA_NOSTRETCHED);
                    break;
                case TLMDBitmapStyle.sbKeepWidth:
                    Flags |= (ushort)(SBA_KEEP_WIDTH | SBA_NOSTRETCHED);
                    break;
            }

            // With no bevel the NOSTRETCHED bit added here is cleared; a bit the caller set is kept.
            if (BevelExt() == 0)
                Flags &= (ushort)(callerFlags | ~SBA_NOSTRETCHED);
        }

        /// <summary>
        /// Forwards to the inherited About so the attributes can show it in the designer.
        /// </summary>
        [TLMDAboutVar()]
        [Browsable(true)]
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
    }
}
