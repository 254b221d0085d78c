/*
 * Provides a modal editor form for a bitmap list: FImageList holds the items and ListBox shows one
 * owner-drawn row per item, which lbDrawItem paints from FImageList by row index. Menu items and
 * speed buttons feed into PopupClick and fileactionClick, which compare Sender against each
 * control to pick the action, change FImageList and then call SetLabels. SetLabels either rebuilds
 * the rows from FImageList or leaves them, moves the selection, enables the list-wide commands and
 * ends in WriteGeneral, which enables the selection-dependent ones. The two lists must keep the
 * same count and order, so each change to FImageList either makes the matching change to
 * ListBox.Items or asks SetLabels to rebuild. FormCreate must run before any handler, since it
 * creates FImageList and sets up the shared file dialogs.
 */
namespace ZALNETOR.Vcl.pZALNETORBitmapListEditorDlg {
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Clipbrd;
    using Borland.Vcl.Consts;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Dialogs;
    using Borland.Vcl.ExtDlgs;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Menus;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Types;
    using Borland.Vcl.Windows;
    using ZALNETOR.Vcl;
    using ZALNETOR.Vcl.ZALNETORBase;
    using ZALNETOR.Vcl.ZALNETORBitmapList;
    using ZALNETOR.Vcl.ZALNETORButton;
    using ZALNETOR.Vcl.LMDCPGet;
    using ZALNETOR.Vcl.ZALNETORCustomContainer;
    using ZALNETOR.Vcl.ZALNETORCustomImageList;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORListBox;
    using ZALNETOR.Vcl.ZALNETORSimplePanel;
    using ZALNETOR.Vcl.ZALNETORSpeedButton;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
    using ZALNETOR.Vcl.pZALNETORPeCst;
    using ZALNETOR.Vcl.pZALNETORBitmapItemPropertiesEditorDlg;

    public partial class TLMDBitmapListEditorDlg : TForm
    {
        public TPopupMenu pop;
        public TMenuItem Add1;
        public TMenuItem Remove1;
        public TMenuItem Clear1;
        public TMenuItem Separator1;
        public TMenuItem Up1;
        public TMenuItem Down1;
        /// <summary>
        /// Shared by Load, Add from file and fast add; FormCreate makes its filter and extension
        /// mirror SaveDialog, and the fast-add path temporarily replaces them and then copies them
        /// back from SaveDialog.
        /// </summary>
        public TOpenDialog FileDialog;
        public TSaveDialog SaveDialog;
        public TLMDSimplePanel ZALNETORSimplePanel1;
        public TLMDSpeedButton btnLoad;
        public TLMDSpeedButton btnSave;
        public TMenuItem Separator2;
        public TMenuItem prop;
        public TLMDSimplePanel ZALNETORSimplePanel2;
        public TLMDListBox ListBox;
        public TMainMenu MainMenu1;
        public TMenuItem File1;
        public TMenuItem mnuLoad;
        public TMenuItem mnuSave;
        public TMenuItem Separator3;
        public TMenuItem Edit1;
        public TMenuItem mnuCut;
        public TMenuItem mnuCopy;
        public TMenuItem mnuPaste;
        public TMenuItem mnuDelete;
        public TMenuItem Separator4;
        public TMenuItem mnuSelectAll;
        public TMenuItem Separator5;
        public TMenuItem down2;
        public TMenuItem Tools1;
        public TMenuItem mnuAddFromFile;
        public TMenuItem Up2;
        public TMenuItem ClearAll1;
        public TMenuItem comp;
        public TMenuItem checkall;
        public TMenuItem UnCheckAll;
        public TMenuItem Separator6;
        public TMenuItem Properties1;
        public TMenuItem Quit1;
        public TMenuItem quit2;
        public TLMDSpeedButton btnCut;
        public TLMDSpeedButton btnCopy;
        public TLMDSpeedButton btnPaste;
        public TLMDSimplePanel ZALNETORSimplePanel3;
        public TLMDSpeedButton add;
        public TLMDSpeedButton addfast;
        public TLMDSpeedButton remove;
        public TLMDSpeedButton clear;
        public TLMDSpeedButton up;
        public TLMDSpeedButton Down;
        public TLMDSpeedButton btnProp;
        public TLMDSimplePanel ZALNETORSimplePanel4;
        public TLMDButton ZALNETORButton1;
        public TLMDButton ZALNETORButton2;
        public TLMDSpeedButton singleselect;
        public TLMDSpeedButton multisel;
        public TMenuItem Separator7;
        public TMenuItem mnuMulti;
        public TMenuItem Saveasbitmap1;
        public TSavePictureDialog SavePictureDialog;
        /// <summary>
        /// FormCreate sets its RegPath before mru.ReadData is called.
        /// </summary>
        public ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniCtrl ini;
        /// <summary>
        /// Recent-file list: Load and Save add file names to it, and mruClick handles a pick from
        /// it.
        /// </summary>
        public ZALNETOR.Vcl.LMDMRUList.TLMDMRUList mru;
        /// <summary>
        /// Bitmap-list suffix from LMDICGetSuffix, used to build the "*." file-name mask in the
        /// load, add-from-file and save dialogs.
        /// </summary>
        internal string FDefaultExt;
        /// <summary>
        /// The edited data, created without owner in FormCreate and freed in FormDestroy; ListBox
        /// row i shows item i, so ListBox.Items must match its count and order.
        /// </summary>
        internal ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList FImageList;

        /// <summary>
        /// Runs the class constructor of this namespace's Unit before the form class is first used,
        /// so that unit's static setup is done before any form is built.
        /// </summary>
        static TLMDBitmapListEditorDlg() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.pZALNETORBitmapListEditorDlg.Unit).TypeHandle); }

        public TLMDBitmapListEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner) { }

        /// <summary>
        /// Overload passing the Dummy and Flags creation arguments straight to the TForm
        /// constructor; both default to zero.
        /// </summary>
        public TLMDBitmapListEditorDlg(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.Forms.CreateFlags)(0))] Borland.Vcl.Forms.CreateFlags Flags) : base(AOwner, Dummy, Flags) { }

        /// <summary>
        /// Must run before any other handler: it creates FImageList, which every handler
        /// dereferences, and configures the file dialogs.
        /// </summary>
        public void FormCreate(object Sender)
        {
            // The registry path is assigned before the recent-file list reads its data.
            this.ini.RegPath = @"SOFTWARE\ZALNETOR Innovative\ZALNETOR-Tools 2003\TLMDBitmapList";
            this.mru.ReadData();
            // Owner is null, so nothing frees this list automatically; FormDestroy does it.
            this.FImageList = new ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList(null);
            this.FDefaultExt = ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.LMDICGetSuffix(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap, false);
            this.SaveDialog.DefaultExt = ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.LMDICGetSuffix(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap, false);
            this.SaveDialog.Filter = ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFilter(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap);
            // The open dialog copies the save dialog's extension and filter, so loading and saving
            // offer the same file types; the fast-add path relies on this to restore them
            // afterwards.
            this.FileDialog.DefaultExt = this.SaveDialog.DefaultExt;
            this.FileDialog.Filter = this.SaveDialog.Filter;
        }

        public void FormDestroy(object Sender) { this.FImageList.Free(); }

        /// <summary>
        /// A click changes only the selection, so only the selection-dependent commands need their
        /// enabled state refreshed.
        /// </summary>
        public void lbClick(object Sender) { WriteGeneral(); }

        /// <summary>
        /// One handler for most menu items and speed buttons; it tests Sender against each control.
        /// The selection-mode test stands alone, the following tests form an else chain, and the
        /// clipboard tests after the chain are reached for any Sender not taken by the check, move,
        /// add or fast-add branches.
        /// </summary>
        public void PopupClick(object Sender)
        {
            int i;
            ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList tmp;
            int idx;
            System.ComponentModel.Component o;
            int j;
            ZALNETOR.Vcl.pZALNETORBitmapItemPropertiesEditorDlg.BitmapItemPropertiesForm frm;
            Borland.Vcl.Dialogs.TOpenDialog opn;
            ZALNETOR.Vcl.pZALNETORBitmapItemPropertiesEditorDlg.BitmapItemPropertiesForm frmProp;
            // Selection mode: mnuMulti toggles it, the two speed buttons set it directly;
            // afterwards the menu check and the pressed button both reflect ListBox.MultiSelect.
            if (object.Equals(Sender, this.singleselect) || object.Equals(Sender, this.multisel) || object.Equals(Sender, this.mnuMulti))
                {
                    if (object.Equals(Sender, this.mnuMulti))
                    {
                        // mnuMulti.Checked still holds the old mode here, so the new mode is its
                        // inverse; the check is brought up to date just below.
                        this.ListBox.MultiSelect = !this.mnuMulti.Checked;
                        if (this.ListBox.MultiSelect)
                            this.multisel.Pressed = true;
                        else
                            this.singleselect.Pressed = true;
                    }
                    else
                        this.ListBox.MultiSelect = object.Equals(Sender, this.multisel);
                    this.mnuMulti.Checked = this.ListBox.MultiSelect;
                    // Update false keeps the rows, selects row 0 and refreshes enabling, since Up,
                    // Down and Select All depend on MultiSelect.
                    SetLabels(0, false);
                }
                // Sets the Compressed flag of every item at once, true for checkall and false for
                // UnCheckAll, walking by row index.
                if (object.Equals(Sender, this.checkall) || object.Equals(Sender, this.UnCheckAll))
                {
                    idx = this.ListBox.ItemIndex;
                    int first = 0;
                    // limit is Count-1 and is raised by one before the do-while, so the loop
                    // covers 0..Count-1 and is skipped entirely on an empty list; the same loop
                    // shape recurs below.
                    int limit = this.ListBox.Items.Count - 1;
                    i = first;
                    if (limit >= i)
                    {
                        limit++;
                        do
                        {
                            this.FImageList[i].Compressed = object.Equals(Sender, this.checkall);
                            i++;
                        }
                        while(i != limit);
                    }
                    // A full rebuild repaints every row so the compressed column shows the new
                    // value, and the previous selection is restored.
                    SetLabels(idx, true);
                }
                else
                {
                    // Move up: FImageList.Move and Items.Exchange swap the same pair so rows and
                    // items stay aligned. WriteGeneral enables this only when ItemIndex is at
                    // least 1 in single-select mode, so idx-1 is valid; e.g. idx 3 moves the item
                    // to 2 and the selection follows to 2.
                    if (object.Equals(Sender, this.Up1) || object.Equals(Sender, this.up) || object.Equals(Sender, this.Up2))
                    {
                        idx = this.ListBox.ItemIndex;
                        this.FImageList.Move(idx, (idx - 1));
                        this.ListBox.Items.Exchange(idx, (idx - 1));
                        SetLabels((idx - 1), false);
                    }
                    else
                    {
                        // Move down mirrors move up; WriteGeneral enables it only for a row before
                        // the last, so idx+1 is valid, e.g. idx 1 of 4 rows moves to 2.
                        if (object.Equals(Sender, this.Down1) || object.Equals(Sender, this.Down) || object.Equals(Sender, this.down2))
                        {
                            idx = this.ListBox.ItemIndex;
                            this.FImageList.Move(idx, (idx + 1));
                            this.ListBox.Items.Exchange(idx, (idx + 1));
                            SetLabels((idx + 1), false);
                        }
                        else
                        {
                            // New item: the properties form is seeded with Count as the proposed
                            // Ident and index, and with the list's default compression and pixel
                            // format.
                            if (object.Equals(Sender, this.Add1) || object.Equals(Sender, this.add))
                            {
                                frm = new BitmapItemPropertiesForm((System.ComponentModel.Component)(null));
                                try
                                {
                                    frm.SpinEdit.Value = this.FImageList.Count;
                                    frm.Index.Caption = Borland.Vcl.SysUtils.Unit.IntToStr(this.FImageList.Count);
                                    frm.compress.Checked = this.FImageList.DefaultCompressed;
                                    // The pixel format ordinal is used directly as the combo
                                    // index, and the reverse cast reads it back, so the combo's
                                    // entries must stay in the enum's order.
                                    frm.FormatComboBox.ItemIndex = ((System.SByte)((System.Byte)(this.FImageList.DefaultPixelFormat)));
                                    frm.dimLabel.Caption = "";
                                    if (frm.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                    {
                                        // The new item is appended with Add(null) and filled field
                                        // by field from the form; the bitmap is copied only when
                                        // the form holds one.
                                        i = this.FImageList.Add(null);
                                        this.FImageList[i].Compressed = frm.compress.Checked;
                                        this.FImageList[i].PixelFormat = ((ZALNETOR.Vcl.ZALNETORGraph.TLMDSavePixelFormat)((System.Byte)(frm.FormatComboBox.ItemIndex)));
                                        if (!frm.img.Bitmap.Empty)
                                            this.FImageList[i].Bitmap.Assign(frm.img.Bitmap);
                                        this.FImageList[i].Ident = ((System.UInt16)(frm.SpinEdit.AsInteger()));
                                        this.FImageList[i].Description = frm.desc.Text;
                                        // A placeholder row keeps ListBox.Items in step with
                                        // FImageList without a rebuild; the row's content is
                                        // painted by lbDrawItem from the item.
                                        this.ListBox.Items.Add("");
                                        SetLabels((this.ListBox.Items.Count - 1), false);
                                    }
                                }
                                finally
                                {
                                    // Freed whether or not the user confirmed, since it was
                                    // created without owner.
                                    frm.Free();
                                }
                            }
                            else
                            {
                                // Fast add: lets the user pick bitmap files with the shared
                                // FileDialog and passes them to fmFMDragDrop as if dropped. The
                                // name, extension and filter are switched to plain bitmaps and
                                // option bit 64 is added; the finally block removes the bit and
                                // copies filter and extension back from SaveDialog so later load
                                // and add calls see the list settings again.
                                if (object.Equals(Sender, this.addfast))
                                {
                                    opn = this.FileDialog;
                                    opn.FileName = "*.bmp";
                                    opn.DefaultExt = ".bmp";
                                    opn.Filter = Borland.Vcl.Graphics.Unit.GraphicFilter((Borland.Vcl.Graphics.TGraphic.GraphicClass)Borland.Vcl.Graphics.TBitmap.MetaTBitmap.Instance);
                                    opn.Options = opn.Options | ((Borland.Vcl.Dialogs.TOpenOptions)(64));
                                    try
                                    {
                                        // opn.Files supplies both the count and the names;
                                        // fmFMDragDrop does not read Sender or the two
                                        // coordinates.
                                        if (opn.Execute())
                                            fmFMDragDrop(null, opn.Files.Count, 0, 0, opn.Files);
                                    }
                                    finally
                                    {
                                        opn.Options = opn.Options & unchecked((Borland.Vcl.Dialogs.TOpenOptions)(~(64)));
                                        this.FileDialog.Filter = this.SaveDialog.Filter;
                                        opn.DefaultExt = this.SaveDialog.DefaultExt;
                                    }
                                }
                                else
                                {
                                        // Selects every row, bracketed by BeginUpdate/EndUpdate so
                                        // the list box is not redrawn per row; SetLabels enables
                                        // Select All only in multi-select mode with a non-empty
                                        // list.
                                        if (object.Equals(Sender, this.mnuSelectAll))
                                        {
                                            this.ListBox.Items.BeginUpdate();
                                            int first = 0;
                                            int limit = this.ListBox.Items.Count - 1;
                                            i = first;
                                            if (limit >= i)
                                            {
                                                limit++;
                                                do
                                                {
                                                    this.ListBox[i] = true;
                                                    i++;
                                                }
                                                while(i != limit);
                                            }
                                            this.ListBox.Items.EndUpdate();
                                        }
                                        else
                                        {
                                            if (object.Equals(Sender, this.Clear1) || object.Equals(Sender, this.clear) || object.Equals(Sender, this.ClearAll1))
                                            {
                                                // Asks for confirmation with a resource string; when
                                                // MessageDlg returns 7 the handler exits without
                                                // clearing.
                                                if (Borland.Vcl.Dialogs.Unit.MessageDlg(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit), ZALNETOR.Vcl.pZALNETORPeCst.Unit.IDS_DELETELIST), Borland.Vcl.Dialogs.TMsgDlgType.mtConfirmation, ((Borland.Vcl.Dialogs.TMsgDlgButtons)(3)), (System.Int32)(0)) == 7)
                                                    return;
                                                this.FImageList.Clear();
                                                // Rebuilding from the empty FImageList empties
                                                // ListBox; -1 leaves no row selected, which
                                                // WriteGeneral turns into disabled edit commands.
                                                SetLabels(-1, true);
                                            }
                                            else
                                            {
                                                // With one selected row the ItemIndex item is
                                                // deleted; otherwise selected items are deleted from
                                                // last to first so a deletion never shifts rows
                                                // still to be checked. ListBox is not touched until
                                                // SetLabels rebuilds it, so ListBox[j] still reports
                                                // selection at the original positions; e.g. with
                                                // rows 1 and 3 of 5 selected, item 3 goes first,
                                                // then item 1.
                                                if (object.Equals(Sender, this.Remove1) || object.Equals(Sender, this.remove) || object.Equals(Sender, this.mnuDelete))
                                                {
                                                    idx = this.ListBox.ItemIndex;
                                                    if (this.ListBox.SelCount == 1)
                                                        this.FImageList.Delete(idx);
                                                    else
                                                    {
                                                        j = this.FImageList.Count - 1;
                                                        if (j >= 0)
                                                        do
                                                        {
                                                            if (this.ListBox[j])
                                                                this.FImageList.Delete(j);
                                                            j--;
                                                        }
                                                        while(j != -1);
                                                    }
                                                    // Rebuild and reselect the old position, clamped by
                                                    // SetLabels: removing row 4 of 5 leaves 4 rows and
                                                    // selects row 3.
                                                    SetLabels(idx, true);
                                                }
                                                else
                                                {
                                                    // Edits the item at ItemIndex in place. WriteGeneral
                                                    // enables this only with a current row, fewer than
                                                    // two selected rows and a non-empty list, and
                                                    // lbDblClick checks for a current row. The form is
                                                    // owned by this one but is still freed in finally.
                                                    if (object.Equals(Sender, this.prop) || object.Equals(Sender, this.btnProp) || object.Equals(Sender, this.Properties1))
                                                    {
                                                        frmProp = new BitmapItemPropertiesForm((System.ComponentModel.Component)(this));
                                                        try
                                                        {
                                                            frmProp.SpinEdit.Value = this.FImageList[this.ListBox.ItemIndex].Ident;
                                                            frmProp.img.Bitmap.Assign(this.FImageList[this.ListBox.ItemIndex].Bitmap);
                                                            frmProp.Index.Caption = Borland.Vcl.SysUtils.Unit.IntToStr(this.ListBox.ItemIndex);
                                                            frmProp.compress.Checked = this.FImageList[this.ListBox.ItemIndex].Compressed;
                                                            frmProp.FormatComboBox.ItemIndex = ((System.SByte)((System.Byte)(this.FImageList[this.ListBox.ItemIndex].PixelFormat)));
                                                            frmProp.desc.Text = this.FImageList[this.ListBox.ItemIndex].Description;
                                                            // Dimension label, e.g. a 16 by 24 bitmap shows
                                                            // "(16x24)".
                                                            frmProp.dimLabel.Caption = (((("(" + Borland.Vcl.SysUtils.Unit.IntToStr(this.FImageList[this.ListBox.ItemIndex].Bitmap.Width)) + "x") + Borland.Vcl.SysUtils.Unit.IntToStr(this.FImageList[this.ListBox.ItemIndex].Bitmap.Height)) + ")");
                                                            if (frmProp.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                            {
                                                                this.FImageList[this.ListBox.ItemIndex].PixelFormat = ((ZALNETOR.Vcl.ZALNETORGraph.TLMDSavePixelFormat)((System.Byte)(frmProp.FormatComboBox.ItemIndex)));
                                                                this.FImageList[this.ListBox.ItemIndex].Bitmap.Assign(frmProp.img.Bitmap);
                                                                this.FImageList[this.ListBox.ItemIndex].Ident = ((System.UInt16)(frmProp.SpinEdit.AsInteger()));
                                                                this.FImageList[this.ListBox.ItemIndex].Compressed = frmProp.compress.Checked;
                                                                this.FImageList[this.ListBox.ItemIndex].Description = frmProp.desc.Text;
                                                                // Row count is unchanged, so no rebuild: the row is
                                                                // reselected and enabling refreshed.
                                                                SetLabels(this.ListBox.ItemIndex, false);
                                                            }
                                                        }
                                                        finally
                                                        {
                                                            frmProp.Free();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Clipboard commands follow as plain ifs, each testing
                                        // Sender itself.
                                        int stop;
                                        ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList bl;
                                        // Copies the selected items, in list order, into a
                                        // temporary owner-less list and places it on the clipboard
                                        // as a component; with no selection nothing happens, and
                                        // the scan stops once as many items as selected rows have
                                        // been copied.
                                        if (object.Equals(Sender, this.mnuCopy) || object.Equals(Sender, this.btnCopy))
                                        {
                                            idx = this.ListBox.SelCount;
                                            if (idx == 0)
                                                return;
                                            bl = new ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList(null);
                                            try
                                            {
                                                int first = 0;
                                                stop = this.ListBox.Items.Count - 1;
                                                i = first;
                                                if (stop >= i)
                                                {
                                                    stop++;
                                                    do
                                                    {
                                                        if (this.ListBox[i])
                                                        {
                                                            bl[bl.Add(null)].Assign(this.FImageList[i]);
                                                            if (bl.Count == this.ListBox.SelCount)
                                                                break;
                                                        }
                                                        i++;
                                                    }
                                                    while(i != stop);
                                                }
                                                // SetComponent writes the list to the clipboard, so
                                                // the temporary list can be freed in finally.
                                                Borland.Vcl.Clipbrd.Unit.Clipboard().SetComponent(bl);
                                            }
                                            finally
                                            {
                                                bl.Free();
                                            }
                                        }
                                        // Cut scans from last to first so deleting item j does not
                                        // shift rows still to be scanned, and inserts each at
                                        // position 0 so the clipboard list keeps the original
                                        // order: with rows 1 and 3 of 5 selected, item 3 goes in
                                        // first and item 1 is inserted ahead of it, giving [1, 3].
                                        if (object.Equals(Sender, this.mnuCut) || object.Equals(Sender, this.btnCut))
                                        {
                                            idx = this.ListBox.SelCount;
                                            if (idx == 0)
                                                return;
                                            bl = new ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList(null);
                                            try
                                            {
                                                j = this.ListBox.Items.Count - 1;
                                                if (j >= 0)
                                                do
                                                {
                                                    if (this.ListBox[j])
                                                    {
                                                        bl.Insert(0, null);
                                                        bl[0].Assign(this.FImageList[j]);
                                                        this.FImageList.Delete(j);
                                                        if (bl.Count == this.ListBox.SelCount)
                                                            break;
                                                    }
                                                    j--;
                                                }
                                                while(j != -1);
                                                Borland.Vcl.Clipbrd.Unit.Clipboard().SetComponent(bl);
                                                // The full rebuild brings ListBox back to
                                                // FImageList's new count; SetLabels clamps the old
                                                // ItemIndex if it is now past the end.
                                                SetLabels(this.ListBox.ItemIndex, true);
                                            }
                                            finally
                                            {
                                                bl.Free();
                                            }
                                        }
                                        // Only component clipboard data that reads back as a
                                        // TLMDBitmapList is pasted; any other content is ignored.
                                        if (object.Equals(Sender, this.mnuPaste) || object.Equals(Sender, this.btnPaste))
                                        {
                                            if (Borland.Vcl.Clipbrd.Unit.Clipboard().HasFormat(Borland.Vcl.Clipbrd.Unit.CF_COMPONENT))
                                            {
                                                o = Borland.Vcl.Clipbrd.Unit.Clipboard().GetComponent(this, null);
                                                if (o is ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList)
                                                {
                                                    tmp = (o as ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList);
                                                    // With no current row or the last row current, the
                                                    // pasted items are appended and the new last row is
                                                    // selected.
                                                    if ((this.ListBox.ItemIndex == -1) || (this.ListBox.ItemIndex == (this.FImageList.Count - 1)))
                                                    {
                                                        this.FImageList.AddList(o as ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList);
                                                        SetLabels((this.FImageList.Count - 1), true);
                                                    }
                                                    else
                                                    {
                                                        // Otherwise the items go in before the current row:
                                                        // inserting each at the same index from last to
                                                        // first leaves them in clipboard order. E.g. pasting
                                                        // [A, B] with row 2 current inserts B at 2, then A
                                                        // at 2, so A is row 2, B row 3, the old row 2
                                                        // becomes row 4, and row 2 is selected.
                                                        stop = this.ListBox.ItemIndex;
                                                        j = tmp.Count - 1;
                                                        if (j >= 0)
                                                        do
                                                        {
                                                            this.FImageList.Insert(stop, null);
                                                            this.FImageList[stop].Assign((o as ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList)[j]);
                                                            j--;
                                                        }
                                                        while(j != -1);
                                                        SetLabels(stop, true);
                                                    }
                                                }
                                            }
                                        }
                                }
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// File-menu and load/save commands; the tests are independent ifs, each matching only its
        /// own Sender.
        /// </summary>
        public void fileactionClick(object Sender)
        {
            Borland.Vcl.Dialogs.TOpenDialog dlg;
            Borland.Vcl.Dialogs.TOpenDialog dlgLoad;
            Borland.Vcl.Dialogs.TOpenDialog nd;
            Borland.Vcl.Dialogs.TSaveDialog sd;
            // Setting a nonzero ModalResult closes the modal form; Quit1 and quit2 hand different
            // results back to whoever showed it.
            if (object.Equals(Sender, this.Quit1))
                this.ModalResult = ((Borland.Vcl.Controls.TModalResult)(1));
            if (object.Equals(Sender, this.quit2))
                this.ModalResult = ((Borland.Vcl.Controls.TModalResult)(2));
            // Appends items read from a chosen file through LMDCPIMLAddItemsFromFile; the dialog
            // starts in the folder from ZALNETORRestoreListPath, and the folder is stored again
            // only when the add reports success.
            if (object.Equals(Sender, this.mnuAddFromFile))
            {
                dlg = this.FileDialog;
                dlg.InitialDir = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORRestoreListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap);
                dlg.FileName = "*." + this.FDefaultExt;
                if ((dlg.Execute()) && (ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPIMLAddItemsFromFile(dlg.FileName, this.FImageList, 0)))
                {
                    SetLabels((this.FImageList.Count - 1), true);
                    ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORSaveListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap, Borland.Vcl.SysUtils.Unit.ExtractFilePath(dlg.FileName));
                }
            }
            // Loads a list file into FImageList, stores its folder, adds it to the recent files
            // and rebuilds the rows.
            if (object.Equals(Sender, this.btnLoad) || object.Equals(Sender, this.mnuLoad))
            {
                dlgLoad = this.FileDialog;
                dlgLoad.InitialDir = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORRestoreListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap);
                dlgLoad.FileName = "*." + this.FDefaultExt;
                if (this.FileDialog.Execute())
                {
                    this.FImageList.LoadFromFile(dlgLoad.FileName);
                    ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORSaveListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap, Borland.Vcl.SysUtils.Unit.ExtractFilePath(dlgLoad.FileName));
                    this.mru.Add(dlgLoad.FileName);
                    // The argument is evaluated before the rebuild, so it is the old last row,
                    // clamped only if the new list is shorter: 3 old rows and a 10-item file
                    // select row 2.
                    SetLabels((this.ListBox.Items.Count - 1), true);
                }
            }
            // Writes FImageList to the chosen file and records its folder and a recent-file entry;
            // nd and sd refer to the same SaveDialog.
            if (object.Equals(Sender, this.btnSave) || object.Equals(Sender, this.mnuSave))
            {
                nd = this.SaveDialog;
                nd.InitialDir = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORRestoreListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap);
                nd.FileName = "*." + this.FDefaultExt;
                sd = this.SaveDialog;
                if (sd.Execute())
                {
                    this.FImageList.SaveToFile(sd.FileName);
                    ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORSaveListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icBitmap, Borland.Vcl.SysUtils.Unit.ExtractFilePath(sd.FileName));
                    this.mru.Add(sd.FileName);
                }
            }
        }

        /// <summary>
        /// Owner-draws row Index from FImageList[Index] in six columns sized by header sections 0
        /// to 5: row index, Ident, compressed flag as 1 or 0, colour count, description, then the
        /// bitmap or srNone for an empty item. Each column starts 2 pixels right of the previous
        /// one and ends a few pixels short of its section width.
        /// </summary>
        public void lbDrawItem(Borland.Vcl.Controls.TWinControl Control, int Index, Borland.Vcl.Types.TRect Rect, Borland.Vcl.Windows.TOwnerDrawState State)
        {
            int index;
            ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList bl;
            Borland.Vcl.Types.TRect r;
            this.ListBox.PrepareDrawItem(Rect, State, -1);
            index = Index;
            bl = this.FImageList;
            r = Rect;
            // E.g. with Rect.Left 0 and a section 0 width of 40, the index column spans 0..38 and
            // the Ident column starts at 40.
            r.Right = (r.Left + this.ListBox.Header.Sections.get_Items(0).Width) - 2;
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawText(this.ListBox.Canvas, Borland.Vcl.SysUtils.Unit.IntToStr(index), null, r, 37);
            r.Left = r.Right + 2;
            r.Right = (r.Left + this.ListBox.Header.Sections.get_Items(1).Width) - 4;
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawText(this.ListBox.Canvas, Borland.Vcl.SysUtils.Unit.IntToStr(bl[index].Ident), null, r, 37);
            r.Left = r.Right + 2;
            r.Right = (r.Left + this.ListBox.Header.Sections.get_Items(2).Width) - 2;
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawText(this.ListBox.Canvas, Borland.Vcl.SysUtils.Unit.IntToStr(((bl[index].Compressed == true)? 1 : 0)), null, r, 37);
            r.Left = r.Right + 2;
            r.Right = (r.Left + this.ListBox.Header.Sections.get_Items(3).Width) - 2;
            // The pixel format ordinal indexes ZALNETORPixelFormatColors to get the colour count
            // shown.
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawText(this.ListBox.Canvas, Borland.Vcl.SysUtils.Unit.IntToStr(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit.ZALNETORPixelFormatColors[((System.Int32)((System.Byte)(this.FImageList[index].PixelFormat)))]), null, r, 37);
            r.Left = r.Right + 2;
            r.Right = (r.Left + this.ListBox.Header.Sections.get_Items(4).Width) - 2;
            ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawText(this.ListBox.Canvas, this.FImageList[index].Description, null, r, 37);
            r.Left = r.Right + 2;
            if (bl[index].Empty)
            {
                r.Right = (r.Left + this.ListBox.Header.Sections.get_Items(5).Width) - 4;
                ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawText(this.ListBox.Canvas, Borland.Vcl.Consts.Unit.srNone, null, r, 37);
            }
            else
            {
                // The bitmap is drawn at its own size but clipped to the rest of the row: width is
                // capped at Rect.Right and height at the item height minus 4. E.g. with item
                // height 20, a bitmap 10 high gets a 10-pixel box, one 30 high is cut at
                // Rect.Bottom-2.
                r.Top = r.Top + 2;
                if (bl[index].Bitmap.Width < (Rect.Right - r.Left))
                    r.Right = r.Left + bl[index].Bitmap.Width;
                else
                    r.Right = Rect.Right;
                if (bl[index].Bitmap.Height < (this.ListBox.ItemHeight - 4))
                    r.Bottom = r.Top + bl[index].Bitmap.Height;
                else
                    r.Bottom = Rect.Bottom - 2;
                this.FImageList.DrawExt(this.ListBox.Canvas, r, 1552, index, 0);
            }
        }

        /// <summary>
        /// Loads the given list into the existing FImageList through Assign instead of replacing
        /// the field, so FImageList stays the object FormDestroy frees.
        /// </summary>
        internal void SetImageList(ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList aValue) { this.FImageList.Assign(aValue); }

        /// <summary>
        /// Appends each of the first fcount names in FileList that ends in ".bmp", in any case, as
        /// a new item with the list's default compression and pixel format, adding one placeholder
        /// row per item; other names are skipped.
        /// </summary>
        public void fmFMDragDrop(object Sender, System.Int32 fcount, System.Int32 x, System.Int32 y, Borland.Vcl.Classes.TStrings FileList)
        {
            int i;
            System.Int32 n;
            Borland.Vcl.Graphics.TBitmap bmp;
            string EXT;
            // Cursor is changed for the whole import and set back to 0 in the finally block.
            Borland.Vcl.Forms.Unit.Screen.Cursor = unchecked((Borland.Vcl.Controls.TCursor)(-11));
            bmp = new Borland.Vcl.Graphics.TBitmap();
            try
            {
                this.ListBox.Items.BeginUpdate();
                int first = 0;
                n = fcount - 1;
                i = first;
                if (n >= i)
                {
                    n++;
                    do
                    {
                        string name = FileList.get_Strings(i);
                        string nameForStart = FileList.get_Strings(i);
                        // Copy is 1-based, so starting at Length-3 takes the last four characters:
                        // "pic.BMP" has length 7, start 4, giving ".BMP", lowercased to ".bmp".
                        int start = ((nameForStart == null)? 0 : nameForStart.Length) - 3;
                        string nameForLength = FileList.get_Strings(i);
                        EXT = Borland.Vcl.SysUtils.Unit.LowerCase(Borland.Delphi.System.Unit.Copy(name, start, (nameForLength == null)? 0 : nameForLength.Length));
                        if ((Borland.Delphi.System.Unit.CompareStr(EXT, ".bmp") == 0))
                        {
                            // One TBitmap is reused for every file; FreeImage clears the previous
                            // picture before the next load.
                            bmp.FreeImage();
                            bmp.LoadFromFile(FileList.get_Strings(i));
                            // The try covers only adding to the list; a failure there is swallowed
                            // and that file skipped. LoadFromFile runs before it, so a load
                            // failure leaves the loop and goes to the outer finally.
                            try
                            {
                                // Add(null) returns the new index, used to copy in the bitmap; the
                                // new item is then the last one, which the next two lines rely on.
                                this.FImageList[this.FImageList.Add(null)].Bitmap.Assign(bmp);
                                this.FImageList[(this.FImageList.Count - 1)].Compressed = this.FImageList.DefaultCompressed;
                                this.FImageList[(this.FImageList.Count - 1)].PixelFormat = this.FImageList.DefaultPixelFormat;
                                this.ListBox.Items.Add("");
                            }
                            catch (System.Exception e)
                            {
                                Borland.Delphi.System.Unit.ExceptObject = e;
                                Borland.Delphi.System.Unit.ExceptObject = null;
                            }
                        }
                        i++;
                    }
                    while(i != n);
                }
            }
            finally
            {
                bmp.Free();
                Borland.Vcl.Forms.Unit.Screen.Cursor = (Borland.Vcl.Controls.TCursor)(0);
                this.ListBox.Items.EndUpdate();
                // Rows were added one per item, so no rebuild is needed; the last row is selected
                // and enabling refreshed.
                SetLabels((this.ListBox.Items.Count - 1), false);
            }
        }

        /// <summary>
        /// Double-click reuses the properties branch of PopupClick, only when a row is current.
        /// </summary>
        public void lbDblClick(object Sender) { if (this.ListBox.ItemIndex != -1) PopupClick(this.prop); }

        /// <summary>
        /// Empty close handler; the close action is left as passed in.
        /// </summary>
        public void FormClose(object Sender, ref Borland.Vcl.Forms.TCloseAction Action) { }

        /// <summary>
        /// Saves only the current item's bitmap to the chosen picture file; it reads
        /// ListBox.ItemIndex, so a row must be current.
        /// </summary>
        public void Saveasbitmap1Click(object Sender) { if(this.SavePictureDialog.Execute()) this.FImageList[this.ListBox.ItemIndex].Bitmap.SaveToFile(this.SavePictureDialog.FileName); }

        /// <summary>
        /// A recent-file entry whose file no longer exists is dropped by setting Remove; otherwise
        /// the file is loaded as on Load, without touching the dialogs or the stored folder.
        /// </summary>
        public void mruClick(object Sender, [System.Runtime.InteropServices.In] string aValue, ref bool Remove)
        {
            if (!Borland.Vcl.SysUtils.Unit.FileExists(aValue))
                Remove = true;
            else
            {
                this.FImageList.LoadFromFile(aValue);
                SetLabels((this.ListBox.Items.Count - 1), true);
            }
        }

        /// <summary>
        /// Enables the commands that depend on the current selection, reading only ListBox and
        /// FImageList and changing no data. Remove, Cut and Copy need a current row and a non-empty
        /// list; Up needs ItemIndex at least 1 and Down a row before the last, both only in
        /// single-select mode; Properties also needs fewer than two selected rows. Each group's
        /// menu items and buttons copy one control's state so they always agree.
        /// </summary>
        internal void WriteGeneral()
        {
            int canEdit;
            int canMoveUp;
            int canMoveDown;
            ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton removeButton;
            Borland.Vcl.Menus.TMenuItem downItem;
            Borland.Vcl.Menus.TMenuItem upItem;
            Borland.Vcl.Menus.TMenuItem propertiesItem;
            ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton propButton;

            removeButton = this.remove;
            if((this.ListBox.ItemIndex == -1) || (this.FImageList.Count <= 0))
                canEdit = 0;
            else
                canEdit = 1;
            removeButton.Enabled = ((canEdit != 0)? true : false);
            this.Remove1.Enabled = this.remove.Enabled;
            this.mnuDelete.Enabled = this.remove.Enabled;
            downItem = this.Down1;
            // E.g. 5 rows with row 4 current in single-select mode: Down is off because 4 is the
            // last row, Up is on.
            if((this.ListBox.ItemIndex <= -1) || (this.ListBox.ItemIndex >= (this.ListBox.Items.Count - 1)) || (this.ListBox.MultiSelect == true))
                canMoveDown = 0;
            else
                canMoveDown = 1;
            downItem.Enabled = ((canMoveDown != 0)? true : false);
            this.Down.Enabled = this.Down1.Enabled;
            this.down2.Enabled = this.Down.Enabled;
            upItem = this.Up1;
            if((this.ListBox.ItemIndex <= 0) || (this.ListBox.MultiSelect == true))
                canMoveUp = 0;
            else
                canMoveUp = 1;
            upItem.Enabled = ((canMoveUp != 0)? true : false);
            this.up.Enabled = this.Up1.Enabled;
            this.Up2.Enabled = this.up.Enabled;
            propertiesItem = this.Properties1;
            propButton = this.btnProp;
            if((this.ListBox.ItemIndex == -1) || (this.ListBox.SelCount >= 2) || (this.FImageList.Count <= 0))
                canEdit = 0;
            else
                canEdit = 1;
            propButton.Enabled = ((canEdit != 0)? true : false);
            propertiesItem.Enabled = this.btnProp.Enabled;
            this.prop.Enabled = this.btnProp.Enabled;
            this.btnCut.Enabled = this.remove.Enabled;
            this.mnuCut.Enabled = this.remove.Enabled;
            this.mnuCopy.Enabled = this.remove.Enabled;
            this.btnCopy.Enabled = this.remove.Enabled;
            // Paste reflects the clipboard only at the moment WriteGeneral runs.
            this.btnPaste.Enabled = Borland.Vcl.Clipbrd.Unit.Clipboard().HasFormat(Borland.Vcl.Clipbrd.Unit.CF_COMPONENT);
            this.mnuPaste.Enabled = this.btnPaste.Enabled;
        }


        /// <summary>
        /// Central refresh after a change. With Update true it clears ListBox and adds one line per
        /// FImageList item so the counts match again; with false the rows are left as they are. It
        /// then selects Index, enables the list-wide commands and calls WriteGeneral.
        /// </summary>
        public void SetLabels(int Index, bool Update)
        {
            int limit;
            int n;
            int k;
            this.ListBox.Items.BeginUpdate();
            if (Update)
            {
                this.ListBox.Clear();
                if (!this.FImageList.Empty)
                {
                    int first = 0;
                    limit = this.FImageList.Count - 1;
                    k = first;
                    if (limit >= k)
                    {
                        limit++;
                        do
                        {
                            // The line text is k+1; the row as painted comes from lbDrawItem.
                            this.ListBox.AddLine(new string[] { Borland.Vcl.SysUtils.Unit.IntToStr(k+1) });
                            k++;
                        }
                        while(k != limit);
                    }
                }
            }
            this.ListBox.Items.EndUpdate();
            // An Index past the last row is clamped to it, e.g. 5 with 3 rows becomes 2; with no
            // rows it becomes -1, and a negative Index leaves ItemIndex unchanged.
            if (Index > (this.ListBox.Items.Count - 1))
                Index = this.ListBox.Items.Count - 1;
            if (Index > -1)
                this.ListBox.ItemIndex = Index;
            // Clear, Save and comp need a non-empty list; Select All additionally needs
            // MultiSelect on.
            this.clear.Enabled = !this.FImageList.Empty;
            this.Clear1.Enabled = this.clear.Enabled;
            this.ClearAll1.Enabled = this.clear.Enabled;
            this.btnSave.Enabled = !this.FImageList.Empty;
            this.mnuSave.Enabled = this.btnSave.Enabled;
            this.comp.Enabled = this.mnuSave.Enabled;
            Borland.Vcl.Menus.TMenuItem selectAllItem = this.mnuSelectAll;
            if((this.mnuSave.Enabled == false) || (this.ListBox.MultiSelect == false))
                n = 0;
            else
                n = 1;
            selectAllItem.Enabled = ((n != 0)? true : false);
            this.WriteGeneral();
        }

        /// <summary>
        /// Hidden from the object inspector; the getter returns the form's own list, and the setter
        /// goes through SetImageList, which assigns into it rather than replacing it.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList ImageList { get { return (this.FImageList); } set { SetImageList(value); } }
    }
}
