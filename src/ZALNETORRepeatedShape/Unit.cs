/*
 * Sets up the unit that belongs to the repeated-shape control. Its static constructor forces the
 * units it depends on to initialize first, covering system, Windows, classes, shape, graphics,
 * control, fill and gradient support, in a fixed order. It then calls an empty initialization
 * hook.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Windows;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORBaseShape;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORShapeFill;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORGradient;
using static System.Runtime.CompilerServices.RuntimeHelpers;
namespace ZALNETOR.Vcl {
    namespace ZALNETORRepeatedShape {
        public class Unit {
            /// <summary>
            /// Each RunClassConstructor call runs a unit's static constructor at most once. A unit
            /// already initialized elsewhere is skipped, so the order below holds only for units
            /// not yet started.
            /// </summary>
            static Unit() {
               RunClassConstructor(typeof( Borland.Delphi.System.Unit).TypeHandle);
               RunClassConstructor(typeof( Borland.Vcl.Windows.Unit).TypeHandle);
               RunClassConstructor(typeof( Borland.Vcl.Classes.Unit).TypeHandle);
               RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORBaseShape.Unit).TypeHandle);
               RunClassConstructor(typeof( Borland.Vcl.Types.Unit).TypeHandle);
               RunClassConstructor(typeof( Borland.Vcl.Graphics.Unit).TypeHandle);
               RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORShape.Unit).TypeHandle);
               RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
               RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
               RunClassConstructor(typeof( Borland.Vcl.Controls.Unit).TypeHandle);
               RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORShapeFill.Unit).TypeHandle);
               RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORControl.Unit).TypeHandle);
               RunClassConstructor(typeof( ZALNETOR.Vcl.ZALNETORGradient.Unit).TypeHandle);
                InitializeRepeatedShape();
            }
            /// <summary>
            /// Called once from the static constructor after all listed dependencies. The body is
            /// empty, so it does no work.
            /// </summary>
            public static void InitializeRepeatedShape() {
            }
        }
    }
}
