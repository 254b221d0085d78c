namespace ZALNETOR.Vcl.ZALNETORFormStyler
{
	/// <summary>
	/// DrawText horizontal alignment flag for each TAlignment, in its order: taLeftJustify
	/// (DT_LEFT), taRightJustify (DT_RIGHT), taCenter (DT_CENTER).
	/// </summary>
	internal struct AlignmentTable
	{
		internal const ushort DT_LEFT = 0x0000;
		internal const ushort DT_CENTER = 0x0001;
		internal const ushort DT_RIGHT = 0x0002;

		internal static readonly ushort[] Alignments = new ushort[] { DT_LEFT, DT_RIGHT, DT_CENTER };
	}
}
