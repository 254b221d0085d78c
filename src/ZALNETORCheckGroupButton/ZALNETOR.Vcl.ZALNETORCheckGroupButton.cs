/*
 * Implements one check box inside a check group. It registers with the group when created and
 * unregisters when destroyed. It defers CanModify to the group, and after handling each key-down
 * and character message itself it forwards the message to the group's window.
 */
namespace ZALNETOR.Vcl.ZALNETORCheckGroupButton {
	using System.Drawing;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using ZALNETOR.Vcl.ZALNETORCustomCheckGroup;
	using ZALNETOR.Vcl.ZALNETORCheckBox;
	using Borland.Vcl.Graphics;
	using static Borland.Vcl.Graphics.Unit;
	using static ZALNETOR.Vcl.ZALNETORCustomCheckGroup.Unit;
	using Borland.Vcl.Controls;
	using static Borland.Vcl.Controls.Unit;
	using static Borland.Vcl.Classes.Unit;
	using Borland.Delphi.System;

	public class TLMDCheckGroupButton : TLMDCheckBox {
	    [MessageMethod(0x0100)]
	    public virtual void WMKeyDown(ref Borland.Vcl.Messages.TWMKey Msg) {
	      base.WMKeyDown(ref Msg);
	      // The group receives the same message code, key code and key data.
	      Borland.Vcl.Windows.Unit.SendMessage(((TLMDCustomCheckGroup) (Parent)).Handle, Msg.Msg, (int)Msg.CharCode, Msg.KeyData);
	    }
	    
	    [MessageMethod(0x0102)]
	    public virtual void WMKey(ref Borland.Vcl.Messages.TWMKey Msg) {
	      base.WMChar(ref Msg);
	      Borland.Vcl.Windows.Unit.SendMessage(((TLMDCustomCheckGroup) (Parent)).Handle, Msg.Msg, (int)Msg.CharCode, Msg.KeyData);
	      // For backspace (8) and space (32), when the group refuses changes, CharCode and Result
	      // are set to 0; this happens only after base handling and forwarding.
	      if (Msg.CharCode == 8 || Msg.CharCode == 32) if (!CanModify()) {
	        Msg.CharCode = 0;
	        Msg.Result = 0;
	      }
	    }
	    
	    protected internal override bool CanModify() {
	      return ((TLMDCustomCheckGroup) (Parent)).CanModify();
	    }
	    
	    /// <summary>
	    /// Left empty, so scaling requests leave the button's size and position unchanged.
	    /// </summary>
	    protected internal override void ChangeScale(int M, int D) {
	    }
	    
	    protected internal override void Toggle() {
	      base.Toggle();
	    }
	    
	    /// <summary>
	    /// The button starts hidden and transparent, is registered with the group before Parent is
	    /// set, and takes the group's Enabled state.
	    /// </summary>
	    public TLMDCheckGroupButton(TLMDCustomCheckGroup Group, [In, DefaultParameterValue((CheckGroupOption)0)] CheckGroupOption option) : base(Group) {
	      ControlStyle = ControlStyle|TControlStyle.csReplicatable;
	      Visible = false;
	      ParentShowHint = false;
	      Transparent = true;
	      Group.RegisterButton(this);
	      Enabled = Group.Enabled;
	      Parent = Group;
	    }
	    
	    /// <summary>
	    /// This overload does not register the button with any group.
	    /// </summary>
	    public TLMDCheckGroupButton(Component aOwner) : base(aOwner) {}
	    
	    public override void Destroy() {
	      // The owner is cast to the group and the button is unregistered before the inherited
	      // teardown; Disposed_ keeps this from running twice.
	      if (!Disposed_) {
	        ((TLMDCustomCheckGroup) (GetOwner())).UnRegisterButton(this);
	        base.Destroy();
	        Disposed_ = true;
	      }
	    }
	    
	    [
	      Browsable(false)
	    ]
	    public bool Transparent {
	      get { return base.Transparent; }
	      set { base.Transparent = value; }
	    }
	}
}
