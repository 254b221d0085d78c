/*
 * Declares form-level types: auto-dock sides, dialog effects, what a form saves to an ini file and
 * form behaviour options, each set with its flag set, an internal record with one integer, and
 * callbacks for maximize info, moving, sending an integer or a section name, sizing and tracking
 * limits.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Messages;
using Borland.Vcl.Forms;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORFormDisplay;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORIniCtrl;
namespace ZALNETOR.Vcl.ZALNETORFormA
{
	#region functions / procedures

	[StructLayout(LayoutKind.Auto)]
    internal struct DockActionState
	{
		public int act;
	}

	#endregion

	#region fields / properties

	public enum TLMDAutoDockSide : byte { adLeft, adTop, adBottom, adRight };
	/// <summary>
	/// The four dock sides fill the low four bits: adLeft 1, adTop 2, adBottom 4, adRight 8, all
	/// together 15.
	/// </summary>
	[TSetElementType(typeof(TLMDAutoDockSide)), Flags]
	public enum TLMDAutoDockSides : byte { adLeft = 1 << (int)TLMDAutoDockSide.adLeft, adTop = 1 << (int)TLMDAutoDockSide.adTop, adBottom = 1 << (int)TLMDAutoDockSide.adBottom, adRight = 1 << (int)TLMDAutoDockSide.adRight };

	public enum TLMDDlgEffect : byte { deNone, deExplode, deExplodeExt };
	public enum TLMDFormIniSaveOption : byte { soColor, soFont, soPos, soSize, soState };
	/// <summary>
	/// soState, ordinal 4, is 16; all five save options together are 31.
	/// </summary>
	[TSetElementType(typeof(TLMDFormIniSaveOption)), Flags]
	public enum TLMDFormIniSaveOptions : byte { soColor = 1 << (int)TLMDFormIniSaveOption.soColor, soFont = 1 << (int)TLMDFormIniSaveOption.soFont, soPos = 1 << (int)TLMDFormIniSaveOption.soPos, soSize = 1 << (int)TLMDFormIniSaveOption.soSize, soState = 1 << (int)TLMDFormIniSaveOption.soState };
	public enum TLMDFormOption : byte { foAutoCenter, foAutoShow, foTryAdaptRes, foRestoreOnce };
	[Flags, TSetElementType(typeof(TLMDFormOption))]
	public enum TLMDFormOptions : byte { foAutoCenter = 1 << (int)TLMDFormOption.foAutoCenter, foAutoShow = 1 << (int)TLMDFormOption.foAutoShow, foTryAdaptRes = 1 << (int)TLMDFormOption.foTryAdaptRes, foRestoreOnce = 1 << (int)TLMDFormOption.foRestoreOnce };

	#endregion

	#region events

	/// <summary>
	/// Position and maximum size are by reference, so a handler can change them.
	/// </summary>
	public delegate void TLMDMaxInfoEvent(object Sender, ref int xpos, ref int ypos, ref int MaxWidth, ref int MaxHeight);
	/// <summary>
	/// Cancel is by reference, so the handler can set it to refuse the move.
	/// </summary>
	public delegate void TLMDMovingEvent(object Sender, int x, int y, ref bool Cancel);
	public delegate void TLMDSendIntegerEvent(object Sender, int Value);
	public delegate void TLMDSendStringEvent(object Sender, string Section);
	public delegate void TLMDSizingChangeEvent(object Sender, ushort xsize, ushort ysize, ushort flag);
	/// <summary>
	/// All four size limits are by reference for the handler to adjust.
	/// </summary>
	public delegate void TLMDTrackInfoEvent(object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight);
	#endregion
}
