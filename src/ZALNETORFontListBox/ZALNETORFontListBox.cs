/*
 * Declares the font list box's drawing record and example placement choices, and a unit class
 * whose static constructor initializes the units this one depends on.
 */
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
using ZALNETOR.Vcl.ZALNETORCustomListBox;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
using ZALNETOR.Vcl.ZALNETORFontComboBox;
using ZALNETOR.Vcl.ZALNETORListBox;
namespace ZALNETOR.Vcl.ZALNETORFontListBox
{
	#region complex datatypes

	[StructLayout(LayoutKind.Auto)]
    internal struct FontListDrawContext
	{
		public uint DC;
	}

	#endregion

	#region fields / properties

	public enum TLMDFontListExampleAlign : byte { eaListRightTop, eaMousePos, eaRow };

	#endregion

	/// <summary>
	/// Start-up of the ZALNETORFontListBox unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		/// <summary>
		/// RunClassConstructor runs each static constructor at most once, so calls repeated
		/// elsewhere do nothing again, and the order here decides which of these units initializes
		/// first.
		/// </summary>
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFontComboBox.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomListBox.Unit).TypeHandle);
		}
	}
}
