using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.intfZALNETORFaceController
{
/// <summary>
/// Implemented by controls whose look a TLMDFaceController chooses: the controller reads the
/// control's current state through these calls.
/// </summary>
public interface ILMDFaceController
{
	bool fcGetFocused();
	bool fcGetMouseAbove();
	bool fcGetTransparent();
	bool fcGetEnabled();
	bool fcGetBackCtlXP();
	TColor fcGetBackColor();
	bool fcGetBorderCtlXP();
	bool fcGetBorderCtl3D();
}

}
