using System.Runtime.InteropServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomListBox;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
using ZALNETOR.Vcl.ZALNETORFontComboBox;
using ZALNETOR.Vcl.ZALNETORFontDialog;
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.ZALNETORSystemHook;
using ZALNETOR.Vcl.ZALNETORSystem;
namespace ZALNETOR.Vcl.ZALNETORFontListBox
{
	#region complex datatypes

	/// <summary>
	/// DC is held as a uint handle value.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
    internal struct FontListDrawContext
	{
		public uint DC;
	}

	#endregion

	#region fields / properties

	/// <summary>
	/// eaRow ties the example to the list row.
	/// </summary>
	public enum TLMDFontListExampleAlign : byte { eaListRightTop, eaMousePos, eaRow };

	#endregion
}
