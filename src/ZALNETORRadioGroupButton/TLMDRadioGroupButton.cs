/*
 * Implements one button inside a radio group whose Parent must be a TLMDCustomRadioGroup, since
 * every handler casts to it and another type makes the cast throw. Keyboard messages are handled
 * by the button first and then sent to the group's window with SendMessage. Mouse messages go to
 * the group first and are then handled here. Editing rights and double clicks are deferred to the
 * group. The group constructor registers the button, and Destroy unregisters it from its owner.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORRadioButton;

namespace ZALNETOR.Vcl.ZALNETORRadioGroupButton
{
    #region TLMDRadioGroupButton
    public class TLMDRadioGroupButton : TLMDRadioButton
    {
        /// <summary>
        /// SendMessage waits for the group's window procedure to return, so the group sees each key
        /// after this button has processed it.
        /// </summary>
        [Borland.Delphi.System.MessageMethodAttribute((int)Borland.Vcl.Messages.WM.KEYDOWN)]
        public virtual void WMKeyDown(ref Borland.Vcl.Messages.TWMKey Msg)
        {
            base.WMKeyDown(ref Msg);
            Borland.Vcl.Windows.Unit.SendMessage(((Borland.Vcl.Controls.TWinControl)((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent)).Handle, Msg.Msg, (int)Msg.CharCode, Msg.KeyData);
        }
        [Borland.Delphi.System.MessageMethodAttribute((int)Borland.Vcl.Messages.WM.KEYUP)]
        public virtual void WMKeyUp(ref Borland.Vcl.Messages.TWMKey Msg)
        {
            base.WMKeyUp(ref Msg);
            Borland.Vcl.Windows.Unit.SendMessage(((Borland.Vcl.Controls.TWinControl)((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent)).Handle, Msg.Msg, (int)Msg.CharCode, Msg.KeyData);
        }
        [Borland.Delphi.System.MessageMethodAttribute((int)Borland.Vcl.Messages.WM.CHAR)]
        public virtual void WMKey(ref Borland.Vcl.Messages.TWMKey Msg)
        {
            base.WMChar(ref Msg);
            Borland.Vcl.Windows.Unit.SendMessage(((Borland.Vcl.Controls.TWinControl)((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent)).Handle, Msg.Msg, (int)Msg.CharCode, Msg.KeyData);
            // When the group refuses changes, character codes 8 (backspace) and 32 (space) are
            // cleared and Result set to 0 after forwarding; the caller sees this through the ref
            // parameter.
            if ((Msg.CharCode == 8) || (Msg.CharCode == 32))
                if (!((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent).CanModify())
                {
                    Msg.CharCode = Convert.ToUInt16(0);
                    Msg.Result = 0;
                };
        }
        [Borland.Delphi.System.MessageMethodAttribute((int)Borland.Vcl.Messages.WM.LBUTTONDOWN)]
        public virtual void WMLMouseDown(ref Borland.Vcl.Messages.TWMMouse Msg)
        {
            // The original wParam and lParam are forwarded unchanged before this button's own
            // handler runs.
            Borland.Vcl.Windows.Unit.SendMessage(((Borland.Vcl.Controls.TWinControl)((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent)).Handle, Msg.Msg, Msg.OriginalMessage.WParam, Msg.OriginalMessage.LParam);
            this.WMLButtonDown(ref Msg);
        }
        [Borland.Delphi.System.MessageMethodAttribute((int)Borland.Vcl.Messages.WM.LBUTTONUP)]
        public virtual void WMLMouseUp(ref Borland.Vcl.Messages.TWMMouse Msg)
        {
            Borland.Vcl.Windows.Unit.SendMessage(((Borland.Vcl.Controls.TWinControl)((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent)).Handle, Msg.Msg, Msg.OriginalMessage.WParam, Msg.OriginalMessage.LParam);
            this.WMLButtonUp(ref Msg);
            // At run time only, a checked button whose group has no selection (ItemIndex -1) or
            // selects another button triggers the group's Click. For example, with ItemIndex 2 and
            // this button at index 0 just checked, Click fires.
            if (((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (1 << ((int)Borland.Vcl.Classes.TComponentState.csDesigning))) == 0)
                if (Checked)
                {
                    var Grp = (ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent;
                    if ((Grp.ItemIndex == -1) || !Equals(Grp.Buttons[Grp.ItemIndex] as TLMDRadioGroupButton, this))
                        ((Borland.Vcl.Controls.TControl)Grp).Click();
                };
        }
        [Borland.Delphi.System.MessageMethodAttribute((int)Borland.Vcl.Messages.WM.RBUTTONDOWN)]
        public virtual void WMRMouseDown(ref Borland.Vcl.Messages.TWMMouse Msg)
        {
            Borland.Vcl.Windows.Unit.SendMessage(((Borland.Vcl.Controls.TWinControl)((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent)).Handle, Msg.Msg, Msg.OriginalMessage.WParam, Msg.OriginalMessage.LParam);
            this.WMRButtonDown(ref Msg);
        }
        [Borland.Delphi.System.MessageMethodAttribute((int)Borland.Vcl.Messages.WM.RBUTTONUP)]
        public virtual void WMRMouseUp(ref Borland.Vcl.Messages.TWMMouse Msg)
        {
            Borland.Vcl.Windows.Unit.SendMessage(((Borland.Vcl.Controls.TWinControl)((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent)).Handle, Msg.Msg, Msg.OriginalMessage.WParam, Msg.OriginalMessage.LParam);
            this.WMRButtonUp(ref Msg);
        }
        [Borland.Delphi.System.MessageMethodAttribute((int)Borland.Vcl.Messages.WM.MOUSEMOVE)]
        public virtual void WMMouseMove(ref Borland.Vcl.Messages.TWMMouse Msg)
        {
            Borland.Vcl.Windows.Unit.SendMessage(((Borland.Vcl.Controls.TWinControl)((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent)).Handle, Msg.Msg, Msg.OriginalMessage.WParam, Msg.OriginalMessage.LParam);
            this.WMMOUSEMOVE(ref Msg);
        }
        /// <summary>
        /// Editing rights belong to the group; the button returns the group's answer.
        /// </summary>
        protected internal override bool CanModify()
        {
            return ((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent).CanModify();
        }
        protected internal override void SetChecked(bool aValue)
        {
            base.SetChecked(aValue);
        }
        /// <summary>
        /// Empty override: scale changes passed to this button are not applied.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
        }
        /// <summary>
        /// After its own double-click handling, the button raises the group's OnDblClick, if
        /// assigned, with the group as sender.
        /// </summary>
        protected internal override void DblClick()
        {
            base.DblClick();
            if (((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent).OnDblClick != null)
                ((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent).OnDblClick(((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)this.Parent));
        }
        /// <summary>
        /// The button starts hidden and transparent with csReplicatable added. It then registers
        /// with the group, copies the group's Enabled state and finally becomes its child.
        /// </summary>
        public TLMDRadioGroupButton(ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup Group, RadioGroupKind kind = default(RadioGroupKind)) : base(Group)
        {
            ControlStyle = ControlStyle | ((Borland.Vcl.Controls.TControlStyle)(1 << ((int)Borland.Vcl.Controls.TControlStyle.csReplicatable)));
            Visible = false;
            ParentShowHint = false;
            Transparent = true;
            Group.RegisterButton(this);
            Enabled = Group.Enabled;
            Parent = Group;
        }
        /// <summary>
        /// Unregisters from its Owner, cast to the group type, before base teardown; Disposed_
        /// keeps this to one run.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                ((ZALNETOR.Vcl.ZALNETORCustomRadioGroup.TLMDCustomRadioGroup)Borland.Vcl.Classes.TComponentHelper.get_Owner(this)).UnRegisterButton(this);
                base.Destroy();
                Disposed_ = true;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public new bool Transparent
        {
            get => base.Transparent;
            set => base.Transparent = value;
        }
        static TLMDRadioGroupButton()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
        /// <summary>
        /// Builds a button for any owner without the group setup of the other constructor: no
        /// registration, no Parent and no style changes.
        /// </summary>
        public TLMDRadioGroupButton(System.ComponentModel.Component aOwner) : base(aOwner)
        {
        }
    }
    #endregion
}
