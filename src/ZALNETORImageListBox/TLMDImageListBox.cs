using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ZALNETOR.Vcl.ZALNETORCustomImageListBox;

namespace ZALNETOR.Vcl.ZALNETORImageListBox
{
	/// <summary>
	/// The image list box of the palette: the custom image list box (an image from the image list
	/// beside each item) as it is placed on forms.
	/// </summary>
	public class TLMDImageListBox : TLMDCustomImageListBox
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ImageListBoxFactory : Borland.Delphi.System.ComponentClass
		{
			public static ImageListBoxFactory Instance;

			public ImageListBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDImageListBox).TypeHandle;
			}

			static ImageListBoxFactory()
			{
				Instance = new ImageListBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDImageListBox).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TLMDImageListBox(AOwner);
			}
		}

		static TLMDImageListBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORImageListBox.Unit).TypeHandle);
		}

		public TLMDImageListBox(Component AOwner)
			: base(AOwner)
		{
		}
	}
}
