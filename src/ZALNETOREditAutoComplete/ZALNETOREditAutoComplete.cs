/*
 * Declares the auto-completion types of an edit control: completion modes, extra triggers and
 * sources, each with a flag set, an internal record holding one entry's text, and the callback
 * raised before text is added. Only one source, a string list, is declared.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Menus;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORCustomListBox;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORListBox;
namespace ZALNETOR.Vcl.ZALNETOREditAutoComplete
{
	#region complex datatypes

	[StructLayout(LayoutKind.Auto)]
    internal struct AutoCompleteEntry
	{
		public string aText;
	}

	#endregion

	#region fields / properties

	public enum TLMDAutoCompleteMode : byte { amText, amPopup };
	public enum TLMDAutoCompleteAddOn : byte { aaControlExit, aaControlReturn };
	[TSetElementType(typeof(TLMDAutoCompleteAddOn)), Flags]
	public enum TLMDAutoCompleteAddOns : byte { aaControlExit = 1 << (int)TLMDAutoCompleteAddOn.aaControlExit, aaControlReturn = 1 << (int)TLMDAutoCompleteAddOn.aaControlReturn };
	/// <summary>
	/// Each flag set here gives member n the value 1 &lt;&lt; n, so amText is 1, amPopup is 2 and
	/// both together are 3.
	/// </summary>
	[TSetElementType(typeof(TLMDAutoCompleteMode)), Flags]
	public enum TLMDAutoCompleteModes : byte { amText = 1 << (int)TLMDAutoCompleteMode.amText, amPopup = 1 << (int)TLMDAutoCompleteMode.amPopup };
	public enum TLMDAutoCompleteSource : byte { asStringList };
	[TSetElementType(typeof(TLMDAutoCompleteSource)), Flags]
	public enum TLMDAutoCompleteSources : byte { asStringList = 1 << (int)TLMDAutoCompleteSource.asStringList };

	#endregion

	#region events

	/// <summary>
	/// addText, add and addTo are by reference, so a handler can change the text, clear add, or
	/// choose another source.
	/// </summary>
	public delegate void TLMDAutoCompleteAddEvent(object Sender, TLMDBaseEdit editControl, ref string addText, ref bool add, ref TLMDAutoCompleteSource addTo);
	#endregion
}
