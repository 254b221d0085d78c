using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORCustomButton;

namespace ZALNETOR.Vcl.ZALNETORButton
{
	/// <summary>
	/// The push button of the library: TLMDCustomButton with its properties published. It draws
	/// its glyph and caption in the chosen button style, closes a modal form with its
	/// ModalResult and can open a drop-down menu.
	/// </summary>
	public class TLMDButton : TLMDCustomButton
	{
		/// <summary>
		/// Class reference of TLMDButton.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TLMDButtonFactory : ComponentClass
		{
			public static TLMDButtonFactory Instance;

			public TLMDButtonFactory()
			{
				FInstanceTypeHandle = typeof(TLMDButton).TypeHandle;
			}

			static TLMDButtonFactory()
			{
				Instance = new TLMDButtonFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDButton).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDButton(AOwner);
			}
		}

		public TLMDButton(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		static TLMDButton()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
