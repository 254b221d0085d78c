/*
 * Maps each alignment value, by its ordinal, to text-drawing flag bits.
 */
using Borland.Delphi;
namespace ZALNETOR.Vcl.ZALNETORBaseMeter {
	internal struct AlignmentFlags {
		internal static ushort[] Alignments = new ushort[] { 0, 2, 1 };
	}
}
