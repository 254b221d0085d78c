/*
 * Makes sure that the runtime system unit, the VCL controls unit and the library's fill, caption
 * effect and graph units have all started before the graphic label unit is used, in the order
 * listed.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomGraphicLabel
{
    /// <summary>
    /// Start-up of the custom graphic label unit: the units it uses are started first.
    /// </summary>
    public class Unit
    {
        static Unit()
        {
            // Each call runs that type's static constructor once, and a unit that some earlier
            // start-up has already run is skipped at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGrlf.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFillObject.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDFXCaption.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
        }
    }
}
