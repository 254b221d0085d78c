/*
 * Declares the form styler's options and their flag set, in which the option of ordinal n has the
 * value 1 << n.
 */
using System;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
namespace ZALNETOR.Vcl.ZALNETORFormStyler
{
	#region fields / properties

	public enum TLMDFormStyleOption : byte { fsAdjustRect, fsUseDefaultFont, fsUseFontColor, fsInactiveGradient, fsDrawCaptionEvent, fsUseFormCaption, fsCheckSystemGradient };
	/// <summary>
	/// Seven options use bits 0 to 6: fsAdjustRect is 1, fsCheckSystemGradient 64 and all seven
	/// together 127, so a byte holds the set.
	/// </summary>
	[TSetElementType(typeof(TLMDFormStyleOption)), Flags]
	public enum TLMDFormStyleOptions : byte { fsAdjustRect = 1 << (int)TLMDFormStyleOption.fsAdjustRect, fsUseDefaultFont = 1 << (int)TLMDFormStyleOption.fsUseDefaultFont, fsUseFontColor = 1 << (int)TLMDFormStyleOption.fsUseFontColor, fsInactiveGradient = 1 << (int)TLMDFormStyleOption.fsInactiveGradient, fsDrawCaptionEvent = 1 << (int)TLMDFormStyleOption.fsDrawCaptionEvent, fsUseFormCaption = 1 << (int)TLMDFormStyleOption.fsUseFormCaption, fsCheckSystemGradient = 1 << (int)TLMDFormStyleOption.fsCheckSystemGradient };

	#endregion
}
