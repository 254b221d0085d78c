namespace ZALNETOR.Vcl.intfZALNETORFaceControllerPressable
{
/// <summary>
/// Implemented by controls that can be pressed (checked), so a TLMDFaceController can give them
/// a look for the pressed state.
/// </summary>
public interface ILMDFaceControllerPressable
{
	bool fcGetPressed();
}

}
