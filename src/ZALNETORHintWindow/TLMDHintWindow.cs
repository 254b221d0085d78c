using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORHintWindow
{
    /// <summary>
    /// The application's hint window while a TLMDHint is enabled: the hint text in the hint
    /// component's font and colour, aligned as it says, inside its bevel.
    /// </summary>
    public partial class TLMDHintWindow : THintWindow
    {
        /// <summary>
        /// Space between the bevel and the text.
        /// </summary>
        private const int TextMargin = 2;

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class HintWindowFactory : THintWindow.HintWindowFactoryBase
        {
            public static HintWindowFactory Instance;
            public HintWindowFactory()
            {
                FInstanceTypeHandle = typeof(TLMDHintWindow).TypeHandle;
            }
            static HintWindowFactory()
            {
                Instance = new HintWindowFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TLMDHintWindow).TypeHandle);
            }
            public override object CreateInstance(Component AOwner)
            {
                return new TLMDHintWindow(AOwner);
            }
        }

        public TLMDHintWindow(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Takes the font and colour of the enabled hint component, and a rectangle wide enough
        /// for the text and the bevel, from the rectangle's top left corner.
        /// </summary>
        public override void ActivateHint(TRect Rect, string AHint)
        {
            ZALNETOR.Vcl.ZALNETORHint.TLMDHint hint = Unit.HintControl;
            if (hint != null)
            {
                Color = hint.Color;
                Canvas.Font.Assign(hint.Font);
            }
            TRect r = CalcHintRect(hint != null ? hint.MaxWidth : 0, AHint, null);
            base.ActivateHint(Borland.Vcl.Types.Unit.Rect(Rect.Left, Rect.Top, Rect.Left + r.Right, Rect.Top + r.Bottom), AHint);
        }

        /// <summary>
        /// The text's size with the bevel's width on each side; no wider than MaxWidth when that
        /// is positive.
        /// </summary>
        public override TRect CalcHintRect(int MaxWidth, string AHint, object AData)
        {
            ZALNETOR.Vcl.ZALNETORHint.TLMDHint hint = Unit.HintControl;
            int edge = (hint != null ? hint.Bevel.BevelExtend : 0) + TextMargin;
            int w = Canvas.TextWidth(AHint ?? "") + 2 * edge, h = Canvas.TextHeight("Wg") + 2 * edge;
            if (MaxWidth > 0 && w > MaxWidth)
                w = MaxWidth;
            return Borland.Vcl.Types.Unit.Rect(0, 0, w, h);
        }

        protected internal override void Paint()
        {
            ZALNETOR.Vcl.ZALNETORHint.TLMDHint hint = Unit.HintControl;
            TRect r = ClientRect;
            Canvas.Brush.Color = Color;
            Canvas.Brush.Style = TBrushStyle.bsSolid;
            Canvas.FillRect(r);
            if (hint != null)
                r = hint.Bevel.PaintBevel(Canvas, r, false);
            Canvas.Brush.Style = TBrushStyle.bsClear;
            int x = r.Left + TextMargin;
            if (hint != null && hint.Alignment == TAlignment.taRightJustify)
                x = r.Right - TextMargin - Canvas.TextWidth(Caption ?? "");
            else if (hint != null && hint.Alignment == TAlignment.taCenter)
                x = (r.Left + r.Right - Canvas.TextWidth(Caption ?? "")) / 2;
            Canvas.TextOut(x, r.Top + TextMargin, Caption ?? "");
            Canvas.Brush.Style = TBrushStyle.bsSolid;
        }

        static TLMDHintWindow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}
