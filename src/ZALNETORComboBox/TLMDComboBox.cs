using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;

namespace ZALNETOR.Vcl.ZALNETORComboBox
{
	/// <summary>
	/// The combo box of the palette: the custom combo box (flat border, incremental search, MRU
	/// section, focus control, drop-down width) as it is placed on forms.
	/// </summary>
	public class TLMDComboBox : TLMDCustomComboBox
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ComboBoxFactory : Borland.Delphi.System.ComponentClass
		{
			public static ComboBoxFactory Instance;

			public ComboBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDComboBox).TypeHandle;
			}

			static ComboBoxFactory()
			{
				Instance = new ComboBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDComboBox).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TLMDComboBox(AOwner);
			}
		}

		static TLMDComboBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORComboBox.Unit).TypeHandle);
		}

		public TLMDComboBox(Component AOwner)
			: base(AOwner)
		{
		}
	}
}
