/*
 * Declares two internal records for a font-size list box, each holding only a device-context
 * handle as a uint, one for drawing items and one for measuring them.
 */
using System.Runtime.InteropServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomListBox;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORFontComboBox;
using ZALNETOR.Vcl.ZALNETORListBox;
namespace ZALNETOR.Vcl.ZALNETORFontSizeListBox
{
	#region complex datatypes

	[StructLayout(LayoutKind.Auto)]
    internal struct FontSizeListDrawContext
	{
		public uint DC;
	}

	[StructLayout(LayoutKind.Auto)]
    internal struct FontSizeListMeasureContext
	{
		public uint DC;
	}

	#endregion
}
