/*
 * Lists the jump modes of a label, including none and custom.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomSimpleLabel
{
    public enum TLMDJumpModes : byte { jmInternet, jmApplication, jmNone, jmCustom };
}
