/*
 * Holds a three-entry table of flag values, indexed by label option ordinal, which
 * TLMDStaticText.GetOptionsFlag ORs together.
 */
namespace ZALNETOR.Vcl.ZALNETORStaticText
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct LabelOptionFlags
	{
		internal static ushort[] OPTFLAGS;
		
		static LabelOptionFlags()
		{
			OPTFLAGS = new ushort[] { 16384, 32768, 8192 };
		}
	}
}
