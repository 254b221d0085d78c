using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.ComCtrls;

namespace ZALNETOR.Vcl.ZALNETORPageControl;

/// <summary>
/// The page of TLMDPageControl: a tab sheet registered under its own class name, so forms that
/// name it stream their pages in.
/// </summary>
public class TLMDTabSheet : TTabSheet
{
	[CLSCompliant(false)]
	[ComVisible(false)]
	public class TabSheetFactory : Borland.Delphi.System.ComponentClass
	{
		public static TabSheetFactory Instance;

		public TabSheetFactory()
		{
			FInstanceTypeHandle = typeof(TLMDTabSheet).TypeHandle;
		}

		static TabSheetFactory()
		{
			Instance = new TabSheetFactory();
			RuntimeHelpers.RunClassConstructor(typeof(TLMDTabSheet).TypeHandle);
		}

		public override object CreateInstance(Component AOwner)
		{
			return new TLMDTabSheet(AOwner);
		}
	}

	public TLMDTabSheet(Component AOwner)
		: base(AOwner)
	{
	}
}
