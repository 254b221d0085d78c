using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using Win = Borland.Vcl.Windows.Unit;
using ZALNETOR.Vcl.ZALNETORCustomMaskEdit;

namespace ZALNETOR.Vcl.ZALNETORCustomExtCombo
{
	/// <summary>
	/// An edit with a drop-down button (its first built-in button) that drops a control down
	/// under the edit, as a popup window over the form (its parent stays the combo): a
	/// descendant makes the control (CreateControl), sets it up once
	/// (ModifyControl), sizes it before each drop (ReModifyControl) and shows the current value in
	/// it (DisplayControl). The button, F4 or Alt+Up/Down open and close it; Return or a choice
	/// in the control closes it accepting (Accept), Escape, a click on the edit or leaving the
	/// edit closes it cancelling (Cancel). Up and Down step through the values (DoUpKey,
	/// DoDownKey). OnAllowDrop may refuse a drop.
	/// </summary>
	public abstract class TLMDCustomExtCombo : TLMDCustomMaskEdit
	{
		protected internal TWinControl FControl;
		internal bool FDroppedDown;
		internal int FDropDownWidth;
		internal TLMDAllowDropEvent FOnAllowDrop;

		public TLMDCustomExtCombo(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			FCustomButtonStyle = ZALNETOR.Vcl.ZALNETORButtonBase.TLMDUserButtonStyle.ubsCombo;
			CustomButtons.Add();
			Init();
		}

		/// <summary>Makes the control that drops down, into FControl.</summary>
		protected internal abstract void CreateControl();

		/// <summary>Sets the new control up, once.</summary>
		protected internal virtual void ModifyControl()
		{
		}

		/// <summary>Sizes the control before it drops down.</summary>
		protected internal virtual void ReModifyControl()
		{
		}

		/// <summary>Shows the current value in the control once it is down.</summary>
		protected internal virtual void DisplayControl()
		{
		}

		protected internal virtual void BeforeDropDown()
		{
		}

		/// <summary>Takes the value chosen in the control.</summary>
		protected internal virtual void Accept()
		{
		}

		/// <summary>Drops what was chosen in the control.</summary>
		protected internal virtual void Cancel()
		{
		}

		protected internal virtual TWinControl GetControl()
		{
			return FControl;
		}

		protected internal virtual void DoDownKey()
		{
		}

		protected internal virtual void DoUpKey()
		{
		}

		/// <summary>Puts the edit's settings for this kind of combo; run at creation.</summary>
		public virtual void Init()
		{
		}

		/// <summary>Makes the control and sets it up, hidden, on the combo.</summary>
		protected internal void CreateAndSetup()
		{
			CreateControl();
			FControl.Visible = false;
			FControl.Parent = this;
			ModifyControl();
		}

		/// <summary>
		/// Drops the control down under the edit, unless OnAllowDrop refuses: its window becomes a
		/// popup window, so the combo's bounds do not clip it, placed on the screen under the edit.
		/// </summary>
		public void DropDown()
		{
			TWinControl control = GetControl();
			if (FDroppedDown || control == null)
				return;
			bool allow = true;
			if (FOnAllowDrop != null)
				FOnAllowDrop(this, ref allow);
			if (!allow)
				return;
			BeforeDropDown();
			ReModifyControl();
			uint wnd = control.Handle;
			TPoint p = Parent.ClientToScreen(new TPoint(Left, Top + Height));
			Win.SetWindowLong(wnd, Win.GWL_STYLE,
				(Win.GetWindowLong(wnd, Win.GWL_STYLE) & ~(int)Win.WS_CHILD) | unchecked((int)Win.WS_POPUP));
			Win.SetWindowPos(wnd, Win.HWND_TOP, p.X, p.Y, control.Width, control.Height, Win.SWP_NOACTIVATE);
			FDroppedDown = true;
			control.Visible = true;
			DisplayControl();
		}

		/// <summary>Closes the drop-down, taking (aAccept) or dropping what was chosen in it.</summary>
		public void Close(bool aAccept)
		{
			if (!FDroppedDown)
				return;
			FDroppedDown = false;
			GetControl().Visible = false;
			if (aAccept)
				Accept();
			else
				Cancel();
		}

		/// <summary>Opens the drop-down, or closes it accepting when it is open.</summary>
		public void DoDropDownClick(object Sender)
		{
			if (FDroppedDown)
				Close(true);
			else
			{
				if (!Focused() && CanFocus())
					SetFocus();
				DropDown();
			}
		}

		protected internal override void DoAClick(object Btn, int index)
		{
			base.DoAClick(Btn, index);
			if (index == 0)
				DoDropDownClick(this);
		}

		protected internal override void GetCommandKey(ref ushort KeyCode, TShiftState Shift)
		{
			switch (KeyCode)
			{
				case 115: // VK_F4
					DoDropDownClick(this);
					KeyCode = 0;
					return;
				case 38: // VK_UP
				case 40: // VK_DOWN
					if ((Shift & TShiftState.ssAlt) != 0)
						DoDropDownClick(this);
					else if (KeyCode == 38)
						DoUpKey();
					else
						DoDownKey();
					KeyCode = 0;
					return;
				case 13: // VK_RETURN
				case 27: // VK_ESCAPE
					if (FDroppedDown)
					{
						Close(KeyCode == 13);
						KeyCode = 0;
						return;
					}
					break;
			}
			base.GetCommandKey(ref KeyCode, Shift);
		}

		/// <summary>A click on the edit while the control is down closes it, cancelling.</summary>
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (FDroppedDown)
				Close(false);
			base.MouseDown(Button, Shift, X, Y);
		}

		[MessageMethod(8)]
		public override void WMKillFocus(ref TWMKillFocus Msg)
		{
			base.WMKillFocus(ref Msg);
			if (FDroppedDown)
				Close(false);
		}

		/// <summary>Whether the control is down.</summary>
		[Browsable(false)]
		public bool DroppedDown
		{
			get { return FDroppedDown; }
		}

		/// <summary>The width of the control when down; 0 gives the edit's width.</summary>
		[Browsable(true)]
		[DefaultValue(0)]
		public int DropDownWidth
		{
			get { return FDropDownWidth; }
			set { FDropDownWidth = value; }
		}

		[Browsable(true)]
		public TLMDAllowDropEvent OnAllowDrop
		{
			get { return FOnAllowDrop; }
			set { FOnAllowDrop = value; }
		}

		static TLMDCustomExtCombo()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORCustomExtCombo unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomMaskEdit.Unit).TypeHandle);
		}
	}
}
