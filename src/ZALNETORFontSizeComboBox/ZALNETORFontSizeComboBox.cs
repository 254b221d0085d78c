/*
 * Provides a combo box of point sizes and the factory that creates it. The box's static
 * constructor forces the Unit class constructor, which initializes the System and StdCtrls units,
 * and the factory's static constructor in turn forces the box's, so start-up is done before any
 * box is built. Each instance gets the sixteen sizes in FSizes as text items.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;
using ZALNETOR.Vcl.ZALNETORFontComboBox;
using ZALNETOR.Vcl.ZALNETORListBox;
using Borland.Vcl.Forms;
using Borland.Vcl.Menus;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.WinUtils;
namespace ZALNETOR.Vcl.ZALNETORFontSizeComboBox
{
	#region complex datatypes

	[StructLayout(LayoutKind.Auto)]
    internal struct FontSizeComboDrawContext
	{
		public uint DC;
	}

	[StructLayout(LayoutKind.Auto)]
    internal struct FontSizeComboHolder
	{
		public TLMDFontSizeComboBox FontSizeComboBox;
	}

	[StructLayout(LayoutKind.Auto)]
    internal struct FontSizeComboMeasureContext
	{
		public uint DC;
	}

	#endregion

	/// <summary>
	/// A combo box of font sizes in points: the usual sizes, smallest first. The text may be typed;
	/// FontSize reads it as a number (0 when it is none) and writing it selects or shows the size.
	/// </summary>
	public class TLMDFontSizeComboBox : TLMDCustomComboBox
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class FontSizeComboBoxFactory : Borland.Delphi.System.ComponentClass
		{
			public static FontSizeComboBoxFactory Instance;

			public FontSizeComboBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDFontSizeComboBox).TypeHandle;
			}

			/// <summary>
			/// Creates the shared Instance and then runs the box's class constructor, so unit
			/// start-up is finished before CreateInstance is called.
			/// </summary>
			static FontSizeComboBoxFactory()
			{
				Instance = new FontSizeComboBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDFontSizeComboBox).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TLMDFontSizeComboBox(AOwner);
			}
		}

		/// <summary>
		/// Ascending point sizes, added as items in array order, 8 first and 72 last.
		/// </summary>
		internal static readonly int[] FSizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };

		static TLMDFontSizeComboBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFontSizeComboBox.Unit).TypeHandle);
		}

		public TLMDFontSizeComboBox(Component AOwner)
			: base(AOwner)
		{
			for (int i = 0; i < FSizes.Length; i++)
				Items.Add(FSizes[i].ToString());
		}

		[Browsable(false)]
		public int FontSize
		{
			get
			{
				int size;
				// The text is trimmed before parsing; text that is not a whole number, or is 0 or
				// negative, gives 0, so " 14 " gives 14 and "-3" gives 0.
				return int.TryParse(Text.Trim(), out size) && size > 0 ? size : 0;
			}
			set
			{
				// A listed size is selected; otherwise IndexOf gives -1 and the size is written as
				// the text instead, so 13 leaves nothing selected and shows "13".
				ItemIndex = Items.IndexOf(value.ToString());
				if (ItemIndex < 0)
					Text = value.ToString();
			}
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORFontSizeComboBox unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
		}
	}
}
