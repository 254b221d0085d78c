namespace ZALNETOR.Vcl.intfZALNETORThemes
{
/// <summary>
/// Implemented by controls that can draw themselves with the system theme. ZALNETORSetCtlXP
/// switches CtlXP on every control of a form that has this interface.
/// </summary>
public interface ILMDThemes
{
	/// <summary>
	/// The per-control switch for themed drawing.
	/// </summary>
	bool CtlXP { get; set; }

	/// <summary>
	/// True when the control has a themed look at all.
	/// </summary>
	bool ControlSupportsXP();
}

}
