namespace ZALNETOR.Vcl.ZALNETORTechnicalLine
{
	/// <summary>
	/// Unit start-up hook for ZALNETORTechnicalLine: starts the graph unit the line draws with first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
		}
	}
}
