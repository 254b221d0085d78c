/*
 * Attaches a small button to a window control and keeps it beside that control on the side named
 * by Position, at a gap of Margin pixels. While docked, the control's WindowProc is replaced by
 * OwnWndProc, so the control's moves, resizes, enabling, showing and window destruction are
 * mirrored on the button. With ReflectOwnChanges on, moving the button moves the control instead,
 * through BoundsChange and AdjustToButton. FChanging stops the two adjust methods from feeding
 * back into each other, and FDestroying makes OwnWndProc ignore messages while the hook is being
 * removed. SetControl refuses a control that already answers CM_ZALNETOR_SELF_DOCKED with a
 * nonzero result.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.WinUtils;
using Borland.Vcl.Controls;
using Borland.Delphi;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomButton;
using ZALNETOR.Vcl.ZALNETORButtonBase;

namespace ZALNETOR.Vcl.ZALNETORDockButton
{
    // TLMDDockButton
    public class TLMDDockButton : TLMDCustomButton
    {
        /// <summary>
        /// Class reference of TLMDDockButton.
        /// </summary>
        public class TLMDDockButtonFactory : Borland.Delphi.System.ComponentClass
        {
            /// <summary>
            /// Created by the static constructor, which also runs TLMDDockButton's class
            /// constructor before the instance is used.
            /// </summary>
            public static TLMDDockButtonFactory Instance;

            public TLMDDockButtonFactory()
            {
                FInstanceTypeHandle = typeof(TLMDDockButton).TypeHandle;
            }

            static TLMDDockButtonFactory()
            {
                Instance = new TLMDDockButtonFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDDockButton).TypeHandle);
            }

            /// <summary>
            /// Builds a dock button from the class reference with the given owner.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDDockButton(AOwner);
            }
        }

        /// <summary>
        /// Custom message numbers: the first probes a control for an existing hook, the second is
        /// posted to this button so that it docks again.
        /// </summary>
        internal const int CM_ZALNETOR_SELF_DOCKED = 45266;
        internal const int CM_ZALNETOR_REDOCKBUTTON = 45158;

        /// <summary>
        /// FChanging is set while either adjust method repositions something, and FWndProcOld holds
        /// the control's WindowProc from before the hook; it is null when nothing is hooked.
        /// </summary>
        internal bool FAdjustSize;
        internal bool FChanging;
        internal bool FDocked;
        internal bool FDestroying;
        internal bool FReflect;
        internal TWinControl FControl;
        internal TLMDDockPosition FPosition;
        internal int FMargin;
        internal TWndMethod FWndProcOld;

        /// <summary>
        /// Index 0 is AdjustDockedSize, 1 is Docked and 2 is ReflectOwnChanges; each case acts only
        /// when the value really changes.
        /// </summary>
        internal void SetBoolean(Int32 Index, bool aValue)
        {
            switch (Index)
            {
                // FAdjustSize
                case 0:
                    {
                        if (FAdjustSize != aValue)
                        {
                            FAdjustSize = aValue;
                            if (HasControl())
                                AdjustToControl();
                        }
                    }
                    break;
                // FDocked
                case 1:
                    {
                        // Undocking unhooks the control's window procedure but keeps FControl, so
                        // setting Docked back to true docks the same control again.
                        if (aValue != FDocked)
                        {
                            FDocked = aValue;
                            if (HasControl())
                                DockControl();
                            else
                                if (FControl != null)
                                    RestoreWndProc();
                        }
                    }
                    break;
                // FReflect
                case 2:
                    {
                        if (aValue != FReflect)
                        {
                            FReflect = aValue;
                            if (FReflect && HasControl())
                                AdjustToButton();
                        }
                    }
                    break;
            }
        }

        internal void SetControl(TWinControl aValue)
        {
            // Assigning the current control or the button itself does nothing.
            if (!Object.Equals(aValue, FControl) &&
                !Object.Equals(aValue, this))
            {
                // The old control is unhooked before the field is replaced, because RestoreWndProc
                // works on whatever FControl holds.
                RestoreWndProc();
                FControl = aValue;

                if (FControl != null)
                {
                    // A control already hooked by a dock button answers this probe through
                    // OwnWndProc with a nonzero result.
                    int Temp =
                        Borland.Vcl.Windows.Unit.SendMessage(FControl.Handle, (uint)CM_ZALNETOR_SELF_DOCKED, 0, 0);

                    if (Temp != 0)
                    {
                        Component AOwner = null;
                        Component AControl = FControl;

                        // FControl is cleared before the error is raised so the button is not left
                        // pointing at the rejected control.
                        FControl = null;

                        ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETORRaiseDockError(AOwner, AControl);
                    }
                    else
                    {
                        // The free notification makes Notification drop the control when it is
                        // removed.
                        FControl.FreeNotification(this);
                        DockControl();
                    }
                }
            }
        }

        internal void SetMargin(Int32 aValue)
        {
            if (FMargin != aValue)
            {
                FMargin = aValue;

                if (HasControl())
                    AdjustToControl();
            }
        }

        internal void SetPosition(TLMDDockPosition aValue)
        {
            if (FPosition != aValue)
            {
                FPosition = aValue;

                if (HasControl())
                    AdjustToControl();
            }
        }

        /// <summary>
        /// Places the button beside the control, but only when no adjustment is running, the
        /// control has a window handle and the control is not aligned.
        /// </summary>
        internal void AdjustToControl()
        {
            TWinControl TempControl;
            TRect TempBounds;
            Int32 PosRect = 0, SearchRect = 0;

            if (!FChanging && FControl != null && FControl.HandleAllocated())
            {
                TempControl = FControl;
                // Rect here is built from Left, Top, Width and Height, so Right holds the
                // control's width and Bottom its height, not edge coordinates.
                TempBounds = 
                    Borland.Vcl.Types.Unit.Rect(
                    TempControl.Left, TempControl.Top, TempControl.Width, TempControl.Height);

                if (FControl.Align == TAlign.alNone)
                {
                    FChanging = true;
                    try
                    {
                        // PosRect becomes the button's width and SearchRect its height. With
                        // AdjustSize on, a button on the left or right side takes the control's
                        // height, and one on the top or bottom takes the control's width.
                        switch (FPosition)
                        {
                            case TLMDDockPosition.dpLeft:
                            case TLMDDockPosition.dpRight:
                                {
                                    PosRect = Width;
                                    if (FAdjustSize)
                                        SearchRect = TempBounds.Bottom;
                                    else
                                        SearchRect = Height;
                                }
                                break;
                            case TLMDDockPosition.dpTop:
                            case TLMDDockPosition.dpBottom:
                                {
                                    SearchRect = Height;
                                    if (FAdjustSize)
                                        PosRect = TempBounds.Right;
                                    else
                                        PosRect = Width;
                                }
                                break;
                        }

                        // Example: a control at Left 100, Top 50 with width 80 and height 21, a
                        // 22x22 button, Margin 1 and dpRight gives SetBounds(181, 50, 22, 21).
                        // With dpLeft the button goes to x = 100 - 22 - 1 = 77.
                        switch (FPosition)
                        {
                            case TLMDDockPosition.dpLeft:
                                {
                                    SetBounds(TempBounds.Left - PosRect - FMargin, TempBounds.Top, PosRect, SearchRect);
                                }
                                break;
                            case TLMDDockPosition.dpRight:
                                {
                                    SetBounds(TempBounds.Left + TempBounds.Right + FMargin, TempBounds.Top, PosRect, SearchRect);
                                }
                                break;
                            case TLMDDockPosition.dpTop:
                                {
                                    SetBounds(TempBounds.Left, TempBounds.Top - SearchRect - FMargin, PosRect, SearchRect);
                                }
                                break;
                            case TLMDDockPosition.dpBottom:
                                {
                                    SetBounds(TempBounds.Left, TempBounds.Top + TempBounds.Bottom + FMargin, PosRect, SearchRect);
                                }
                                break;
                        }
                    }
                    finally
                    {
                        // Resetting the flag in finally keeps a failing SetBounds from blocking
                        // every later adjustment.
                        FChanging = false;
                    }
                }
            }
        }

        /// <summary>
        /// The reverse of AdjustToControl: the control is moved next to the button's BoundsRect,
        /// whose Right and Bottom are real edges. FControl must be non-null, which callers ensure
        /// through HasControl.
        /// </summary>
        internal void AdjustToButton()
        {
            Int32 PosRect = 0, SearchRect = 0;
            TRect TempBounds;

            if (!FChanging && FControl.Align == TAlign.alNone)
            {
                FChanging = true;

                try
                {
                    // PosRect becomes the control's new height and SearchRect its width. With
                    // AdjustSize on, the control takes the button's width on the top or bottom
                    // side, or its height on the left or right side.
                    switch (FPosition)
                    {
                        case TLMDDockPosition.dpTop:
                        case TLMDDockPosition.dpBottom:
                            {
                                PosRect = FControl.Height;

                                if (FAdjustSize)
                                    SearchRect = Width;
                                else
                                    SearchRect = FControl.Width;
                            }
                            break;
                        case TLMDDockPosition.dpLeft:
                        case TLMDDockPosition.dpRight:
                            {
                                SearchRect = FControl.Width;

                                if (FAdjustSize)
                                    PosRect = Height;
                                else
                                    PosRect = FControl.Height;
                            }
                            break;
                    }

                    TempBounds = BoundsRect;

                    // Position still names the button's side, so with dpRight and the button at
                    // Left 181 an 80-wide control goes to 181 - 80 - 1 = 100, which undoes the
                    // AdjustToControl example.
                    switch (FPosition)
                    {
                        case TLMDDockPosition.dpLeft:
                            {
                                FControl.SetBounds(TempBounds.Right + Margin, TempBounds.Top, SearchRect, PosRect);
                            }
                            break;
                        case TLMDDockPosition.dpRight:
                            {
                                FControl.SetBounds(TempBounds.Left - SearchRect - FMargin, TempBounds.Top, SearchRect, PosRect);
                            }
                            break;
                        case TLMDDockPosition.dpTop:
                            {
                                FControl.SetBounds(TempBounds.Left, TempBounds.Bottom + FMargin, SearchRect, PosRect);
                            }
                            break;
                        case TLMDDockPosition.dpBottom:
                            {
                                FControl.SetBounds(
                                    TempBounds.Left, TempBounds.Top - PosRect - FMargin, SearchRect, PosRect);
                            }
                            break;
                    }
                }
                finally
                {
                    FChanging = false;
                }
            }
        }

        /// <summary>
        /// Hooks at most once: if FWndProcOld is already set, nothing happens.
        /// </summary>
        internal void InitWndProc()
        {
            if (HasControl() && FWndProcOld == null)
            {
                try
                {
                    // Forcing the handle into existence makes sure the WindowProc being saved
                    // belongs to a live window.
                    FControl.HandleNeeded();
                    FWndProcOld = FControl.WindowProc;
                    FControl.WindowProc = OwnWndProc;
                }
                catch (Exception)
                {
                    // On any failure the partial hook is undone, so the button is left unhooked.
                    RestoreWndProc();
                }
            }
        }

        internal void RestoreWndProc()
        {
            // OwnWndProc does nothing while this flag is set, so messages sent during the swap are
            // not handled by the button.
            FDestroying = true;

            try
            {
                // The old procedure is put back only while the control still has a handle, but the
                // saved reference is cleared in either case.
                if (FWndProcOld != null && FControl != null && FControl.HandleAllocated())
                    FControl.WindowProc = FWndProcOld;

                FWndProcOld = null;
            }
            finally
            {
                FDestroying = false;
            }
        }

        /// <summary>
        /// Docked is true and a control is assigned; most setters use this test before
        /// repositioning anything.
        /// </summary>
        internal bool HasControl()
        {
            return FDocked && FControl != null;
        }

        /// <summary>
        /// Reads the older AdjustSize property from a stream into FAdjustSize.
        /// </summary>
        internal void ReadIdent(Borland.Vcl.Classes.TReader Reader)
        {
            FAdjustSize = Reader.ReadBoolean();
        }

        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool AdjustDockedSize
        {
            get { return FAdjustSize; }
            set { SetBoolean((0), value); }
        }

        [Browsable(true)]
        public TWinControl Control
        {
            get
            {
                return FControl;
            }
            set
            {
                SetControl(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool Docked
        {
            get
            {
                return FDocked;
            }
            set
            {
                SetBoolean((1), value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)1)]
        public ZALNETOR.Vcl.ZALNETORButtonBase.TLMDGlyphKind GlyphKind
        {
            get
            {
                return base.GlyphKind;
            }
            set
            {
                base.GlyphKind = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(1)]
        public int Margin
        {
            get
            {
                return FMargin;
            }
            set
            {
                SetMargin(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)2)]
        public TLMDDockPosition Position
        {
            get
            {
                return FPosition;
            }
            set
            {
                SetPosition(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool ReflectOwnChanges
        {
            get
            {
                return FReflect;
            }
            set
            {
                SetBoolean((2), value);
            }
        }

        /// <summary>
        /// Recreating the button's window runs CreateWnd, which hooks the control's window
        /// procedure again.
        /// </summary>
        [Borland.Delphi.System.MessageMethodAttribute(CM_ZALNETOR_REDOCKBUTTON)]
        public virtual void CMReDock(ref TMessage Message)
        {
            RecreateWnd();
        }

        /// <summary>
        /// Any change to the button's bounds moves the control when reflection is on and a control
        /// is docked.
        /// </summary>
        protected internal override void BoundsChange(TLMDBoundsChangeStates State)
        {
            if (FReflect && HasControl())
                AdjustToButton();
        }

        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            // Hooking after base.CreateWnd means every new button window also hooks the control
            // again.
            InitWndProc();
        }

        protected internal override void DefineProperties(Borland.Vcl.Classes.TFiler Filer)
        {
            base.DefineProperties(Filer);

            // The property is registered with a reader and no writer, so old forms still load it
            // but it is never written again.
            Filer.DefineProperty("AdjustSize", new Borland.Vcl.Classes.TReaderProc(ReadIdent), null, false);
        }

        protected internal void DockControl()
        {
            // Skipped while the component is loading from a stream; otherwise a leftover FChanging
            // is cleared so the adjustment below can run.
            if (HasControl() && !(((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (int)Borland.Vcl.Classes.TComponentState.csLoading)==(int)Borland.Vcl.Classes.TComponentState.csLoading))
            {
                FChanging = false;
                InitWndProc();
                AdjustToControl();
            }
        }

        protected internal override void Loaded()
        {
            base.Loaded();
        }

        protected internal override void MouseDown(TMouseButton Button, Borland.Vcl.Classes.TShiftState Shift, Int32 X, Int32 Y)
        {
            base.MouseDown(Button, Shift, X, Y);
        }

        protected internal override void Notification(Component AComponent, Borland.Vcl.Classes.TOperation Operation)
        {
            base.Notification(AComponent, Operation);

            // Removing the control through SetControl(null) unhooks it and clears the reference.
            if (Object.Equals(AComponent, FControl) && Operation == Borland.Vcl.Classes.TOperation.opRemove)
                SetControl(null);
        }

        protected internal void OwnWndProc(ref TMessage Message)
        {
            if (!FDestroying)
            {
                // The control's own procedure handles the message first; the button reacts only
                // afterwards.
                if (FWndProcOld != null)
                    FWndProcOld(ref Message);

                switch (Message.Msg)
                {
                    case CM_ZALNETOR_SELF_DOCKED:
                        {
                            // Gives the SELF_DOCKED probe a result, which SetControl treats as
                            // already hooked when it is nonzero.
                            Message.Result = Message.GetHashCode();
                        }
                        break;
                    case Borland.Vcl.Messages.Unit.WM_ENABLE:
                        {
                            Enabled = ((int)new TWMEnable(Message).Enabled) != 0;
                        }
                        break;
                    case Borland.Vcl.Messages.Unit.WM_DESTROY:
                        {
                            // The control's window is going away, so the hook is removed. If the
                            // button is not being destroyed itself, the posted message makes it
                            // dock again later; otherwise FDestroying stays set and all later
                            // messages are ignored.
                            RestoreWndProc();
                            if (!(((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (int)Borland.Vcl.Classes.TComponentState.csDestroying)==(int)Borland.Vcl.Classes.TComponentState.csDestroying))
                            {
                                // force a CM_RedockButton message
                                Borland.Vcl.Windows.Unit.PostMessage(Handle, 
                                    (uint)CM_ZALNETOR_REDOCKBUTTON, 0, 0);
                            }
                            else
                                FDestroying = true;
                        }
                        break;
                    case Borland.Vcl.Messages.Unit.WM_SIZE:
                    case Borland.Vcl.Messages.Unit.WM_MOVE:
                        {
                            AdjustToControl();
                        }
                        break;
                    case Borland.Vcl.Messages.Unit.WM_SHOWWINDOW:
                        {
                            // Only at run time: the button hides with the control and, when the
                            // control is shown again, is moved back beside it before it becomes
                            // visible.
                            if (!(((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (int)Borland.Vcl.Classes.TComponentState.csDesigning)==(int)Borland.Vcl.Classes.TComponentState.csDesigning))
                                if ((new TWMShowWindow(Message).Show) == (Borland.Delphi.System.LongBool)0)
                                    Visible = false;
                                else
                                    if (!Visible)
                                    {
                                        AdjustToControl();
                                        Visible = true;
                                    }
                        }
                        break;
                }
            }
        }

        public TLMDDockButton(Component AOwner)
            : base(AOwner) // virtual constructor
        {
            // Defaults: docked, sized to the control, reflecting its own changes, on the right
            // side with a 1-pixel gap, 22x22 with an ellipsis glyph, and no csSetCaption style.
            FAdjustSize = true;
            FDocked = true;
            FMargin = 1;
            FPosition = TLMDDockPosition.dpRight;
            FReflect = true;
            FChanging = false;
            FWndProcOld = null;

            ControlStyle = 
                ControlStyle & (~(TControlStyle.csSetCaption));
            FGlyphKind = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDGlyphKind.gkEllipsis;
            Width = 22;
            Height = 22;
        }

        public override void Destroy()
        {
            // Disposed_ makes repeated calls do nothing; the control is unhooked before the base
            // class tears the button down.
            if (!Disposed_)
            {
                RestoreWndProc();
                FControl = null;

                base.Destroy();
                Disposed_ = true;
            }
        }
    }
}
