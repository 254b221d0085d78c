/*
 * Exposes a single public byte constant.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomControl
{
	public class Unit
	{
		/// <summary>
		/// Being const, the 4 is compiled into callers, so changing it requires rebuilding them.
		/// </summary>
		public const System.Byte def_BorderSense = 4;
	}
}
