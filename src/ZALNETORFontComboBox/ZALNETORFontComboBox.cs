using System;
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
using ZALNETOR.Vcl.ZALNETORFontDialog;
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
}
