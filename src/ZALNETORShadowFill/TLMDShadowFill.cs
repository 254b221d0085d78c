using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORGraphicControl;

namespace ZALNETOR.Vcl.ZALNETORShadowFill
{
	/// <summary>
	/// A graphic control that fills the room inside its bevel with a shadow in ShadowColor, as
	/// Style names: sfShadow a traced one (every other pixel, as a tracing shadow is drawn),
	/// sfFullShadow a solid one, sfNone none.
	/// </summary>
	public class TLMDShadowFill : TLMDGraphicControl
	{
		/// <summary>Class reference of TLMDShadowFill (the designer's palette entry).</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ShadowFillFactory : Borland.Delphi.System.ComponentClass
		{
			public static ShadowFillFactory Instance;

			public ShadowFillFactory()
			{
				FInstanceTypeHandle = typeof(TLMDShadowFill).TypeHandle;
			}

			static ShadowFillFactory()
			{
				Instance = new ShadowFillFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDShadowFill).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDShadowFill(AOwner);
			}
		}

		internal TLMDShadowFillStyle FStyle;
		internal TColor FShadowColor;

		public TLMDShadowFill(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FStyle = TLMDShadowFillStyle.sfShadow;
			FShadowColor = TColor.clBtnShadow;
		}

		protected internal override void Paint()
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)
				return;
			TRect r = Bevel.PaintBevel(Canvas, GetClientRect(), Transparent);
			switch (FStyle)
			{
				case TLMDShadowFillStyle.sfShadow:
					ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORFillPattern(Canvas.Handle, r, ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.GetBrushBitmap(FShadowColor));
					break;
				case TLMDShadowFillStyle.sfFullShadow:
					Canvas.Brush.Style = TBrushStyle.bsSolid;
					Canvas.Brush.Color = FShadowColor;
					Canvas.FillRect(r);
					break;
			}
		}

		[Browsable(true)]
		[DefaultValue(TLMDShadowFillStyle.sfShadow)]
		public TLMDShadowFillStyle Style
		{
			get { return FStyle; }
			set
			{
				if (value != FStyle)
				{
					FStyle = value;
					InvalidateControl();
				}
			}
		}

		[Browsable(true)]
		public TColor ShadowColor
		{
			get { return FShadowColor; }
			set
			{
				if (value != FShadowColor)
				{
					FShadowColor = value;
					InvalidateControl();
				}
			}
		}

		static TLMDShadowFill()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORShadowFill unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraphicControl.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
		}
	}
}
