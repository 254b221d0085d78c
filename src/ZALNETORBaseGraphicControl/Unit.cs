using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORBaseGraphicControl
{
/// <summary>
/// Start-up of the base graphic control unit (its class sits in
/// ZALNETORCustomBevelPanel/ZALNETORControlsAllProD6.cs): the units it uses are initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.intfZALNETORBackGround.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseControl.Unit).TypeHandle);
	InitializeBaseGraphicControl();
	}

	public static void InitializeBaseGraphicControl()
	{
	}
}

}
