namespace ZALNETOR.Vcl.LMDLImage
{
	/// <summary>
	/// Unit start-up hook for LMDLImage: starts the image-list image unit first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomLImage.Unit).TypeHandle);
		}
	}
}
