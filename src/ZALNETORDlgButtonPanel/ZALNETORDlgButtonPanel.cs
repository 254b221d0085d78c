/*
 * Declares the button panel's alignment and option types. TLMDDlgButtonOptions is the flag set of
 * TLMDDlgButtonOption: each member is 1 shifted by its ordinal, so boAttachBtnHelp is 1,
 * boCheckBtnTag is 2 and both together are 3. DlgButtonPanelFlags carries the same two values.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Windows;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORCheckBox;
namespace ZALNETOR.Vcl.ZALNETORDlgButtonPanel
{
	#region fields / properties

	[TSetElementType(typeof(TLMDDlgButtonOption)), Flags]
	public enum DlgButtonPanelFlags : byte { boAttachBtnHelp = 1 << (int)TLMDDlgButtonOption.boAttachBtnHelp, boCheckBtnTag = 1 << (int)TLMDDlgButtonOption.boCheckBtnTag };
	public enum TLMDDlgButtonAlign : byte { baTopLeft, baRightBottom, baCenter };
	public enum TLMDDlgButtonOption : byte { boAttachBtnHelp, boCheckBtnTag };
	[TSetElementType(typeof(TLMDDlgButtonOption)), Flags]
	public enum TLMDDlgButtonOptions : byte { boAttachBtnHelp = 1 << (int)TLMDDlgButtonOption.boAttachBtnHelp, boCheckBtnTag = 1 << (int)TLMDDlgButtonOption.boCheckBtnTag };

	#endregion
}
