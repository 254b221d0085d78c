/*
 * The static constructor starts the VCL forms and standard-control units, then the two graphic
 * label units, in that order and at most once.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORGraphicLabelEditorDlg
{
	/// <summary>Start-up of the graphic label editor dialog's unit.</summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
			// The graphic label units come last, after the VCL units above.
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGrlf.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraphicLabel.Unit).TypeHandle);
		}
	}
}
