using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomMaskEdit;
using ZALNETOR.Vcl.ZALNETORSpinButton;

namespace ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit
{
	/// <summary>
	/// A number edit with a spin button at its right edge: the upper half, the Up key or the
	/// wheel forward add Increment to the value, the lower half and the Down key take it away.
	/// When MinValue is below MaxValue the value stays between them.
	/// </summary>
	public class TLMDCustomExtSpinEdit : TLMDCustomMaskEdit
	{
		internal TLMDSpinButton FSpinBtn;
		internal int FIncrement;
		internal int FSpinBtnWidth;

		public TLMDCustomExtSpinEdit(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			FIncrement = 1;
			FSpinBtnWidth = 15;
			FSpinBtn = new TLMDSpinButton(this);
			FSpinBtn.SpinButtons = TLMDSpinButtons.sbUp | TLMDSpinButtons.sbDown;
			FSpinBtn.OnTopClick += new TNotifyEvent(DoSpinUp);
			FSpinBtn.OnBottomClick += new TNotifyEvent(DoSpinDown);
			FSpinBtn.Parent = this;
			MaskType = TLMDMaskType.meInteger;
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				FSpinBtn.set_OnTopClick(null);
				FSpinBtn.set_OnBottomClick(null);
				base.Destroy();
			}
		}

		internal void DoSpinUp(object Sender)
		{
			Step(FIncrement);
		}

		internal void DoSpinDown(object Sender)
		{
			Step(-FIncrement);
		}

		/// <summary>
		/// Adds aDelta to the value, kept within MinValue..MaxValue when that range is set; a
		/// read-only edit does not change.
		/// </summary>
		protected internal virtual void Step(int aDelta)
		{
			if (ReadOnly) return;
			double v = (double)Value + aDelta;
			if (MinValue < MaxValue)
			{
				if (v < MinValue) v = MinValue;
				if (v > MaxValue) v = MaxValue;
			}
			if (v != Value)
			{
				Value = (int)v;
				Modified = true;
				Change();
			}
		}

		/// <summary>Leaving the edit brings a typed value within MinValue..MaxValue.</summary>
		protected internal override void DoExit()
		{
			Step(0);
			base.DoExit();
		}

		/// <summary>The spin button takes its width off the right of the text area.</summary>
		protected internal override void ModifyPaintRect()
		{
			base.ModifyPaintRect();
			FPaintRect.Right = FPaintRect.Right - FSpinBtnWidth;
			if (FSpinBtn != null)
				FSpinBtn.SetBounds(FPaintRect.Right, FPaintRect.Top, FSpinBtnWidth, FPaintRect.Bottom - FPaintRect.Top);
		}

		protected internal override void GetCommandKey(ref ushort KeyCode, TShiftState Shift)
		{
			// Up and down step the value instead of moving the caret.
			if (KeyCode == 38 || KeyCode == 40)
			{
				Step(KeyCode == 38 ? FIncrement : -FIncrement);
				KeyCode = 0;
				return;
			}
			base.GetCommandKey(ref KeyCode, Shift);
		}

		/// <summary>The number shown; set, it is written in the edit's number format.</summary>
		[Browsable(true)]
		public int Value
		{
			get
			{
				// An integer edit reads as one; other number types are rounded; text that is no
				// number reads as 0.
				try { return MaskType == TLMDMaskType.meInteger ? AsInteger() : (int)Math.Round(AsFloat()); }
				catch (Exception) { return 0; }
			}
			set { SetValue(value); }
		}

		[Browsable(true)]
		[DefaultValue(1)]
		public int Increment
		{
			get { return FIncrement; }
			set { FIncrement = value; }
		}

		[Browsable(true)]
		public new double MinValue { get { return base.MinValue; } set { base.MinValue = value; } }

		[Browsable(true)]
		public new double MaxValue { get { return base.MaxValue; } set { base.MaxValue = value; } }

		/// <summary>Whether the two halves of the spin button are split diagonally.</summary>
		[Browsable(true)]
		public bool SpinBtnDiag
		{
			get { return FSpinBtn.FSkew; }
			set
			{
				FSpinBtn.FSkew = value;
				FSpinBtn.Invalidate();
			}
		}

		/// <summary>The spin button.</summary>
		[Browsable(false)]
		public TLMDSpinButton SpinBtn
		{
			get { return FSpinBtn; }
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORCustomExtSpinEdit unit: the units it uses are initialized first.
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
