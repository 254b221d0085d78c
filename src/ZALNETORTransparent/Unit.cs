namespace ZALNETOR.Vcl.ZALNETORTransparent
{
	/// <summary>
	/// Unit start-up hook for ZALNETORTransparent. The initializer is empty.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
		}
	}
}
