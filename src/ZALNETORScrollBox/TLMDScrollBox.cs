using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORCustomScrollBox;

namespace ZALNETOR.Vcl.ZALNETORScrollBox
{
	/// <summary>
	/// A scroll box with a bevel frame, themes and transparency: TLMDCustomScrollBox with its
	/// bevel, transparency, repaint thinning (InstantUpdate, UpdateDelta) and theme switch
	/// (CtlXP) published.
	/// </summary>
	public class TLMDScrollBox : TLMDCustomScrollBox
	{
		/// <summary>
		/// Class reference of TLMDScrollBox.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TLMDScrollBoxFactory : ComponentClass
		{
			public static TLMDScrollBoxFactory Instance;

			public TLMDScrollBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDScrollBox).TypeHandle;
			}

			static TLMDScrollBoxFactory()
			{
				Instance = new TLMDScrollBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDScrollBox).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDScrollBox(AOwner);
			}
		}

		public TLMDScrollBox(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Browsable(true)]
		[DefaultValue(true)]
		public new bool CtlXP
		{
			get { return base.CtlXP; }
			set { base.CtlXP = value; }
		}

		static TLMDScrollBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
