/*
 * Initializes the system, Windows, Classes and Types units in that order the first time this class
 * is touched, then calls an empty Initialize. It holds no other state or logic.
 */
namespace ZALNETOR.Vcl.ZALNETORPointList
{
	public class Unit
	{
		static Unit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
			Initialize();
		}
		public static void Initialize() {
		}
	}
}
