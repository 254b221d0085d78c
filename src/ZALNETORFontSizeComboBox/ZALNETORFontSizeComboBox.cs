using System.Runtime.InteropServices;
using Borland.Studio.ToolsAPI;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.LibDesignIntf;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;
using ZALNETOR.Vcl.ZALNETORFontComboBox;
using ZALNETOR.Vcl.ZALNETORFontSizeListBox;
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.ZALNETORSystem;
using Borland.Vcl.Forms;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.ZALNETORDialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.WinUtils;
namespace ZALNETOR.Vcl.ZALNETORFontSizeComboBox
{
	#region complex datatypes

	/// <summary>
	/// Separate contexts for drawing and measuring each hold one DC.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
    internal struct FontSizeComboDrawContext
	{
		public uint DC;
	}

	/// <summary>
	/// Wraps a reference to the combo box; copies share the same control.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
    internal struct FontSizeComboHolder
	{
		public TLMDFontSizeComboBox FontSizeComboBox;
	}

	/// <summary>
	/// DC is held as a uint.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
    internal struct FontSizeComboMeasureContext
	{
		public uint DC;
	}

	#endregion
}
