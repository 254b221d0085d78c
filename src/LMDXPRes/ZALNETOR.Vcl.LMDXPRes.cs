using Borland.Delphi;
using Borland.Delphi.System;
namespace ZALNETOR.Vcl.LMDXPRes
{
    /// <summary>
    /// Marks visual styles as available for the application just by loading this unit.
    /// </summary>
    public class Unit
    {
        static Unit()
        {
            // ZALNETORClass must be initialized first, because EnableXPManifest sets a flag that
            // ZALNETORClass holds.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            EnableXPManifest();
        }

        public static void EnableXPManifest() => ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.XPManifestAvailable = true;
    }
}
