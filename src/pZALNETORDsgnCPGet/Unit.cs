/*
 * Design-time helpers that open modal editor dialogs for the library's list containers, waves,
 * strings, captions and button faces. Two more functions store and read a last-used path for each
 * list kind in the registry. Each editor function follows the same pattern: create the dialog
 * without an owner, load it from the caller's object, call ShowModal, copy the result back only
 * when the dialog closes with OK, and free the dialog in a finally block. The static constructor
 * forces the class constructors of the units these helpers rely on before any member here runs,
 * then calls InitializeDesigner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.ComponentModel.Design;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.VCLEditors;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.TypInfo;
using Borland.Vcl.Buttons;
using Borland.Vcl.ExtDlgs;
using Borland.Vcl.Grids;
using Borland.Vcl.Forms;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Menus;
using Borland.Vcl.Registry;
using Borland.Vcl.Design.DesignConst;
using Borland.Vcl.RTLConsts;
using Borland.Vcl.Consts;

namespace ZALNETOR.Vcl.pZALNETORDsgnCPGet
{
    using ZALNETORCont;
    using ZALNETORCustomMMButton;
    using ZALNETORCustomImageList;
    using ZALNETORImageList;
    using ZALNETORBitmapList;
    using ZALNETORWave;
    using ZALNETORWaveList;
    using ZALNETORStringList;
    using ZALNETORFaceController;
    using LMDCFCStateObject;
    using ZALNETORCustomContainer;
    using LMDCPGet;
    using pLMDSECst;
    using pZALNETORPe;
    using ZALNETORButtonBase;
    using pZALNETORCustomImageListSelectDlg;
    using pLMDMMButtonFaceEditorDlg;
    using pZALNETORBitmapListEditorDlg;
    using pZALNETORImageListEditorDlg;
    using pZALNETORStringsEditorDlg;
    using pZALNETORWaveListEditorDlg;
    using pZALNETORWaveEditorDlg;
    using pZALNETORStringListEditorDlg;
    using ZALNETORCustomComponent;
    using ZALNETORCustomButton;
    
    /// <summary>The entry class for the unit ZALNETOR.Vcl.pZALNETORDsgnCPGet.</summary>
    public class Unit
    {
        /// <summary>
        /// Each RunClassConstructor call makes the CLR run that unit's static constructor now, if
        /// it has not run yet. The units therefore initialize in this listed order before any
        /// helper below is used; removing an entry moves that unit's initialization to its first
        /// use.
        /// </summary>
        static Unit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignEditors.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.VCLEditors.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TypInfo.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCont.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomMMButton.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORImageList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBitmapList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWave.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORWaveList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORStringList.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFaceController.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDCFCStateObject.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomContainer.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignConst.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.RTLConsts.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Consts.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Buttons.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDSECst.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDCPGet.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORPe.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonBase.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORCustomImageListSelectDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pLMDMMButtonFaceEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORBitmapListEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORImageListEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORStringsEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORWaveListEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORWaveEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORStringListEditorDlg.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Registry.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtDlgs.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Grids.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Menus.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORListBox.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomComponent.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomButton.Unit).TypeHandle);
            // Runs last, after every dependency above is initialized; InitializeDesigner has an
            // empty body.
            InitializeDesigner();
        }
        
        /// <summary>
        /// Writes aValue as the value Path under a section chosen from the list kind, inside a
        /// fixed registry key; for example, icWave writes to section TLMDWaveList.
        /// ZALNETORRestoreListPath uses the same key and mapping, so the two must be changed
        /// together.
        /// </summary>
        public static void ZALNETORSaveListPath(ZALNETORCustomContainer.TLMDListItemClassType typ, [System.Runtime.InteropServices.In()] string aValue)
        {
            TRegIniFile r = default(TRegIniFile);
            string sec = default(string);
            // A new TRegIniFile is created on each call and released in the finally block, even if
            // WriteString throws.
            r = new TRegIniFile("SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003");
            try {
                // Enum values without a case leave sec at its initial null.
                switch (typ) {
                    case ZALNETORCustomContainer.TLMDListItemClassType.icImageList: sec = "TLMDImageList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icBitmap: sec = "TLMDBitmapList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icStringList: sec = "TLMDStringList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icGeneric: sec = "TLMDGenericList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icRTF: sec = "TLMDRTFList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icWave: sec = "TLMDWaveList"; break;
                }
                r.WriteString(sec, "Path", aValue);
            }
            finally
            {
                r.Free();
            }
        }

        /// <summary>
        /// Reads back the path stored by ZALNETORSaveListPath for the same list kind; returns an
        /// empty string when none was saved.
        /// </summary>
        public static string ZALNETORRestoreListPath(ZALNETORCustomContainer.TLMDListItemClassType typ)
        {
            string Result = "";
            TRegIniFile r = default(TRegIniFile);
            // Unlike the save function, sec starts as an empty string, so a kind with no case is
            // read with an empty section name.
            string sec = "";
            r = new TRegIniFile("SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003");
            try {
                switch (typ) {
                    case ZALNETORCustomContainer.TLMDListItemClassType.icImageList: sec = "TLMDImageList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icBitmap: sec = "TLMDBitmapList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icStringList: sec = "TLMDStringList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icGeneric: sec = "TLMDGenericList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icRTF: sec = "TLMDRTFList"; break;
                    case ZALNETORCustomContainer.TLMDListItemClassType.icWave: sec = "TLMDWaveList"; break;
                }
                // The third argument is the default, so a missing value yields an empty Result.
                Result = r.ReadString(sec, "Path", "");
            }
            finally
            {
                r.Free();
            }
            return Result;
        }

        /// <summary>
        /// Edits a bitmap list in its editor dialog and returns true only when the user confirms
        /// with OK; on cancel aValue is not assigned from the dialog.
        /// </summary>
        public static bool LMDCPGetBitmapList(ZALNETORBitmapList.TLMDBitmapList aValue)
        {
            bool Result = false;
            pZALNETORBitmapListEditorDlg.TLMDBitmapListEditorDlg Dlg = default(pZALNETORBitmapListEditorDlg.TLMDBitmapListEditorDlg);
            Dlg = new pZALNETORBitmapListEditorDlg.TLMDBitmapListEditorDlg(null);
            try {
                Dlg.ImageList = aValue;
                // Passes -1 for an empty list and 0 otherwise. For example, Count 0 gives -1 and
                // Count 4 gives 0.
                Dlg.SetLabels(aValue.Count == 0 ? -1 : 0, true);
                // On OK the dialog's list is copied back into aValue; the cast makes the copy go
                // through TLMDCustomImageList.Assign.
                if (Dlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk) {
                    ((ZALNETORCustomImageList.TLMDCustomImageList)aValue).Assign(Dlg.ImageList);
                    Result = true;
                }
            }
            finally
            {
                // Freed in finally so the dialog is released on OK, on cancel or on an exception.
                Dlg.Free();
            }
            return Result;
        }
        
        /// <summary>
        /// Same flow as LMDCPGetBitmapList for an image list: the dialog's MainList is set to
        /// aValue, and SetMainList(-1, true) prepares it before the dialog is shown.
        /// </summary>
        public static bool LMDCPGetImageList(ZALNETORImageList.TLMDImageList aValue)
        {
            bool Result = false;
            pZALNETORImageListEditorDlg.TLMDImageListEditorDlg Dlg = default(pZALNETORImageListEditorDlg.TLMDImageListEditorDlg);

            Dlg = new pZALNETORImageListEditorDlg.TLMDImageListEditorDlg(null);
            try {
                Dlg.MainList = aValue;
                Dlg.SetMainList(-1, true);
                if (Dlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk) {
                    // Copies the edited MainList back into aValue only after OK.
                    aValue.Assign(Dlg.MainList);
                    Result = true;
                }
            }
            finally
            {
                Dlg.Free();
            }
            return Result;
        }
        
        /// <summary>
        /// Runs the selection dialog without a designer, so no other image lists are added to it.
        /// Because aValue is copied into the local ali, a different list picked in the dialog
        /// reaches only ali; ListIndex and ItemIndex are still updated by reference.
        /// </summary>
        public static bool LMDCPGetIML(ZALNETORCustomImageList.TLMDCustomImageList aValue, ref ushort ListIndex, ref ushort ItemIndex)
        {
            ZALNETORCustomImageList.TLMDCustomImageList ali = aValue;
            return LMDCPGetIMLExt(null, ref ali, ref ListIndex, ref ItemIndex);
        }
        
        /// <summary>
        /// Lets the user pick an item from aValue, or, with a designer, from the lists the dialog
        /// adds, and returns true whenever the dialog closes with OK. For a bitmap list ListIndex
        /// is the item's position; for other lists ListIndex selects the sub-list and ItemIndex the
        /// item inside it.
        /// </summary>
        public static bool LMDCPGetIMLExt(Borland.Vcl.Design.DesignIntf.IDesigner FDesigner, ref ZALNETORCustomImageList.TLMDCustomImageList aValue, ref ushort ListIndex, ref ushort ItemIndex)
        {
            bool Result = false;
            pZALNETORCustomImageListSelectDlg.TLMDCustImgListSelectDlg dlg = default(pZALNETORCustomImageListSelectDlg.TLMDCustImgListSelectDlg);
            dlg = new pZALNETORCustomImageListSelectDlg.TLMDCustImgListSelectDlg(null);
            try {
                dlg.Design = FDesigner;
                dlg.FImageList = aValue;
                // Only with a designer does the dialog get other image lists to choose from.
                if (!(object.ReferenceEquals(FDesigner, null)))
                    dlg.AddImageLists();
                dlg.SetLabels();
                // Preselection is best effort: any exception here, such as an index past the end,
                // is swallowed so the dialog still opens.
                try {
                    // Example: a bitmap list with ListIndex 3 preselects row 3; an image list with
                    // ListIndex 1 and ItemIndex 2 selects sub-list 1 and then row 2 in the list
                    // box.
                    if (dlg.FImageList is ZALNETORBitmapList.TLMDBitmapList)
                        dlg.ItemListBox.ItemIndex = ListIndex;
                    else {
                        dlg.SetListIndex(ListIndex);
                        dlg.ItemListBox.ItemIndex = ItemIndex;
                    }
                }
                catch (System.Exception) {
                }
                // aValue takes whichever list the dialog ends on, which may differ from the one
                // passed in.
                if (dlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk) {
                    aValue = dlg.FImageList;
                    if (dlg.FImageList is ZALNETORBitmapList.TLMDBitmapList) {
                        aValue = dlg.FImageList;
                        // A row index of -1 means nothing is selected; the caller's index then
                        // keeps its old value instead of receiving a cast of -1.
                        if (dlg.ItemListBox.ItemIndex != -1)
                            ListIndex = (ushort)dlg.ItemListBox.ItemIndex;
                        Result = true;
                    }
                    else {
                        aValue = dlg.FImageList;
                        // The combo index is the sub-list; as with the list box, -1 leaves the ref
                        // argument unchanged.
                        if (dlg.ItemCombo.ItemIndex != -1) {
                            ListIndex = (ushort)dlg.ItemCombo.ItemIndex;
                        }
                        if (dlg.ItemListBox.ItemIndex != -1) {
                            ItemIndex = (ushort)dlg.ItemListBox.ItemIndex;
                        }
                        // Result is true on OK even if neither index was updated.
                        Result = true;
                    }
                }
            }
            finally
            {
                dlg.Free();
            }
            return Result;
        }
        
        /// <summary>
        /// Copies the items the user ticks in a multi-select dialog from src into target. Returns
        /// false when either list is null, when the dialog is cancelled or when nothing is ticked;
        /// otherwise returns true.
        /// </summary>
        public static bool LMDCPIMLAddItemsDlg(ZALNETORCustomImageList.TLMDCustomImageList src, ZALNETORCustomImageList.TLMDCustomImageList target, System.Int32 MainIndex)
        {
            int i = default(int);
            pZALNETORCustomImageListSelectDlg.TLMDCustImgListSelectDlg dlg = default(pZALNETORCustomImageListSelectDlg.TLMDCustImgListSelectDlg);
            Borland.Vcl.Graphics.TBitmap mbmp = default(Borland.Vcl.Graphics.TBitmap);
            bool Result = false;
            if (!(object.ReferenceEquals(src, null)) && !(object.ReferenceEquals(target, null))) {
                // Unlike the other editors, this dialog is owned by Application, yet it is still
                // freed explicitly in finally.
                dlg = new pZALNETORCustomImageListSelectDlg.TLMDCustImgListSelectDlg(Borland.Vcl.Forms.Unit.Application);
                mbmp = null;
                try {
                    dlg.MultiSelect = true;
                    dlg.ImageList = src;
                    dlg.SetLabels();
                    // Image lists start on sub-list 0; a bitmap list has no sub-list to choose.
                    if (src is ZALNETORImageList.TLMDImageList)
                        dlg.SetListIndex(0);
                    dlg.ItemListBox.ItemIndex = 0;
                    if (dlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk) {
                        // Returning here still runs the finally block, which frees the dialog, and
                        // Result is still false.
                        if (dlg.ItemListBox.SelCount == 0)
                            return Result;
                        // Only image lists need a scratch bitmap; it is created once and reused
                        // for every ticked item.
                        if (!(src is ZALNETORBitmapList.TLMDBitmapList))
                            mbmp = new Borland.Vcl.Graphics.TBitmap();
                        {
                            // i walks every row; the indexer reports whether row i is ticked, and
                            // i also serves as the item's index in the source list.
                            for (i=0; (i<=dlg.ItemListBox.Items.Count-1); i++) {
                                if (dlg.ItemListBox[i]) {
                                    // For a bitmap list each ticked item is appended:
                                    // target.Add(null) returns the new index, and the item at that
                                    // index is assigned from source item i.
                                    if (src is ZALNETORBitmapList.TLMDBitmapList) {
                                        (target as ZALNETORBitmapList.TLMDBitmapList)[target.Add(null)].Assign((src as ZALNETORBitmapList.TLMDBitmapList)[i]);
                                    }
                                    else {
                                        ZALNETORImageList.TLMDImageListItem li = default(ZALNETORImageList.TLMDImageListItem);
                                        // Every ticked image goes into target's sub-list
                                        // MainIndex; for example, ticking rows 0 and 2 with
                                        // MainIndex 1 appends two images to sub-list 1.
                                        li = (target as ZALNETORImageList.TLMDImageList)[MainIndex];
                                        (src as ZALNETORImageList.TLMDImageList)[dlg.ItemCombo.ItemIndex].GetBitmap(i, mbmp);
                                        // Each image is added with the scratch bitmap's own
                                        // transparent color as the mask color.
                                        li.AddMasked(mbmp, mbmp.TransparentColor);
                                    }
                                }
                            }
                        }
                        Result = true;
                    }
                }
                finally
                {
                    dlg.Free();
                    // mbmp stays null for bitmap lists, hence the check before Free.
                    if (mbmp != null)
                        mbmp.Free();
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Loads srcName into a temporary container of the same kind as Target, either a bitmap
        /// list or an image list, and hands it to LMDCPIMLAddItemsDlg as the source.
        /// </summary>
        public static bool LMDCPIMLAddItemsFromFile([System.Runtime.InteropServices.In()] string srcName, ZALNETORCustomImageList.TLMDCustomImageList Target, System.Int32 MainIndex)
        {
            ZALNETORCustomImageList.TLMDCustomImageList o = default(ZALNETORCustomImageList.TLMDCustomImageList);
            if (Target is ZALNETORBitmapList.TLMDBitmapList)
                o = new ZALNETORBitmapList.TLMDBitmapList(null);
            else
                o = new ZALNETORImageList.TLMDImageList(null);
            try {
                // If loading throws, the exception propagates and the temporary container is still
                // freed.
                o.LoadFromFile(srcName);
                return LMDCPIMLAddItemsDlg(o, Target, MainIndex);
            }
            finally
            {
                // Freed after the dialog has copied what it needs into Target.
                o.Free();
            }
        }

        /// <summary>
        /// Works on a copy: aValue is assigned into the dialog's own WaveList, and only OK assigns
        /// the edited copy back, so cancel leaves aValue untouched.
        /// </summary>
        public static bool LMDCPGetWaveList(ZALNETORWaveList.TLMDWaveList aValue)
        {
            bool Result = false;
            pZALNETORWaveListEditorDlg.TLMDWaveListEditorDlg Dlg = default(pZALNETORWaveListEditorDlg.TLMDWaveListEditorDlg);
            Dlg = new pZALNETORWaveListEditorDlg.TLMDWaveListEditorDlg(null);
            try {
                ((ZALNETORCustomContainer.TLMDCustomContainer)(Dlg.WaveList)).Assign(aValue);
                Dlg.SetLabels(-1);
                if (Dlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk) {
                    ((ZALNETORCustomContainer.TLMDCustomContainer)(aValue)).Assign(Dlg.WaveList);
                    Result = true;
                }
            }
            finally
            {
                Dlg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Edits one wave: the dialog's Wave is set to aWave, and on OK aWave is assigned from
        /// Dlg.Wave.
        /// </summary>
        public static bool LMDCPGetWave(ZALNETORWave.TLMDWave aWave)
        {
            bool Result = false;
            pZALNETORWaveEditorDlg.TLMDWaveEditorDlg Dlg = default(pZALNETORWaveEditorDlg.TLMDWaveEditorDlg);
            Dlg = new pZALNETORWaveEditorDlg.TLMDWaveEditorDlg(null);
            try {
                Dlg.Wave = aWave;
                Dlg.SetLabels();
                if (Dlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk) {
                    aWave.Assign(Dlg.Wave);
                    Result = true;
                }
            }
            finally
            {
                Dlg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Same copy-in, copy-out flow as LMDCPGetWaveList, using the dialog's SList.
        /// </summary>
        public static bool LMDCPGetStringList(ZALNETORStringList.TLMDStringList aValue)
        {
            bool Result = false;
            pZALNETORStringListEditorDlg.TLMDStringListEditorDlg Dlg = default(pZALNETORStringListEditorDlg.TLMDStringListEditorDlg);
            Dlg = new pZALNETORStringListEditorDlg.TLMDStringListEditorDlg(null);
            try {
                ((ZALNETORCustomContainer.TLMDCustomContainer)(Dlg.SList)).Assign(aValue);
                Dlg.SetLabels(-1);
                if (Dlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk) {
                    ((ZALNETORCustomContainer.TLMDCustomContainer)(aValue)).Assign(Dlg.SList);
                    Result = true;
                }
            }
            finally
            {
                Dlg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Order matters here. The button's current face indices are read into the dialog's
        /// temporary array first, then copied into FIndices, which the launcher applies on OK. For
        /// a component that is not a TLMDCustomMMButton, the temporary array is not refreshed and
        /// its existing contents are copied.
        /// </summary>
        internal static void PrepareButtonFaceIndices(ref ButtonFaceState state)
        {
            if (state.aComponent is ZALNETORCustomMMButton.TLMDCustomMMButton)
                (state.aComponent as ZALNETORCustomMMButton.TLMDCustomMMButton).GetButtonFaceIndices(ref state.ZALNETORButtonFaceDlg.FTempIndices);
            ZALNETORButtonBase.Unit.LMDMMCopyFace(ref state.ZALNETORButtonFaceDlg.FIndices, state.ZALNETORButtonFaceDlg.FTempIndices);
        }
        
        /// <summary>
        /// Opens the button face editor for aComponent using aList's images; a null list shows a
        /// message and opens no dialog.
        /// </summary>
        public static void LMDCPGetButtonFaceMM(System.ComponentModel.Component aComponent, ZALNETORCustomImageList.TLMDCustomImageList aList)
        {
            ButtonFaceState state = new ButtonFaceState();
            state.aComponent = aComponent;
            if (object.ReferenceEquals(aList, null))
                Borland.Vcl.Dialogs.Unit.ShowMessage("Can't run Editor because no ButtonFaceImageList is selected.");
            else {
                state.ZALNETORButtonFaceDlg = new pLMDMMButtonFaceEditorDlg.TLMDButtonFaceDlg(null);
                try {
                    state.ZALNETORButtonFaceDlg.FImageList = aList;
                    PrepareButtonFaceIndices(ref state);
                    state.ZALNETORButtonFaceDlg.ShowModal();
                    // ShowModal's return value is ignored and ModalResult is checked instead.
                    // Faces are written only to a TLMDCustomMMButton, and SetTransCol runs after
                    // the new indices are set.
                    if (state.ZALNETORButtonFaceDlg.ModalResult == Borland.Vcl.Controls.TModalResult.mrOk && state.aComponent is ZALNETORCustomMMButton.TLMDCustomMMButton) {
                        (state.aComponent as ZALNETORCustomMMButton.TLMDCustomMMButton).SetButtonFaceIndices(state.ZALNETORButtonFaceDlg.FIndices);
                        (state.aComponent as ZALNETORCustomMMButton.TLMDCustomMMButton).SetTransCol();
                    }
                }
                finally
                {
                    // This finally block is reached only on the branch that created the dialog.
                    state.ZALNETORButtonFaceDlg.Free();
                }
            }
        }
        
        /// <summary>
        /// Edits a TStrings in the string editor; Ident is not used by the code.
        /// </summary>
        public static bool LMDCPGetStrings(Borland.Vcl.Classes.TStrings aList, string Ident)
        {
            bool Result = false;
            pZALNETORStringsEditorDlg.TLMDFrmStringEditor Dlg = default(pZALNETORStringsEditorDlg.TLMDFrmStringEditor);
            int i = default(int);
            Dlg = new pZALNETORStringsEditorDlg.TLMDFrmStringEditor(null);
            try {
                // The dialog edits a copy of the lines, so aList changes only on confirmation.
                Dlg.StrList.Lines.Assign(aList);
                Dlg.ZALNETORButton2.Visible = false;
                Dlg.tools.Left = 109;
                // Only a ShowModal result of 1 copies the lines back and returns true.
                i = Dlg.ShowModal();
                if (i == 1) {
                    aList.Assign(Dlg.StrList.Lines);
                    Result = true;
                }
            }
            finally
            {
                Dlg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Edits a string in a memo dialog and returns the new text on OK, or aValue unchanged
        /// otherwise. An aMaxLength of -1 means no limit and is set as int.MaxValue; any other
        /// value becomes the memo's MaxLength.
        /// </summary>
        public static string LMDCPGetCaption([System.Runtime.InteropServices.In()] string aValue, int aMaxLength)
        {
            string Result = aValue;
            TLMDStrEditorDlg Dlg = default(TLMDStrEditorDlg);
            Borland.Vcl.StdCtrls.TMemo Er = default(Borland.Vcl.StdCtrls.TMemo);
            Dlg = new TLMDStrEditorDlg(null);
            Er = Dlg.str;
            try {
                Dlg.Caption = "String-Editor";
                Er.ScrollBars = Borland.Vcl.StdCtrls.TScrollStyle.ssBoth;
                Er.Text = aValue;
                if (aMaxLength != -1)
                    Er.MaxLength = aMaxLength;
                else
                    Er.MaxLength = int.MaxValue;
                // Selects the whole initial text from position 0; for example, "Hello" selects 5
                // characters, and null selects none.
                Er.SelStart = 0;
                Er.SelLength = ((aValue == null) ? 0 : aValue.Length);
                if (Dlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                    Result = Er.Text;
            }
            finally
            {
                Dlg.Free();
            }
            return Result;
        }

        /// <summary>
        /// Always shows an information message and returns false; Instance, PropName and vCtlXP are
        /// not used.
        /// </summary>
        public static bool LMDCPSelectValueDialog(object Instance, [System.Runtime.InteropServices.In()] string PropName, bool vCtlXP = false)
        {
            // The button set is built as a bit mask with only the mbOK bit set.
            Borland.Vcl.Dialogs.Unit.MessageDlg("Sorry, this editor is not available in ZALNETOR-Tools SE version. \r\nPlease use object inspector instead.", Borland.Vcl.Dialogs.TMsgDlgType.mtInformation, (Borland.Vcl.Dialogs.TMsgDlgButtons)(1 << (int)Borland.Vcl.Dialogs.TMsgDlgBtn.mbOK), 0);
            return false;
        }
        
        /// <summary>
        /// Has an empty body; the static constructor calls it last.
        /// </summary>
        public static void InitializeDesigner()
        {
        }
    }

    /// <summary>
    /// What the button face launcher hands to PrepareButtonFaceIndices: the component edited and
    /// the dialog that edits its faces.
    /// </summary>
    internal struct ButtonFaceState
    {
        /// <summary>
        /// The component whose faces are edited; face indices are read from it and written to it
        /// only when it is a TLMDCustomMMButton.
        /// </summary>
        public System.ComponentModel.Component aComponent;
        /// <summary>
        /// The open editor dialog; it holds FIndices and FTempIndices, which
        /// PrepareButtonFaceIndices fills.
        /// </summary>
        public pLMDMMButtonFaceEditorDlg.TLMDButtonFaceDlg ZALNETORButtonFaceDlg;
    }
}
