namespace ZALNETOR.Vcl.ZALNETORShapeControl
{
	/// <summary>
	/// Unit start-up hook for ZALNETORShapeControl: starts the shape base unit first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseShape.Unit).TypeHandle);
		}
	}
}
