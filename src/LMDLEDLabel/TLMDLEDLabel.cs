/*
 * Adds no behaviour of its own: it republishes inherited properties as browsable and makes the
 * protected Value public, so code outside the class can set the integer shown in lsInteger style.
 * Its nested factory does the same job as the base class's factory, but creates this type.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl
{
namespace LMDLEDLabel
{
	public class TLMDLEDLabel : ZALNETOR.Vcl.LMDLEDCustomLabel.TLMDLEDCustomLabel
	{
		public class LEDLabelFactory : Borland.Delphi.System.ComponentClass
		{
			public static LEDLabelFactory Instance;

			public LEDLabelFactory()
			{
				FInstanceTypeHandle = typeof(TLMDLEDLabel).TypeHandle;
			}

			static LEDLabelFactory()
			{
				Instance = new LEDLabelFactory();
				// Runs this type's static constructor before any instance is built through the
				// factory.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDLEDLabel).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDLEDLabel(AOwner);
			}
		}

		[Browsable(true)]
		[ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
		public string About
		{
			[return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
			get	{return base.About;}
			[param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
			set	{base.About = value;}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public Borland.Vcl.Controls.TAlign Align
		{
			get	{return base.Align;}
			set	{base.Align = value;}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool AutoSize
		{
			get	{return base.AutoSize;}
			set	{base.AutoSize = value;}
		}

		[Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
		{
			get	{return base.Bevel;}
			set	{base.Bevel = value;}
		}

		[return: Borland.Vcl.Controls.TCaption]
		public string get_Caption()
		{
			return base.Caption;
		}

		public void set_Caption([In][Borland.Vcl.Controls.TCaption] string Value)
		{
			base.Caption = Value;
		}

		public bool stored_Caption()
		{
			return base.stored_Caption();
		}

		[Browsable(true)]
		[DefaultValue((short)2)]
		public byte Digits
		{
			get	{return base.Digits;}
			set	{base.Digits = value;}
		}

		[Browsable(true)]
		public ZALNETOR.Vcl.LMDLED.TLMDLED LED
		{
			get	{return base.LED;}
			set	{base.LED = value;}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public ZALNETOR.Vcl.LMDLED.TLMDLEDStyle Style
		{
			get	{return base.Style;}
			set	{base.Style = value;}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Transparent
		{
			get	{return base.Transparent;}
			set	{base.Transparent = value;}
		}

		/// <summary>
		/// The setter repaints only when Style is lsInteger; otherwise it just stores the number.
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public int Value
		{
			get	{return base.Value;}
			set	{base.Value = value;}
		}

		/// <summary>
		/// All setup, including creating the LED, happens in the base constructor.
		/// </summary>
		public TLMDLEDLabel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
}
