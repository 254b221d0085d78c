/*
 * Works out a screen rectangle for mouse components to act on, chosen by a style. The style picks
 * one of three sources: a rectangle at the linked control's client origin sized to that control,
 * the first default button on the owning form, or the owning form's client area. Derived
 * components call GetTargetRect, then move or confine the cursor within the result. The linked
 * control is tracked through free notification, so Notification drops the reference when that
 * control is removed, and HasControl then reports false. The AutoActive flag and the Performed
 * flag together let derived components act once on activation.
 */
namespace ZALNETOR.Vcl.ZALNETORMouseBaseCtrl;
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

public class TLMDMouseBaseCtrl : ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent
{
    /// <summary>
    /// Linked control used by the mpControl style. It is null when none is set, or after
    /// Notification has seen it removed.
    /// </summary>
    internal TControl FControl;
    /// <summary>
    /// Selects which rectangle GetTargetRect builds. The constructor starts it at mpDefaultButton.
    /// </summary>
    internal ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMousePosStyle FPosStyle;
    /// <summary>
    /// When true, derived components run their action on the first WM_ACTIVATE they see. It is
    /// false by default.
    /// </summary>
    internal bool FAutoActive;

    /// <summary>
    /// Set once the automatic run on activation has happened, so it happens only once.
    /// </summary>
    protected internal bool Performed;

    /// <summary>
    /// Class-reference object for this component type. Each factory records the type it builds and
    /// links to its parent class's factory, and CreateInstance constructs a component with the
    /// given owner.
    /// </summary>
    public class MouseBaseCtrlFactory : ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent.WndProcComponentFactory
    {
        public static new ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl.MouseBaseCtrlFactory Instance;
        public MouseBaseCtrlFactory()
          : base()
        {
            this.FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl).TypeHandle;
            this.FClassParent = ZALNETOR.Vcl.ZALNETORWndProcComponent.TLMDWndProcComponent.WndProcComponentFactory.Instance;
        }

        /// <summary>
        /// Creates the one shared Instance when the factory class is first used. It then forces the
        /// component's static constructor, so that the component's unit is set up before any
        /// instance is built.
        /// </summary>
        static MouseBaseCtrlFactory()
        {
            ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl.MouseBaseCtrlFactory.Instance = new global::ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl.MouseBaseCtrlFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl).TypeHandle);
        }

        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object result;
            result = new ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMouseBaseCtrl(AOwner);
            return result;
        }

    }

    /// <summary>
    /// Runs the unit's static constructor first, so unit-level state exists before any instance is
    /// created.
    /// </summary>
    static TLMDMouseBaseCtrl()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.Unit).TypeHandle);
    }

    /// <summary>
    /// Replaces the linked control only when the new one differs. Registering FreeNotification on
    /// the new control makes the framework call Notification with opRemove when that control goes
    /// away. Passing null clears the link without registering anything.
    /// </summary>
    internal void SetControl(TControl aControl)
    {
        if (object.Equals(aControl, this.FControl) == false)
        {
            this.FControl = aControl;
            if (this.FControl != null)
                this.FControl.FreeNotification(this);
        }
    }

    internal void SetPosStyle(ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMousePosStyle aValue)
    {
        if (aValue != this.FPosStyle)
            this.FPosStyle = aValue;
    }

    /// <summary>
    /// Fills aRect in screen coordinates for the current style and returns true. It returns false
    /// and leaves aRect unchanged when the style's source is missing: no linked control, an owner
    /// that is not a TForm, or no default button on that form. Any other style value also gives
    /// false.
    /// </summary>
    protected internal bool GetTargetRect(ref TRect aRect)
    {
        bool cont = true;
        bool result = false;
        switch (this.FPosStyle)
        {
        case ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMousePosStyle.mpControl:
            {
                if (this.HasControl())
                {
                    // TopLeft must be set first, because Right and Bottom are built from the new
                    // Left and Top. For example, ClientOrigin (120, 80) with Width 75 and Height
                    // 25 gives (120, 80, 195, 105).
                    aRect.TopLeft = this.FControl.ClientOrigin;
                    aRect.Right = aRect.Left + this.FControl.Width;
                    aRect.Bottom = aRect.Top + this.FControl.Height;
                    result = true;
                }

                break;
            }

        case ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMousePosStyle.mpDefaultButton:
            {
                if (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) is TForm)
                {
                    // The owner is known to be a TForm here.
                    TForm baseForm = Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as TForm;
                    // Scans the form's owned components in order and takes the first TButton whose
                    // Default equals cont, which is true here. Buttons owned by other components
                    // are not seen.
                    for (int i = 0; i <= Borland.Vcl.Classes.TComponentHelper.get_ComponentCount(baseForm) - 1; i++)
                    {
                        if (Borland.Vcl.Classes.TComponentHelper.get_Components(baseForm, i) is TButton)
                        {
                            TButton bt = (TButton)Borland.Vcl.Classes.TComponentHelper.get_Components(baseForm, i);
                            if (bt.Default == cont)
                            {
                                aRect.TopLeft = bt.ClientOrigin;
                                aRect.Right = aRect.Left + bt.Width;
                                aRect.Bottom = aRect.Top + bt.Height;
                                result = true;
                                break;
                            }
                        }
                    }
                }

                break;
            }

        case ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMousePosStyle.mpClientArea:
            {
                if (Borland.Vcl.Classes.TComponentHelper.get_Owner(this) is TForm)
                {
                    TForm bf = Borland.Vcl.Classes.TComponentHelper.get_Owner(this) as TForm;
                    // Both corners of the form's client rectangle are converted to screen
                    // coordinates, so the result covers the client area where it sits on screen.
                    aRect.TopLeft = bf.ClientToScreen(Borland.Vcl.Types.Unit.Point(bf.ClientRect.Left, bf.ClientRect.Top));
                    aRect.BottomRight = bf.ClientToScreen(Borland.Vcl.Types.Unit.Point(bf.ClientRect.Right, bf.ClientRect.Bottom));
                    result = true;
                }

                break;
            }
        }

        return result;
    }

    protected internal bool HasControl()
    {
        bool result;
        result = this.FControl != null;
        return result;
    }

    /// <summary>
    /// Clears FControl only when the linked control reports its removal. Other components and
    /// operations are left to the base class.
    /// </summary>
    protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
    {
        base.Notification(AComponent, Operation);
        if (object.Equals(AComponent, this.FControl))
        {
            if (Operation == TOperation.opRemove)
                this.FControl = null;
        }
    }

    public TLMDMouseBaseCtrl(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
        this.FPosStyle = ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMousePosStyle.mpDefaultButton;
        this.Performed = false;
        this.FAutoActive = false;
    }

    /// <summary>
    /// The Disposed_ check makes repeated calls harmless. The control link is dropped before the
    /// base teardown runs.
    /// </summary>
    public override void Dispose()
    {
        if (Disposed_ == false)
        {
            this.FControl = null;
            base.Dispose();
            Disposed_ = true;
        }
    }

    [ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new string About
    {
        [return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
        get
        {
            string result;
            result = base.About;
            return result;
        }
        [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
        set
        {
            base.About = value;
        }
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    public bool AutoActive
    {
        get
        {
            bool result;
            result = this.FAutoActive;
            return result;
        }
        set
        {
            this.FAutoActive = value;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public TControl get_Control()
    {
        TControl result;
        result = this.FControl;
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_Control(TControl aControl)
    {
        this.SetControl(aControl);
    }

    /// <summary>
    /// Tells streaming to store Control only while a control is linked.
    /// </summary>
    public bool stored_Control()
    {
        bool result;
        result = this.HasControl();
        return result;
    }

    [System.ComponentModel.DefaultValueAttribute((short)0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMousePosStyle Style
    {
        get
        {
            ZALNETOR.Vcl.ZALNETORMouseBaseCtrl.TLMDMousePosStyle result;
            result = this.FPosStyle;
            return result;
        }
        set
        {
            this.SetPosStyle(value);
        }
    }
}
