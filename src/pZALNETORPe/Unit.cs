/*
 * The static constructor walks a fixed list of unit types: the system and SysUtils units, the VCL
 * and design-time editor units, the component units, then the editor dialog units. Each call runs
 * that unit's static constructor unless it has already run.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORPe
{
/// <summary>
/// Start-up of the property editors unit (Package1.cs, pZALNETORPe.cs, pZALNETORPe.pas.cs): the
/// units its editors use are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	// The system unit is started first, so every unit after it finds it ready.
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TypInfo.Unit).TypeHandle);
	// The design-time units (DesignIntf, DesignEditors, VCLEditors) are started after the VCL
	// runtime units.
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignEditors.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.VCLEditors.Unit).TypeHandle);
	// The component units follow. If any of these static constructors throws,
	// TypeInitializationException propagates and the calls below it are skipped.
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCont.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORAssist.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit).TypeHandle);
	// The editor dialog units come near the end, after the component units.
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORWaveEditorDlg.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDLEDEditorDlg.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDCPGet.Unit).TypeHandle);
	}
}
}
