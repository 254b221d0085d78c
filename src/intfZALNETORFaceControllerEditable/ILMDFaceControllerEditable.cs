namespace ZALNETOR.Vcl.intfZALNETORFaceControllerEditable
{
/// <summary>
/// Implemented by controls holding data the user edits, so a TLMDFaceController can give them a
/// look for the modified, read-only and invalid-data states.
/// </summary>
public interface ILMDFaceControllerEditable
{
	bool fcGetModified();
	bool fcGetReadOnly();
	bool fcGetInvalidData();
}

}
