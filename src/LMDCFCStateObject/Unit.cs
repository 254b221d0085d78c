using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.LMDCFCStateObject
{
/// <summary>
/// The state keys of the face controller: seven slots, one per control condition, each 0 for
/// "any", 1 for "no" and 2 for "yes".
/// </summary>
public class Unit
{
	/// <summary>
	/// The key of a control's current state, from its conditions in slot order: disabled, wrong
	/// data, focused, read-only, mouse above, pressed, modified.
	/// </summary>
	public static byte[] LMDCFCFindState(bool Disabled, bool WrongData, bool Focused, bool ReadOnly, bool MouseAbove, bool Pressed, bool Modified)
	{
		bool[] c = { Disabled, WrongData, Focused, ReadOnly, MouseAbove, Pressed, Modified };
		byte[] result = new byte[7];
		for (int i = 0; i < 7; i++)
			result[i] = (byte)(c[i] ? 2 : 1);
		return result;
	}

	/// <summary>
	/// True when the two keys agree in every slot; a slot that is 0 ("any") in either key agrees
	/// with everything.
	/// </summary>
	public static bool LMDCFCCompareStates(byte[] A, byte[] B)
	{
		for (int i = 0; i < 7; i++)
		{
			byte a = i < A.Length ? A[i] : (byte)0, b = i < B.Length ? B[i] : (byte)0;
			if (a != 0 && b != 0 && a != b)
				return false;
		}
		return true;
	}

	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDCFCSettingObject.Unit).TypeHandle);
	InitializeCFCStateObject();
	}

	public static void InitializeCFCStateObject()
	{
	}
}

}
