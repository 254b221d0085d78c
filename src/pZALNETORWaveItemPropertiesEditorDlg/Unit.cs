/*
 * Entry class of a unit whose shown code is initialization only. Its static constructor forces the
 * class constructors of the framework units, the library's controls and editors, and the
 * pZALNETORDsgnCPGet unit, in the listed order. It then calls InitializeWaveItemDialogs, which has
 * an empty body. Referencing any static member of Unit triggers this chain once per application
 * domain.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using System.ComponentModel.Design;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Forms;

#pragma warning disable 1591

namespace ZALNETOR.Vcl.pZALNETORWaveItemPropertiesEditorDlg
{
    using ZALNETORClass;
    using ZALNETORFormA;
    using ZALNETORWave;
    using ZALNETORCont;
    using ZALNETORBaseControl;
    using ZALNETORBaseGraphicControl;
    using ZALNETORBaseLabel;
    using ZALNETORFormStyler;
    using ZALNETORCustomSimpleLabel;
    using ZALNETORCustomPanel;
    using ZALNETORCustomBevelPanel;
    using ZALNETORWndProcComponent;
    using ZALNETORSimplePanel;
    using ZALNETORSimpleLabel;
    using ZALNETORWaveComp;
    using ZALNETORCustomComponent;
    using ZALNETORCustomControl;
    using ZALNETORControl;
    using ZALNETORBaseEdit;
    using ZALNETORCustomEdit;
    using ZALNETORCustomMaskEdit;
    using ZALNETORCustomExtSpinEdit;
    using ZALNETORSpinEdit;
    using LMDCPGet;
    using pZALNETORPeCst;
    
    /// <summary>The entry class for the unit ZALNETOR.Vcl.pZALNETORWaveItemPropertiesEditorDlg.</summary>
    public class Unit
    {
        /// <summary>
        /// RunClassConstructor runs each listed type's static constructor if it has not run yet, so
        /// dependencies initialize in this order before this unit's own code. The CLR runs each one
        /// at most once, even though several units list the same types.
        /// </summary>
        static Unit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormA.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWave.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCont.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseGraphicControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormStyler.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomSimpleLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBevelPanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimplePanel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimpleLabel.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWaveComp.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORControl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomMaskEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSpinEdit.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDCPGet.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            // Initializing the design-time helper unit also starts its own chain of class
            // constructors, so everything that unit depends on is ready too.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit).TypeHandle);
            // Runs only after all the units above have been initialized.
            InitializeWaveItemDialogs();
        }
        
        /// <summary>
        /// Empty body; the static constructor invokes it once and nothing else happens there.
        /// </summary>
        public static void InitializeWaveItemDialogs()
        {
        }
    }
}
