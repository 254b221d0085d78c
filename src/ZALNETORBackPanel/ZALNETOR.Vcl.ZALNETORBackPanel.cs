/*
 * Forces the static initializers of the Delphi runtime, several VCL units and a set of ZALNETOR
 * units to run, in the order listed, the first time this class is touched. It then calls an
 * initialization hook whose body is empty. The class holds no fields and does no other work. Its
 * only effect is to make sure every unit it depends on is set up before code that relies on this
 * unit runs.
 */
namespace ZALNETOR.Vcl.ZALNETORBackPanel
{
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    
    public class Unit
    {
        /// <summary>
        /// RunClassConstructor runs a type's static constructor only if it has not run yet. A unit
        /// that some earlier dependency has already initialized is skipped at once, so this list
        /// matters only for units not yet set up.
        /// </summary>
        static Unit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            // Naming ZALNETORCustomParentPanel here starts that unit's own chain, which in turn
            // initializes ZALNETORFormDisplay. Touching this class therefore sets up all three
            // units.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomParentPanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomPanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.UxTheme.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            // The hook is called after every dependency above has been initialized. Its body is
            // empty, so this call currently changes nothing.
            Unit.InitializeBackPanel();
        }
        
        public static void InitializeBackPanel()
        {
        }
    }
}
