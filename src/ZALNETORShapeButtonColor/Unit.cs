using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORShapeButtonColor
{
/// <summary>
/// Start-up of the shape button colour unit (TLMDShapeButtonColor): the units it uses are
/// initialized first.
/// </summary>
public class Unit
{
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
	}
}
}
