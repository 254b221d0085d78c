/*
 * Start-up holder for the fill unit. Its static constructor runs the class constructors of the
 * System, Windows, Classes, graph, container, fill object, caption, graphic control, base,
 * control, Controls, bevel, Graphics, custom image list, base control, Menus, SysUtils, base
 * graphic control, shape fill, Types and object units, in that order, and then calls
 * InitializeFill. TLMDFill's own static constructor runs this one, so any use of the control first
 * brings all of these units up.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
namespace ZALNETOR.Vcl.ZALNETORFill {
    using Borland.Delphi;
    using ZALNETOR.Vcl.ZALNETORBase;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Menus;
    using ZALNETOR.Vcl.ZALNETORCont;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Messages;
    using Borland.Vcl.Types;
    using Borland.Vcl.Windows;
    using ZALNETOR.Vcl.ZALNETORCaption;
    using ZALNETOR.Vcl.ZALNETORFillObject;
    using ZALNETOR.Vcl.ZALNETORBevel;
    using ZALNETOR.Vcl.ZALNETORCustomImageList;
    using Borland.Vcl.SysUtils;
    using ZALNETOR.Vcl.ZALNETORControl;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORShapeFill;
    using ZALNETOR.Vcl.ZALNETORObject;
    using ZALNETOR.Vcl.ZALNETORBaseControl;
    using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
    using ZALNETOR.Vcl.ZALNETORGraphicControl;
    public class Unit {
        /// <summary>
        /// InitializeFill has an empty body, and it is called last, after every dependency listed
        /// above has been initialized.
        /// </summary>
        public static void InitializeFill() {
        }
        /// <summary>
        /// RunClassConstructor runs a static constructor only if it has not run yet. A unit here
        /// that another unit has already brought up is therefore skipped, and the order matters
        /// only for units first initialized from this list.
        /// </summary>
        static Unit() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCont.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFillObject.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCaption.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORShapeFill.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            InitializeFill();
        }
    }
}
