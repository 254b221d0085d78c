/*
 * Makes the component the process-wide shape hint source and shows one-off hint windows on demand.
 * At run time, enabling stores this instance in the shared ShapeHintControl. Disabling or
 * disposing clears that slot only when it still refers to this instance. ShowHint creates a
 * temporary hint window, shows a message at a point, calls a wait and frees the window.
 * ShowControlHint works out the centre of a control on screen and passes it to ShowHint.
 */
namespace ZALNETOR.Vcl.ZALNETORShapeHint;
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Menus;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Buttons;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ImgList;
using Borland.Vcl.Classes;
using Borland.Vcl.Consts;

public class TLMDShapeHint : ZALNETOR.Vcl.ZALNETORCustomShapeHint.TLMDCustomShapeHint
{
    private const int DesigningState = 16;

    public class ShapeHintFactory : ZALNETOR.Vcl.ZALNETORCustomShapeHint.TLMDCustomShapeHint.CustomShapeHintFactory
    {
        public static new ZALNETOR.Vcl.ZALNETORShapeHint.TLMDShapeHint.ShapeHintFactory Instance;
        public ShapeHintFactory()
          : base()
        {
            this.FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORShapeHint.TLMDShapeHint).TypeHandle;
            this.FClassParent = ZALNETOR.Vcl.ZALNETORCustomShapeHint.TLMDCustomShapeHint.CustomShapeHintFactory.instance;
        }

        static ShapeHintFactory()
        {
            ZALNETOR.Vcl.ZALNETORShapeHint.TLMDShapeHint.ShapeHintFactory.Instance = new global::ZALNETOR.Vcl.ZALNETORShapeHint.TLMDShapeHint.ShapeHintFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ZALNETOR.Vcl.ZALNETORShapeHint.TLMDShapeHint).TypeHandle);
        }

        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object result;
            result = new ZALNETOR.Vcl.ZALNETORShapeHint.TLMDShapeHint(AOwner);
            return result;
        }

    }

    static TLMDShapeHint()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ZALNETOR.Vcl.ZALNETORShapeHint.Unit).TypeHandle);
    }

    /// <summary>
    /// At design time only the base state changes, since the shared slot is touched only at run
    /// time. Enabling a second instance takes the slot from the first.
    /// </summary>
    protected internal override void SetEnabled(bool aValue)
    {
        base.SetEnabled(aValue);
        if (((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & DesigningState) == 0)
        {
            if (Enabled)
                ZALNETOR.Vcl.ZALNETORShapeHintWindow.Unit.ShapeHintControl = this;
            else
            {
                if (object.Equals(ZALNETOR.Vcl.ZALNETORShapeHintWindow.Unit.ShapeHintControl, this))
                    ZALNETOR.Vcl.ZALNETORShapeHintWindow.Unit.ShapeHintControl = null;
            }
        }
    }

    public TLMDShapeHint(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
        // Sets the hint window type that the base class uses.
        this.FHintClass = ZALNETOR.Vcl.ZALNETORShapeHintWindow.TLMDShapeHintWindow.ShapeHintWindowFactory.Instance;
        // At design time, construction is refused with LMDEOneInstError when
        // ZALNETORCheckForSameClass reports true for the owner and this class.
        if (((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & DesigningState) != 0)
        {
            if (ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORCheckForSameClass(AOwner, this.ClassType(), true))
                throw new ZALNETOR.Vcl.ZALNETORClass.LMDEOneInstError(ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ClassName(Borland.Delphi.System.Unit.ClassOf(this) as ZALNETOR.Vcl.ZALNETORShapeHint.TLMDShapeHint.ShapeHintFactory), 0);
        }
    }

    public override void Dispose()
    {
        if (Disposed_ == false)
        {
            // Clears the shared slot before the base teardown, so the slot no longer refers to
            // this instance.
            if (object.Equals(ZALNETOR.Vcl.ZALNETORShapeHintWindow.Unit.ShapeHintControl, this))
                ZALNETOR.Vcl.ZALNETORShapeHintWindow.Unit.ShapeHintControl = null;
            base.Dispose();
            Disposed_ = true;
        }
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    public new bool Enabled
    {
        get
        {
            bool result;
            result = base.Enabled;
            return result;
        }
        set
        {
            base.Enabled = value;
        }
    }

    /// <summary>
    /// Shows Msg at (x, y) and calls ZALNETORWait with ms. The finally block frees the window even
    /// if either call raises.
    /// </summary>
    public void ShowHint([In] string Msg, int x, int y, ushort ms)
    {
        ZALNETOR.Vcl.ZALNETORShapeHintWindow.TLMDShapeHintWindow HintWin = new ZALNETOR.Vcl.ZALNETORShapeHintWindow.TLMDShapeHintWindow(this);
        try
        {
            HintWin.ActivateHint(Borland.Vcl.Types.Unit.Rect(x, y, -1, -1), Msg);
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORWait(ms);
        }
        finally
        {
            HintWin.Free();
        }
    }

    public void ShowControlHint([In] string Msg, TControl aControl, ushort ms)
    {
        // Nothing is shown for a missing, hidden or parentless control, since the position needs
        // the parent's coordinates.
        if (aControl == null) return;
        if (aControl.Visible == false) return;
        if (aControl.Parent == null) return;
        // The control's Left and Top are in its parent's client coordinates, so the parent
        // converts them to screen coordinates before half the size is added. For example, Left 10
        // and Top 20 in a parent whose client origin is at (300, 400), with Width 80 and Height
        // 30, give (350, 435).
        int x = aControl.Parent.ClientToScreen(Borland.Vcl.Types.Unit.Point(aControl.Left, aControl.Top)).X + aControl.Width / 2;
        int y = aControl.Parent.ClientToScreen(Borland.Vcl.Types.Unit.Point(aControl.Left, aControl.Top)).Y + aControl.Height / 2;
        // An empty Msg falls back to the control's own Hint text.
        if (Borland.Delphi.System.Unit.CompareStr(Msg, "") == 0)
            this.ShowHint(aControl.Hint, x, y, ms);
        else
            this.ShowHint(Msg, x, y, ms);
    }
}
