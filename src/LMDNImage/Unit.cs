namespace ZALNETOR.Vcl.LMDNImage
{
	/// <summary>
	/// Unit start-up hook for LMDNImage: starts the bitmap image unit first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomNImage.Unit).TypeHandle);
		}
	}
}
