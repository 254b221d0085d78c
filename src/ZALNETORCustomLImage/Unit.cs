namespace ZALNETOR.Vcl.ZALNETORCustomLImage
{
	/// <summary>
	/// Unit start-up hook for ZALNETORCustomLImage: starts the base image and image list units first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseImage.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
		}
	}
}
