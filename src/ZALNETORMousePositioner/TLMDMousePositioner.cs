/*
 * Moves the mouse cursor to a point within the rectangle chosen by the base class's Style.
 * ExecuteEnh asks GetTargetRect for that rectangle. It then either picks one of nine anchor points
 * from Position through GetAutoPosition, or applies a caller's offset from the top-left corner,
 * and sets the cursor there. Execute calls ExecuteEnh with the auto-position marker. WndProc runs
 * Execute once, on the first WM_ACTIVATE, when AutoActive is set.
 */
namespace ZALNETOR.Vcl.ZALNETORMousePositioner;
using System;
using Borland.Vcl;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Menus;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ImgList;
using Borland.Vcl.Classes;
using Borland.Vcl.Consts;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;

public class TLMDMousePositioner : ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl
{
    /// <summary>
    /// Anchor point used by GetAutoPosition. It is agCenter by default.
    /// </summary>
    internal ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment FPosition;

    public class MousePositionerFactory : ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl.MouseBaseCtrlFactory
    {
        public static new ZALNETOR.Vcl.ZALNETORMousePositioner.TLMDMousePositioner.MousePositionerFactory Instance;
        public MousePositionerFactory()
          : base()
        {
            this.FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORMousePositioner.TLMDMousePositioner).TypeHandle;
            this.FClassParent = ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl.MouseBaseCtrlFactory.Instance;
        }

        static MousePositionerFactory()
        {
            ZALNETOR.Vcl.ZALNETORMousePositioner.TLMDMousePositioner.MousePositionerFactory.Instance = new global::ZALNETOR.Vcl.ZALNETORMousePositioner.TLMDMousePositioner.MousePositionerFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ZALNETOR.Vcl.ZALNETORMousePositioner.TLMDMousePositioner).TypeHandle);
        }

        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object result;
            result = new ZALNETOR.Vcl.ZALNETORMousePositioner.TLMDMousePositioner(AOwner);
            return result;
        }

    }

    static TLMDMousePositioner()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ZALNETOR.Vcl.ZALNETORMousePositioner.Unit).TypeHandle);
    }

    /// <summary>
    /// Maps Position to a point on the rectangle's corners, edge midpoints or centre. Half sizes
    /// use Math.Abs and integer division. For example, (100, 200, 300, 260) with agCenter gives
    /// (200, 230), and with agTopRight gives (300, 200). An odd width of 101 has its half rounded
    /// down to 50. A value outside the nine cases yields (0, 0).
    /// </summary>
    internal TPoint GetAutoPosition(TRect aRect)
    {
        switch (this.FPosition)
        {
        case ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agTopLeft:
            {
                return aRect.TopLeft;
            }

        case ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agTopCenter:
            {
                return Borland.Vcl.Types.Unit.Point(aRect.Left + Math.Abs(aRect.Right - aRect.Left) / 2, aRect.Top);
            }

        case ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agTopRight:
            {
                return Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top);
            }

        case ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agCenterLeft:
            {
                return Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top + Math.Abs(aRect.Bottom - aRect.Top) / 2);
            }

        case ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agCenter:
            {
                return Borland.Vcl.Types.Unit.Point(aRect.Left + Math.Abs(aRect.Right - aRect.Left) / 2, aRect.Top + Math.Abs(aRect.Bottom - aRect.Top) / 2);
            }

        case ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agCenterRight:
            {
                return Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Top + Math.Abs(aRect.Bottom - aRect.Top) / 2);
            }

        case ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agBottomLeft:
            {
                return Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Bottom);
            }

        case ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agBottomCenter:
            {
                return Borland.Vcl.Types.Unit.Point(aRect.Left + Math.Abs(aRect.Right - aRect.Left) / 2, aRect.Bottom);
            }

        case ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agBottomRight:
            {
                return aRect.BottomRight;
            }
        }

        return Borland.Vcl.Types.Unit.Point(0, 0);
    }

    internal void SetPosition(ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment aValue)
    {
        if (aValue != this.FPosition)
            this.FPosition = aValue;
    }

    /// <summary>
    /// While the component is being destroyed, messages skip both this handling and the base
    /// WndProc. Performed blocks further automatic runs, and nothing here resets it.
    /// </summary>
    protected internal override void WndProc(ref TMessage Message)
    {
        if (this.FDestroying == false)
        {
            int vl_msg = Message.Msg;
            if (vl_msg == (int)Borland.Vcl.Messages.Unit.WM_ACTIVATE)
            {
                if (this.AutoActive)
                {
                    if (this.Performed == false)
                    {
                        this.Execute();
                        this.Performed = true;
                    }
                }
            }

            base.WndProc(ref Message);
        }
    }

    public TLMDMousePositioner(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
        this.FPosition = ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agCenter;
    }

    /// <summary>
    /// Passes -1 as the auto-position marker, so the cursor goes to the Position anchor of the
    /// target rectangle.
    /// </summary>
    public bool Execute()
    {
        bool result;
        result = this.ExecuteEnh(-1, -1);
        return result;
    }

    /// <summary>
    /// Returns false without moving the cursor when GetTargetRect finds no rectangle. Only X is
    /// tested for the -1 marker, so Y is ignored in that case. Otherwise X and Y are offsets from
    /// the rectangle's top-left corner, not screen coordinates. With rectangle (100, 200, 300,
    /// 260), X 50 and Y 10 give (150, 210). X 250 gives (350, 210), which lies outside and is
    /// replaced by the centre (200, 230).
    /// </summary>
    public bool ExecuteEnh(int X, int Y)
    {
        bool result = false;
        TRect aRect = default(TRect);
        if (this.GetTargetRect(ref aRect))
        {
            TPoint vl_pt;
            if (X == -1)
                vl_pt = this.GetAutoPosition(aRect);
            else
            {
                vl_pt = Borland.Vcl.Types.Unit.Point(aRect.Left + X, aRect.Top + Y);
                // An offset outside the rectangle is replaced by the rectangle's centre.
                if (Borland.Vcl.Types.Unit.PtInRect(aRect, vl_pt) == false)
                    vl_pt = Borland.Vcl.Types.Unit.Point(aRect.Left + Math.Abs(aRect.Right - aRect.Left) / 2, aRect.Top + Math.Abs(aRect.Bottom - aRect.Top) / 2);
            }

            Borland.Vcl.Windows.Unit.SetCursorPos(vl_pt.X, vl_pt.Y);
            result = true;
        }

        return result;
    }

    [System.ComponentModel.DefaultValueAttribute((short)4)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment Position
    {
        get
        {
            ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment result;
            result = this.FPosition;
            return result;
        }
        set
        {
            this.SetPosition(value);
        }
    }
}
