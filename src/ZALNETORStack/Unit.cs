/*
 * Forces the static constructors of the runtime unit and the dynamic LIFO buffer unit to run, in
 * that order, then calls the empty InitializeStack during type initialization.
 */
using Borland.Delphi;
using Borland.Delphi.System;
namespace ZALNETOR.Vcl.ZALNETORStack
{
    public class Unit
    {
        static Unit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDynLIFOBuffer.Unit).TypeHandle);
            InitializeStack();
        }

        public static void InitializeStack()
        {
        }
    }
}
