/*
 * Sets one internal byte table and then forces a long list of runtime, VCL, multimedia, registry
 * and component-library units to initialize in a fixed order before its own hook runs. The list
 * includes the pZALNETORPeCst and pLMDSECst units in this document. Their byte tables and
 * constants are therefore ready before InitializeWaveEditorDialog runs. Each call runs its
 * target's static constructor at most once, so units already started elsewhere are skipped.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Windows;

namespace ZALNETOR.Vcl.pZALNETORWaveEditorDlg
{
    public class Unit
    {
        /// <summary>
        /// Internal limits access to this assembly. Readonly fixes only the reference, not the
        /// elements.
        /// </summary>
        internal static readonly byte[] REG_WavePaths;
        static Unit()
        {
            // The table is assigned before any listed unit is initialized, so it is already set
            // when the final hook runs.
            REG_WavePaths = new byte[] { (byte) 9, (byte) 87, (byte) 97, (byte) 118, (byte) 101, (byte) 80, (byte) 97, (byte) 116, (byte) 104, (byte) 115 };
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.RTLConsts.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Buttons.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.MMSystem.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.FileCtrl.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Registry.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWave.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormA.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormStyler.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWndProcComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TypInfo.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORProcs.Unit).TypeHandle);
            // This runs the static constructor of pZALNETORPeCst, which fills its two byte tables.
            // It happens two calls before the pLMDSECst constructor is triggered.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStrings.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDSECst.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            InitializeWaveEditorDialog();
        }

        /// <summary>
        /// Because it is public and static, an outside call first triggers the static constructor,
        /// which calls this method itself. The first such call therefore runs the body twice.
        /// </summary>
        public static void InitializeWaveEditorDialog()
        {
        }
    }
}
