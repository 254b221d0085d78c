/*
 * Holds the text shown for a boolean: index 0 gives "False" and index 1 gives "True".
 */
using System.Runtime.InteropServices;

namespace ZALNETOR.Vcl.LMDCFCSettingObject
{
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct BoolStrings
	{
		internal static string[] BoolStr = new string[]{"False", "True"};
	}
}
