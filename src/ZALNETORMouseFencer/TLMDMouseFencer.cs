/*
 * Confines the mouse cursor to a rectangle with the Windows ClipCursor call. ExecuteEnh takes a
 * caller's rectangle or, failing that, the base class's target rectangle. It moves the cursor to
 * the rectangle's top-left corner if the cursor lies outside, then clips. The clip is released by
 * Stop, by WM_CANCELMODE and on Dispose. With AutoActive set, Execute runs on the first
 * WM_ACTIVATE.
 */
namespace ZALNETOR.Vcl.ZALNETORMouseFencer;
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

public class TLMDMouseFencer : ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl
{
    public class MouseFencerFactory : ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl.MouseBaseCtrlFactory
    {
        public static new ZALNETOR.Vcl.ZALNETORMouseFencer.TLMDMouseFencer.MouseFencerFactory Instance;
        public MouseFencerFactory()
          : base()
        {
            this.FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORMouseFencer.TLMDMouseFencer).TypeHandle;
            this.FClassParent = ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl.MouseBaseCtrlFactory.Instance;
        }

        static MouseFencerFactory()
        {
            ZALNETOR.Vcl.ZALNETORMouseFencer.TLMDMouseFencer.MouseFencerFactory.Instance = new global::ZALNETOR.Vcl.ZALNETORMouseFencer.TLMDMouseFencer.MouseFencerFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ZALNETOR.Vcl.ZALNETORMouseFencer.TLMDMouseFencer).TypeHandle);
        }

        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object result;
            result = new ZALNETOR.Vcl.ZALNETORMouseFencer.TLMDMouseFencer(AOwner);
            return result;
        }

    }

    static TLMDMouseFencer()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ZALNETOR.Vcl.ZALNETORMouseFencer.Unit).TypeHandle);
    }

    /// <summary>
    /// While the component is being destroyed, messages are neither handled here nor passed to the
    /// base WndProc. Performed stays true after the first run, so later activations do not clip
    /// again, and nothing here resets it.
    /// </summary>
    protected internal override void WndProc(ref TMessage Message)
    {
        if (this.FDestroying == false)
        {
            switch (Message.Msg)
            {
            case (int)Borland.Vcl.Messages.Unit.WM_ACTIVATE:
                {
                    if (this.AutoActive && this.Performed == false)
                    {
                        this.Execute();
                        this.Performed = true;
                    }

                    break;
                }

            // Passing zero to ClipCursor frees the cursor, so a cancel-mode message ends any
            // active fence.
            case (int)Borland.Vcl.Messages.Unit.WM_CANCELMODE:
                {
                    Borland.Vcl.Windows.Unit.ClipCursor(System.IntPtr.Zero);
                    break;
                }
            }

            base.WndProc(ref Message);
        }
    }

    public override void Dispose()
    {
        if (Disposed_ == false)
        {
            Borland.Vcl.Windows.Unit.ClipCursor(System.IntPtr.Zero);
            base.Dispose();
            Disposed_ = true;
        }
    }

    public bool Execute()
    {
        bool result;
        // A Left of -1 makes ExecuteEnh ignore this rectangle and use GetTargetRect for the
        // current Style instead.
        result = this.ExecuteEnh(Borland.Vcl.Types.Unit.Rect(-1, -50, 0, 0));
        return result;
    }

    public bool ExecuteEnh(TRect aRect)
    {
        bool cont = false;
        TRect Rect = default(TRect);
        // A caller's rectangle is used only when its Left is not -1 and it is not empty. Otherwise
        // the style rectangle is used. If no style rectangle can be found, false is returned and
        // the cursor is left unclipped.
        if (aRect.Left != -1 && Borland.Vcl.Types.Unit.IsRectEmpty(aRect) == false)
            Rect = aRect;
        else if (this.GetTargetRect(ref Rect) == false)
            return cont;
        TPoint aMousePos;
        Borland.Vcl.Windows.Unit.GetCursorPos(out aMousePos);
        // A cursor outside the rectangle is first moved to the rectangle's top-left corner, so
        // clipping starts from a point inside.
        if (Borland.Vcl.Types.Unit.PtInRect(Rect, aMousePos) == false)
            Borland.Vcl.Windows.Unit.SetCursorPos(Rect.Left, Rect.Top);
        Borland.Vcl.Windows.Unit.ClipCursor(ref Rect);
        cont = true;
        return cont;
    }

    public void Stop()
    {
        Borland.Vcl.Windows.Unit.ClipCursor(System.IntPtr.Zero);
    }

    public TLMDMouseFencer(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }
}
