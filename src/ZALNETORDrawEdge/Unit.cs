/*
 * Start-up holder for the draw-edge unit: the static constructor runs the class constructors of
 * the System, Classes, graph, control, base, Controls, Windows, utils, Types and Graphics units in
 * that order, then calls InitializeDrawEdge, whose body is empty. Touching this class therefore
 * sets up each of those units before anything of this one runs.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
namespace ZALNETOR.Vcl.ZALNETORDrawEdge {
    using ZALNETOR.Vcl.ZALNETORBase;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Controls;
    using ZALNETOR.Vcl.ZALNETORControl;
    using Borland.Vcl.Types;
    using Borland.Vcl.Windows;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORUtils;
    public class Unit {
        public static void InitializeDrawEdge() {
        }
        /// <summary>
        /// RunClassConstructor runs a type's static constructor at most once, so a unit that some
        /// other unit has already initialized is not initialized a second time here.
        /// </summary>
        static Unit() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            InitializeDrawEdge();
        }
    }
}
