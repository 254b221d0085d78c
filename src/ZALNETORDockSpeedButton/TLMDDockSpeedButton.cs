/*
 * Implements a small speed button that attaches itself beside a windowed control and stays there.
 * Assigning Control first probes the control with a private message. It then subclasses the
 * control's window procedure through GetWindowLong/SetWindowLong, so OwnWndProc sees the control's
 * move, size, enable, show and destroy messages and moves, enables or hides the button to match.
 * AdjustToControl moves the button to the control; when ReflectOwnChanges is on, AdjustToButton
 * moves the control to the button. The shared FChanging flag stops each of these from
 * re-triggering the other.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl.WinUtils;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORCustomSpeedButton;

namespace ZALNETOR.Vcl.ZALNETORDockSpeedButton
{
    public class TLMDDockSpeedButton : TLMDCustomSpeedButton
    {
        /// <summary>
        /// Class reference of TLMDDockSpeedButton.
        /// </summary>
        public class TLMDDockSpeedButtonFactory : Borland.Delphi.System.ComponentClass
        {
            public static TLMDDockSpeedButtonFactory Instance;

            public TLMDDockSpeedButtonFactory()
            {
                FInstanceTypeHandle = typeof(TLMDDockSpeedButton).TypeHandle;
            }

            static TLMDDockSpeedButtonFactory()
            {
                Instance = new TLMDDockSpeedButtonFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDDockSpeedButton).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDDockSpeedButton(AOwner);
            }
        }

        /// <summary>
        /// Private message sent to a candidate control before docking; OwnWndProc answers it with
        /// 9999, so a nonzero reply is taken as the control already having a docked button.
        /// </summary>
        private const int ZALNETOR_SPEEDBUTTON_DOCKING = 45266;
        /// <summary>
        /// Index passed to GetWindowLong/SetWindowLong to read or replace a window's procedure.
        /// </summary>
        private const int GWL_WNDPROC = -4;
        private const int WM_DESTROY = 2;
        private const int WM_MOVE = 3;
        private const int WM_SIZE = 5;
        private const int WM_ENABLE = 10;
        private const int WM_SHOWWINDOW = 24;

        #region SetBoolean
        /// <summary>
        /// Shared setter for AdjustDockedSize (0), Docked (1) and ReflectOwnChanges (2); other
        /// indexes are ignored, and setting an unchanged value does nothing.
        /// </summary>
        internal void SetBoolean(Int32 Index, bool aValue)
        {
            switch (Index)
            {
                case 0:
                    if (FAdjustSize != aValue)
                    {
                        FAdjustSize = aValue;
                        if (HasControl()) AdjustToControl();
                    }
                    break;
                case 1:
                    if (aValue != FDocked)
                    {
                        FDocked = aValue;
                        // Turning docking on re-hooks and repositions; turning it off only unhooks
                        // the window procedure and keeps FControl, so docking can be turned back
                        // on later.
                        if (HasControl()) DockControl();
                        else if (FControl != null) RestoreWndProc();
                    }
                    break;
                case 2:
                    if (aValue != FReflect)
                    {
                        FReflect = aValue;
                        // Only enabling reflection snaps the control to the button's current
                        // place; disabling it leaves both where they are.
                        if (FReflect && HasControl()) AdjustToButton();
                    }
                    break;
            }
        }
        #endregion

        #region SetControl
        internal void SetControl(TWinControl aValue)
        {
            if (!TWinControl.Equals(aValue, FControl))
            {
                // Runs while FControl still refers to the old control, so that control gets its
                // original window procedure back before the switch.
                RestoreWndProc();
                FControl = aValue;
                if (FControl != null)
                {
                    // A nonzero answer to the probe means another window procedure already claims
                    // this control; FControl is cleared before the error is raised, so the button
                    // is left with no control.
                    if (Borland.Vcl.Windows.Unit.SendMessage(FControl.Handle, ZALNETOR_SPEEDBUTTON_DOCKING, 0, 0) != 0)
                    {
                        Component tmpRefTComponent;
                        TWinControl tmpRefTWinControl;

                        tmpRefTComponent = null; tmpRefTWinControl = FControl; FControl = null;
                        ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETORRaiseDockError(tmpRefTComponent, tmpRefTWinControl);
                    }
                    else
                    {
                        // Asks for a removal notification so that Notification can drop the
                        // reference when the control is freed.
                        FControl.FreeNotification(this);
                        DockControl();
                    }
                }
            }
        }
        #endregion

        #region SetMargin
        /// <summary>
        /// Margin and Position changes move the button at once only while it is docked to a
        /// control.
        /// </summary>
        internal void SetMargin(Int32 aValue)
        {
            if (FMargin != aValue)
            {
                FMargin = aValue;
                if (HasControl()) AdjustToControl();
            }
        }
        #endregion

        #region SetPosition
        internal void SetPosition(TLMDDockPosition aValue)
        {
            if (FPosition != aValue)
            {
                FPosition = aValue;
                if (HasControl()) AdjustToControl();
            }
        }
        #endregion

        #region AdjustToControl
        /// <summary>
        /// Moves and sizes the button next to the control. It does nothing while FChanging is set,
        /// before the control has a handle, or when the control's Align is not alNone.
        /// </summary>
        internal void AdjustToControl()
        {
            TWinControl tmpWinControl;
            Int32 tmpCount = 0, tmpError = 0;

            if (!FChanging && FControl != null && FControl.HandleAllocated())
            {
                tmpWinControl = FControl;
                {
                    // Rect takes left, top, right, bottom, so here tmpR.Right holds the control's
                    // Width and tmpR.Bottom its Height, not its far edges.
                    TRect tmpR = Borland.Vcl.Types.Unit.Rect(tmpWinControl.Left, tmpWinControl.Top,
                        tmpWinControl.Width, tmpWinControl.Height);
                    if (FControl.Align == TAlign.alNone)
                    {
                        FChanging = true;
                        try
                        {
                            // tmpCount becomes the button width and tmpError its height; with
                            // AdjustDockedSize, the side that runs along the control copies the
                            // control's size, for example the height for dpRight.
                            switch (FPosition)
                            {
                                case TLMDDockPosition.dpLeft:
                                case TLMDDockPosition.dpRight:
                                    tmpCount = this.Width;
                                    if (FAdjustSize) tmpError = tmpR.Bottom;
                                    else tmpError = this.Height;
                                    break;
                                case TLMDDockPosition.dpTop:
                                case TLMDDockPosition.dpBottom:
                                    tmpError = this.Height;
                                    if (FAdjustSize) tmpCount = tmpR.Right;
                                    else tmpCount = this.Width;
                                    break;
                            }
                            // Example, dpRight with control Left 100, Top 50, Width 120, Height
                            // 21, button width 22, Margin 1 and AdjustDockedSize on: the button
                            // gets bounds (221, 50, 22, 21), from 100 + 120 + 1. For dpLeft the
                            // left edge would be 100 - 22 - 1 = 77.
                            switch (FPosition)
                            {
                                case TLMDDockPosition.dpLeft:
                                    this.SetBounds(tmpR.Left - tmpCount - FMargin, tmpR.Top,
                                        tmpCount, tmpError);
                                    break;
                                case TLMDDockPosition.dpRight:
                                    this.SetBounds(tmpR.Left + tmpR.Right + FMargin, tmpR.Top,
                                        tmpCount, tmpError);
                                    break;
                                case TLMDDockPosition.dpTop:
                                    this.SetBounds(tmpR.Left, tmpR.Top - tmpError - FMargin,
                                        tmpCount, tmpError);
                                    break;
                                case TLMDDockPosition.dpBottom:
                                    this.SetBounds(tmpR.Left, tmpR.Top + tmpR.Bottom + FMargin,
                                        tmpCount, tmpError);
                                    break;
                            }
                        }
                        finally
                        {
                            // Reset in finally so an exception from SetBounds cannot leave both
                            // adjust methods permanently suppressed.
                            FChanging = false;
                        }
                    }
                }
            }
        }
        #endregion

        #region AdjustToButton
        /// <summary>
        /// Reverse of AdjustToControl: moves the control next to the button's current bounds.
        /// FControl is dereferenced without a null test, so callers check HasControl first. With
        /// AdjustDockedSize, the control's side along the button takes the button's size.
        /// </summary>
        internal void AdjustToButton()
        {
            Int32 tmpH = 0, tmpW = 0;

            if (!FChanging && FControl.Align == TAlign.alNone)
            {
                FChanging = true;
                try
                {
                    TRect tmpR;

                    switch (FPosition)
                    {
                        case TLMDDockPosition.dpLeft:
                        case TLMDDockPosition.dpRight:
                            tmpW = FControl.Width;
                            if (FAdjustSize) tmpH = this.Height;
                            else tmpH = FControl.Height;
                            break;
                        case TLMDDockPosition.dpTop:
                        case TLMDDockPosition.dpBottom:
                            tmpH = FControl.Height;
                            if (FAdjustSize) tmpW = this.Width;
                            else tmpW = FControl.Width;
                            break;
                    }
                    // Example, dpRight with button BoundsRect (221, 50, 243, 71), control width
                    // 120 and Margin 1: the control's left becomes 221 - 120 - 1 = 100, matching
                    // the placement traced in AdjustToControl.
                    tmpR = this.BoundsRect;
                    switch (FPosition)
                    {
                        case TLMDDockPosition.dpLeft:
                            FControl.SetBounds(tmpR.Right + Margin, tmpR.Top, tmpW, tmpH);
                            break;
                        case TLMDDockPosition.dpRight:
                            FControl.SetBounds(tmpR.Left - tmpW - FMargin, tmpR.Top, tmpW, tmpH);
                            break;
                        case TLMDDockPosition.dpTop:
                            FControl.SetBounds(tmpR.Left, tmpR.Bottom + FMargin, tmpW, tmpH);
                            break;
                        case TLMDDockPosition.dpBottom:
                            FControl.SetBounds(tmpR.Left, tmpR.Top - tmpH - FMargin, tmpW, tmpH);
                            break;
                    }
                }
                finally
                {
                    FChanging = false;
                }
            }
        }
        #endregion

        #region InitWndProc
        /// <summary>
        /// Hooks the control's window only once; a nonzero FWndProcOld means it is already hooked,
        /// so docking again does not chain OwnWndProc onto itself.
        /// </summary>
        internal void InitWndProc()
        {
            if (HasControl() && FWndProcOld == (IntPtr)0)
            {
                try
                {
                    // Forces the control's handle to exist before its window procedure is read.
                    FControl.HandleNeeded();
                    IntPtr tmpProc;

                    tmpProc = (IntPtr)Borland.Vcl.Windows.Unit.GetWindowLong(FControl.Handle, GWL_WNDPROC);
                    // Saved before the swap so that OwnWndProc can forward every message to the
                    // original procedure.
                    FWndProcOld = tmpProc;
                    Borland.Vcl.Windows.Unit.SetWindowLong(FControl.Handle, GWL_WNDPROC, FWndProc);
                }
                catch (Exception)
                {
                    // Any failure while hooking undoes a partial swap and clears FWndProcOld.
                    RestoreWndProc();
                }
            }
        }
        #endregion

        #region RestoreWndProc
        /// <summary>
        /// Puts back the control's original window procedure if one was saved and the handle still
        /// exists, then clears FWndProcOld so InitWndProc can hook again later. FDestroying makes
        /// OwnWndProc ignore messages delivered during the swap.
        /// </summary>
        internal void RestoreWndProc()
        {
            FDestroying = true;
            try
            {
                if (FWndProcOld != (IntPtr)0 && FControl != null && FControl.HandleAllocated())
                    Borland.Vcl.Windows.Unit.SetWindowLong(FControl.Handle, GWL_WNDPROC, (int)FWndProcOld);
                FWndProcOld = IntPtr.Zero;
            }
            finally
            {
                FDestroying = false;
            }
        }
        #endregion

        #region HasControl
        /// <summary>
        /// True only when docking is on and a control is assigned; most repositioning paths check
        /// this first.
        /// </summary>
        internal bool HasControl()
        {
            return (FDocked && FControl != null);
        }
        #endregion

        #region ReadIdent
        /// <summary>
        /// Reads a streamed AdjustSize value straight into FAdjustSize.
        /// </summary>
        internal void ReadIdent(TReader Reader)
        {
            FAdjustSize = Reader.ReadBoolean();
        }
        #endregion

        /// <summary>
        /// Whenever the button's bounds change and reflection is on, the control follows; FChanging
        /// keeps this from looping when the move came from AdjustToControl.
        /// </summary>
        protected internal override void BoundsChange(TLMDBoundsChangeStates State)
        {
            base.BoundsChange(State);
            if (FReflect && HasControl()) this.AdjustToButton();
        }

        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // Registers AdjustSize with a reader only and a false HasData flag, so the value is
            // accepted when loading but never written back.
            Filer.DefineProperty("AdjustSize", ReadIdent, null, false);
        }

        protected internal override void Paint()
        {
            // Fetches the built-in glyph lazily at paint time when the kind is not custom and no
            // glyph is loaded yet.
            if (GlyphKind != TLMDGlyphKind.gkCustom && Glyph.Empty) RequestDefaultGlyph();
            base.Paint();
        }

        /// <summary>
        /// Skipped while the component is loading; Loaded calls it again once streaming ends.
        /// FChanging is reset first so that the following AdjustToControl is not suppressed.
        /// </summary>
        protected internal void DockControl()
        {
            if (HasControl() && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != TComponentState.csLoading)
            {
                FChanging = false;
                InitWndProc();
                AdjustToControl();
            }
        }

        protected internal override void Loaded()
        {
            base.Loaded();
            DockControl();
        }

        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y)
        {
            base.MouseDown(Button, Shift, X, Y);
            try
            {
                // Clicking the button moves focus to the visible docked control; a failure there
                // is turned into a silent Abort.
                if (HasControl() && FControl.Visible) FControl.SetFocus();
            }
            catch (Exception)
            {
                Borland.Vcl.SysUtils.Unit.Abort();
            }
        }

        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // Clearing through SetControl also restores the window procedure while the control
            // still exists.
            if (Component.Equals(AComponent, FControl) && Operation == TOperation.opRemove)
                this.SetControl(null);
        }

        /// <summary>
        /// Replacement window procedure for the docked control. Every message first goes to the
        /// saved original procedure, and the button reacts afterwards; while FDestroying is set,
        /// nothing is forwarded or handled.
        /// </summary>
        protected internal void OwnWndProc(ref TMessage Message)
        {
            if (!FDestroying)
            {
                if (FWndProcOld != (IntPtr)0)
                    Message.Result = Borland.Vcl.Windows.Unit.CallWindowProc(FWndProcOld, FControl.Handle, (uint)Message.Msg, Message.WParam, Message.LParam);
                switch (Message.Msg)
                {
                    case ZALNETOR_SPEEDBUTTON_DOCKING:
                        // Overrides the forwarded result so that a later probe from another
                        // button's SetControl sees a nonzero answer.
                        Message.Result = 9999;
                        break;
                    case WM_ENABLE:
                        {
                            TWMEnable Msg;

                            Msg = new TWMEnable(Message);
                            // Mirrors the control's enabled state on the button.
                            this.Enabled = (int)Msg.Enabled != 0;
                        }
                        break;
                    case WM_DESTROY:
                        // When only the control's window is going away, the button drops its
                        // reference; when the button itself is being destroyed, FDestroying stays
                        // set so no further messages are handled.
                        RestoreWndProc();
                        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) != TComponentState.csDestroying)
                            FControl = null;
                        else FDestroying = true;
                        break;
                    case WM_MOVE:
                    case WM_SIZE:
                        // Keeps the button attached to the control after each move or resize.
                        AdjustToControl();
                        break;
                    case WM_SHOWWINDOW:
                        // Outside the designer the button hides with the control; when the control
                        // is shown again, the button is re-placed first so it appears in the right
                        // spot.
                        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != TComponentState.csDesigning)
                        {
                            TWMShowWindow Msg;

                            Msg = new TWMShowWindow(Message);
                            if ((int)Msg.Show == 0) this.Visible = false;
                            else if (!this.Visible)
                            {
                                AdjustToControl();
                                this.Visible = true;
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Defaults: docked, 22 x 22, on the right with a 1 pixel margin, adjusting its size and
        /// reflecting its own moves, with an ellipsis glyph. The window-procedure thunk for
        /// OwnWndProc is created once here and lives until Destroy.
        /// </summary>
        public TLMDDockSpeedButton(Component AOwner)
            : base(AOwner)
        {
            FAdjustSize = true;
            FDocked = true;
            FMargin = 1;
            FPosition = TLMDDockPosition.dpRight;
            FReflect = true;
            FChanging = false;
            FWndProcOld = IntPtr.Zero;
            FWndProc = Borland.Vcl.WinUtils.Unit.MakeObjectInstance(OwnWndProc);
            FGlyphKind = TLMDGlyphKind.gkEllipsis;
            this.Width = 22;
            this.Height = 22;
        }

        #region Destroy
        /// <summary>
        /// Disposed_ makes repeated calls do nothing. The control's window procedure is restored
        /// before the thunk is freed; otherwise the control's window would keep calling freed
        /// memory.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                RestoreWndProc();
                FControl = null;
                Borland.Vcl.WinUtils.Unit.FreeObjectInstance(FWndProc);
                FWndProc = null;
                base.Destroy();
                Disposed_ = true;
            }
        }
        #endregion

        internal Boolean FAdjustSize;
        /// <summary>
        /// Re-entrancy guard shared by AdjustToControl and AdjustToButton.
        /// </summary>
        internal Boolean FChanging;
        internal Boolean FDocked;
        /// <summary>
        /// While set, OwnWndProc neither forwards nor handles any message.
        /// </summary>
        internal Boolean FDestroying;
        internal Boolean FReflect;
        internal TWinControl FControl;
        internal TLMDDockPosition FPosition;
        internal Int32 FMargin;
        internal TFNWndProc FWndProc;
        /// <summary>
        /// Original window procedure of the control; zero means the control is not hooked.
        /// </summary>
        internal IntPtr FWndProcOld;

        public new TLMDUserButtonStyle get_Style() { return Style; }
        public new void set_Style(TLMDUserButtonStyle aValue) { Style = aValue; }
        public new bool stored_Style() { return base.stored_Style(); }

        [DefaultValue(true)]
        [Browsable(true)]
        public bool AdjustDockedSize
        {
            get { return FAdjustSize; }
            set { SetBoolean(0, value); }
        }

        [DefaultValue(TLMDUserButtonStyle.ubsTopOnly)]
        [Browsable(true)]
        public new TLMDUserButtonStyle ButtonStyle
        {
            get { return base.ButtonStyle; }
            set { base.ButtonStyle = value; }
        }

        /// <summary>
        /// Setting Control may raise a dock error if another docked button already hooks that
        /// control.
        /// </summary>
        [Browsable(true)]
        public TWinControl Control
        {
            get { return FControl; }
            set { SetControl(value); }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public bool Docked
        {
            get { return FDocked; }
            set { SetBoolean(1, value); }
        }

        [DefaultValue(TLMDGlyphKind.gkEllipsis)]
        [Browsable(true)]
        public new TLMDGlyphKind GlyphKind
        {
            get { return base.GlyphKind; }
            set { base.GlyphKind = value; }
        }

        /// <summary>
        /// Gap in pixels between button and control, applied on the docking side.
        /// </summary>
        [DefaultValue(1)]
        [Browsable(true)]
        public int Margin
        {
            get { return FMargin; }
            set { SetMargin(value); }
        }

        [DefaultValue(TLMDDockPosition.dpRight)]
        [Browsable(true)]
        public TLMDDockPosition Position
        {
            get { return FPosition; }
            set { SetPosition(value); }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public Boolean ReflectOwnChanges
        {
            get { return FReflect; }
            set { SetBoolean(2, value); }
        }

    }
}
