/*
 * Routes message and dialog requests either to an application-wide message box object or to the
 * standard VCL dialogs. Each of the six wrappers reads ZALNETORApplication.MsgBox at call time.
 * When MsgBox holds a TLMDMessageBoxDlg, the wrapper passes its arguments unchanged to the
 * matching method and returns that method's result. Otherwise it falls back to the VCL Dialogs
 * functions or Application.MessageBox, except ZALNETORExecuteMsg, which then shows nothing and
 * returns 0. Because MsgBox is read anew on every call, assigning a different object at run time
 * changes the routing of all later calls without any registration step.
 */
namespace ZALNETOR.Vcl.ZALNETORMsg
{
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using ZALNETOR.Vcl.ZALNETORClass;
    using ZALNETOR.Vcl.ZALNETORConst;
    using ZALNETOR.Vcl.ZALNETORContainerComponent;
    using ZALNETOR.Vcl.ZALNETORStrings;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using System;
    using System.Runtime.InteropServices;
    
    public class Unit
    {
        static Unit()
        {
            // The static constructor initializes the Delphi system unit first and then a long list
            // of VCL and ZALNETOR units. Some of these start further chains: ZALNETORBackPanel
            // reaches ZALNETORCustomParentPanel and ZALNETORFormDisplay, and ZALNETORGlyphLabel
            // reaches its own label units. Units already set up by an earlier entry are skipped.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormA.Unit).TypeHandle);
            // ZALNETORClass must be initialized before any wrapper below runs, since every wrapper
            // reads ZALNETORApplication from it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORClass.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWaveList.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseController.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlyphTextLayout.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOR3DCaption.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORContainerComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Buttons.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.UxTheme.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCont.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBitmapList.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCheckBox.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
            // ZALNETORGlyphLabel's initializer runs its own list here. Entries such as
            // ZALNETOR3DCaption and ZALNETORGlyphTextLayout were already initialized earlier in
            // this list, so those parts of its list return at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlyphLabel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormStyler.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSimplePanel.Unit).TypeHandle);
            // Initializing ZALNETORBackPanel here also triggers ZALNETORCustomParentPanel and,
            // through it, ZALNETORFormDisplay.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBackPanel.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomButton.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomCheckBox.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonControl.Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWave.Unit).TypeHandle);
            Unit.InitializeMsg();
        }
        
        /// <summary>
        /// This is the only wrapper with no standard fallback. All nine arguments go unchanged to
        /// TLMDMessageBoxDlg.Execute, and its modal result is returned as is. If MsgBox is null or
        /// of another type, no dialog appears and the caller receives a modal result of 0, which in
        /// VCL means no button was chosen.
        /// </summary>
        public static Borland.Vcl.Controls.TModalResult ZALNETORExecuteMsg([In] string Caption, [In] string MessageTxt, [In] object[] Params, Borland.Vcl.Dialogs.TMsgDlgButtons Buttons, int Kind, int HelpCtx, int X, int Y, int DefaultBtn)
        {
            // The is test is false when MsgBox is null, so an unset message box takes the fallback
            // branch instead of failing. Once the test succeeds, the as cast yields a non-null
            // TLMDMessageBoxDlg.
            if (ZALNETORClass.Unit.ZALNETORApplication.MsgBox is TLMDMessageBoxDlg)
                return (ZALNETORClass.Unit.ZALNETORApplication.MsgBox as TLMDMessageBoxDlg).Execute(Caption, MessageTxt, Params, Buttons, Kind, HelpCtx, X, Y, DefaultBtn);
            else
                return (Borland.Vcl.Controls.TModalResult)0;
        }
        
        /// <summary>
        /// Shows a plain text message either through the custom dialog or through the standard VCL
        /// ShowMessage. Neither branch returns anything to the caller.
        /// </summary>
        public static void ZALNETORShowMessage([In] string MessageTxt)
        {
            if (ZALNETORClass.Unit.ZALNETORApplication.MsgBox is TLMDMessageBoxDlg)
                (ZALNETORClass.Unit.ZALNETORApplication.MsgBox as TLMDMessageBoxDlg).ShowMessage(MessageTxt);
            else
                Borland.Vcl.Dialogs.Unit.ShowMessage(MessageTxt);
        }
        
        /// <summary>
        /// The custom dialog's ushort result is returned directly. The standard MessageDlg result
        /// is narrowed to ushort by the cast, which in an unchecked context keeps only the low 16
        /// bits. Ordinary button results such as 6 pass through unchanged, so callers see the same
        /// values from both branches.
        /// </summary>
        public static ushort ZALNETORMessageDlg([In] string Msg, Borland.Vcl.Dialogs.TMsgDlgType AType, Borland.Vcl.Dialogs.TMsgDlgButtons AButtons, int HelpCtx)
        {
            if (ZALNETORClass.Unit.ZALNETORApplication.MsgBox is TLMDMessageBoxDlg)
                return (ZALNETORClass.Unit.ZALNETORApplication.MsgBox as TLMDMessageBoxDlg).MessageDlg(Msg, AType, AButtons, HelpCtx);
            else
                return (ushort)Borland.Vcl.Dialogs.Unit.MessageDlg(Msg, AType, AButtons, HelpCtx);
        }
        
        /// <summary>
        /// Same as ZALNETORMessageDlg but places the dialog at X, Y; the standard result is likewise
        /// narrowed to ushort.
        /// </summary>
        public static ushort ZALNETORMessageDlgPos([In] string Msg, Borland.Vcl.Dialogs.TMsgDlgType AType, Borland.Vcl.Dialogs.TMsgDlgButtons AButtons, int HelpCtx, int X, int Y)
        {
            // X and Y are passed to whichever dialog runs, so both branches place the dialog at
            // the same position.
            if (ZALNETORClass.Unit.ZALNETORApplication.MsgBox is TLMDMessageBoxDlg)
                return (ZALNETORClass.Unit.ZALNETORApplication.MsgBox as TLMDMessageBoxDlg).MessageDlgPos(Msg, AType, AButtons, HelpCtx, X, Y);
            else
                return (ushort)Borland.Vcl.Dialogs.Unit.MessageDlgPos(Msg, AType, AButtons, HelpCtx, X, Y);
        }
        
        /// <summary>
        /// The Params array is passed along as a single array and is not re-expanded. Both the
        /// custom dialog and the standard ShowMessageFmt receive exactly the values the caller
        /// supplied, in the same order.
        /// </summary>
        public static void ZALNETORShowMessageFmt([In] string Msg, [In] params object[] Params)
        {
            if (ZALNETORClass.Unit.ZALNETORApplication.MsgBox is TLMDMessageBoxDlg)
                (ZALNETORClass.Unit.ZALNETORApplication.MsgBox as TLMDMessageBoxDlg).ShowMessageFmt(Msg, Params);
            else
                Borland.Vcl.Dialogs.Unit.ShowMessageFmt(Msg, Params);
        }
        
        /// <summary>
        /// Unlike the other wrappers, the fallback goes to Application.MessageBox rather than the
        /// Dialogs unit. Flags are therefore the Windows message box style flags, and the returned
        /// int is the identifier of the button the user pressed. The custom dialog receives the
        /// same Flags value, and its int result is returned unchanged.
        /// </summary>
        public static int ZALNETORMessageBox([In] string Text, [In] string Caption, int Flags)
        {
            if (ZALNETORClass.Unit.ZALNETORApplication.MsgBox is TLMDMessageBoxDlg)
                return (ZALNETORClass.Unit.ZALNETORApplication.MsgBox as TLMDMessageBoxDlg).MessageBox(Text, Caption, Flags);
            else
                return Borland.Vcl.Forms.Unit.Application.MessageBox(Text, Caption, Flags);
        }
        
        /// <summary>
        /// The hook is called last from the static constructor, after all listed units are
        /// initialized. Its body is empty.
        /// </summary>
        public static void InitializeMsg()
        {
        }
    }
}
