namespace ZALNETOR.Vcl.ZALNETORCustomNImage
{
	/// <summary>
	/// Unit start-up hook for ZALNETORCustomNImage: starts the base image and transparency units first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseImage.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTransparent.Unit).TypeHandle);
		}
	}
}
