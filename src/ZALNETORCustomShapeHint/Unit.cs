using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORCustomShapeHint
{
    /// <summary>
    /// Start-up holder for the custom shape hint unit.
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// The hint, shadow and caption units the shaped hint rests on are started first; the unit
        /// has no body of its own.
        /// </summary>
        static Unit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomHint.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShadow.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.Unit).TypeHandle);
            InitCustomShapeHint();
        }
        public static void InitCustomShapeHint()
        {
        }
    }
}
