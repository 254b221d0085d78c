/*
 * Names the two gradient modes: two colors or a color array.
 */
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
namespace ZALNETOR.Vcl.ZALNETORGradient
{
	#region fields / properties

	public enum TLMDGradientMode : byte { gmTwoColors, gmColorArray };

	#endregion
}
