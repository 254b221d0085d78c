/*
 * Lists the hint outline shapes; each plain shape has a matching nose variant.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomShapeHint
{
    #region fields/properties

    public enum TLMDHintStyle : byte
    {
        hsRect,
        hsRoundRect,
        hsEllipse,
        hsNoseRect,
        hsNoseRoundRect,
        hsNoseEllipse
    };

    #endregion
}
