namespace ZALNETOR.Vcl.ZALNETORBaseImage
{
	/// <summary>
	/// Unit start-up hook for ZALNETORBaseImage: starts the utility unit the image controls draw with first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
		}
	}
}
