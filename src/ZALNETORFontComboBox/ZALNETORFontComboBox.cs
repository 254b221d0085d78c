using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
namespace ZALNETOR.Vcl.ZALNETORFontComboBox
{
	#region complex datatypes

	/// <summary>
	/// DC is held as a uint.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
    internal struct FontComboDrawContext
	{
		public uint DC;
	}

	#endregion

	#region fields / properties

	/// <summary>
	/// Lets a control receive a handler for font changes.
	/// </summary>
	public interface IFontChangingControl
	{
		void SetFontChange(TNotifyEvent AEvent);
	}

	/// <summary>
	/// Six options; foDisplaySelectedFont = 1 &lt;&lt; 5 = 32.
	/// </summary>
	public enum TLMDFontCBOption : byte { foPrinterFonts, foScreenFonts, foTrueTypeOnly, foDisplayFont, foDisplaySymbol, foDisplaySelectedFont };
	/// <summary>
	/// The set is byte-backed, so at most eight options fit.
	/// </summary>
	[TSetElementType(typeof(TLMDFontCBOption)), Flags]
	public enum TLMDFontCBOptions : byte { foPrinterFonts = 1 << (int)TLMDFontCBOption.foPrinterFonts, foScreenFonts = 1 << (int)TLMDFontCBOption.foScreenFonts, foTrueTypeOnly = 1 << (int)TLMDFontCBOption.foTrueTypeOnly, foDisplayFont = 1 << (int)TLMDFontCBOption.foDisplayFont, foDisplaySymbol = 1 << (int)TLMDFontCBOption.foDisplaySymbol, foDisplaySelectedFont = 1 << (int)TLMDFontCBOption.foDisplaySelectedFont };
	/// <summary>
	/// Chooses where the font example is shown.
	/// </summary>
	public enum TLMDFontComboExampleAlign : byte { eaComboBox, eaDropDownList };

	#endregion

	/// <summary>
	/// A drop-down list of the font names: the screen's fonts with foScreenFonts, the printer's
	/// with foPrinterFonts (the stand-in has no printer, so none), sorted, each drawn in its own
	/// font with foDisplayFont. FontName is the selected name.
	/// </summary>
	public class TLMDFontComboBox : TLMDCustomComboBox
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class FontComboBoxFactory : Borland.Delphi.System.ComponentClass
		{
			public static FontComboBoxFactory Instance;

			public FontComboBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDFontComboBox).TypeHandle;
			}

			static FontComboBoxFactory()
			{
				Instance = new FontComboBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDFontComboBox).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TLMDFontComboBox(AOwner);
			}
		}

		internal TLMDFontCBOptions FOptions;
		internal TLMDFontComboExampleAlign FExampleAlign;

		static TLMDFontComboBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFontComboBox.Unit).TypeHandle);
		}

		public TLMDFontComboBox(Component AOwner)
			: base(AOwner)
		{
			Style = TComboBoxStyle.csOwnerDrawFixed;
			Sorted = true;
			FOptions = TLMDFontCBOptions.foScreenFonts | TLMDFontCBOptions.foDisplayFont;
			FExampleAlign = TLMDFontComboExampleAlign.eaDropDownList;
			BuildList();
		}

		/// <summary>Fills the list from the font sources chosen in Options; the selected name is kept.</summary>
		public void BuildList()
		{
			string old = FontName;
			Items.BeginUpdate();
			try
			{
				Items.Clear();
				if ((FOptions & TLMDFontCBOptions.foScreenFonts) != 0)
					for (int i = 0; i < Borland.Vcl.Forms.Unit.Screen.Fonts.Count; i++)
						if (Items.IndexOf(Borland.Vcl.Forms.Unit.Screen.Fonts[i]) < 0)
							Items.Add(Borland.Vcl.Forms.Unit.Screen.Fonts[i]);
			}
			finally
			{
				Items.EndUpdate();
			}
			ItemIndex = Items.IndexOf(old);
		}

		[Browsable(true)]
		public TLMDFontCBOptions Options
		{
			get => FOptions;
			set
			{
				if (value != FOptions)
				{
					FOptions = value;
					BuildList();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		public TLMDFontComboExampleAlign ExampleAlign
		{
			get => FExampleAlign;
			set => FExampleAlign = value;
		}

		/// <summary>The selected font name, "" when none; a name not in the list selects nothing.</summary>
		[Browsable(false)]
		public string FontName
		{
			get => ItemIndex < 0 ? "" : Items[ItemIndex];
			set => ItemIndex = Items.IndexOf(value);
		}

		/// <summary>With foDisplayFont each name is written in the font it names.</summary>
		protected internal override void DrawItem(int Index, Borland.Vcl.Types.TRect Rect, TOwnerDrawState State)
		{
			if ((FOptions & TLMDFontCBOptions.foDisplayFont) != 0 && Index >= 0 && Index < Items.Count)
				Canvas.Font.Name = Items[Index];
			base.DrawItem(Index, Rect, State);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORFontComboBox unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
		}
	}
}
