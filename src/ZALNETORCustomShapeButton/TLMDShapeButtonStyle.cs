/*
 * Names the two shape-button drawing styles: shadowed or three-dimensional.
 */
using Borland.Vcl;
using ZALNETOR.Vcl.ZALNETORCustomSpeedButton;
namespace ZALNETOR.Vcl.ZALNETORCustomShapeButton
{
	#region fields / properties

	public enum TLMDShapeButtonStyle : byte { sbsShadow, sbs3D };
	#endregion
}
