using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Printers;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;

namespace ZALNETOR.Vcl.ZALNETORPrinterComboBox
{
	/// <summary>
	/// A drop-down list of the installed printers, the program's current printer selected;
	/// picking an item makes that printer the current one.
	/// </summary>
	public class TLMDPrinterComboBox : TLMDCustomComboBox
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PrinterComboBoxFactory : Borland.Delphi.System.ComponentClass
		{
			public static PrinterComboBoxFactory Instance;

			public PrinterComboBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDPrinterComboBox).TypeHandle;
			}

			static PrinterComboBoxFactory()
			{
				Instance = new PrinterComboBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDPrinterComboBox).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TLMDPrinterComboBox(AOwner);
			}
		}

		static TLMDPrinterComboBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORPrinterComboBox.Unit).TypeHandle);
		}

		public TLMDPrinterComboBox(Component AOwner)
			: base(AOwner)
		{
			Style = TComboBoxStyle.csDropDownList;
			BuildList();
		}

		/// <summary>Fills the list with the printer names and selects the current printer.</summary>
		public void BuildList()
		{
			Items.Assign(Borland.Vcl.Printers.Unit.Printer().Printers);
			ItemIndex = Borland.Vcl.Printers.Unit.Printer().PrinterIndex;
		}

		/// <summary>The picked printer becomes the program's printer.</summary>
		protected internal override void Change()
		{
			if (ItemIndex >= 0)
				Borland.Vcl.Printers.Unit.Printer().PrinterIndex = ItemIndex;
			base.Change();
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORPrinterComboBox unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Printers.Unit).TypeHandle);
		}
	}
}
