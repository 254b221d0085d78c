namespace ZALNETOR.Vcl.ZALNETORAniCtrl
{
	/// <summary>
	/// Unit start-up hook for ZALNETORAniCtrl: starts the image-list image and timer units first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomLImage.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORTimer.Unit).TypeHandle);
		}
	}
}
