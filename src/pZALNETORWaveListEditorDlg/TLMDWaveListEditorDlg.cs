/*
 * Edits a list of wave items held in FWaveList and shows them in ListBox, which SetLabels clears
 * and rebuilds after every change, one BuildString row per item, so row i always stands for item
 * i. PopupClick dispatches on Sender for most toolbar buttons and menu items: selection mode,
 * compress flags, moving, playing, adding, properties, select all, clear, remove, and cut, copy
 * and paste through the clipboard as a component. fileactionClick handles load, save and closing.
 * SetLabels ends by calling WriteGeneral, which enables commands from the current selection and
 * clipboard. FormCreate must run first because it creates FWaveList, which FormDestroy frees.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORSpeedButton;
using ZALNETOR.Vcl.ZALNETORWave;
using ZALNETOR.Vcl.ZALNETORWaveList;
using ZALNETOR.Vcl.pZALNETORWaveItemPropertiesEditorDlg;
using static Borland.Vcl.Clipbrd.Unit;
using static Borland.Vcl.Controls.Unit;
using static Borland.Vcl.Dialogs.Unit;
using static Borland.Vcl.Forms.Unit;
using static Borland.Vcl.SysUtils.Unit;
using static ZALNETOR.Vcl.LMDCPGet.Unit;
using static ZALNETOR.Vcl.ZALNETORCustomContainer.Unit;

namespace ZALNETOR.Vcl.pZALNETORWaveListEditorDlg;

public partial class TLMDWaveListEditorDlg : TForm
  {
    public TOpenDialog FileDialog;
    public TSaveDialog SaveDialog;
    public TPopupMenu pop;
    public TMenuItem Add1;
    public TMenuItem Remove1;
    public TMenuItem Clear1;
    public TMenuItem Separator1;
    public TMenuItem UpMenuItem;
    public TMenuItem Down1;
    public TMenuItem Separator2;
    public TMenuItem Play1;
    public TMenuItem Separator3;
    public TMenuItem prop;
    public TLMDListBox ListBox;
    public TLMDSimplePanel ZALNETORSimplePanel1;
    public TLMDSpeedButton btnLoad;
    public TLMDSpeedButton btnSave;
    public TLMDSpeedButton btnCut;
    public TLMDSpeedButton btnCopy;
    public TLMDSpeedButton btnPaste;
    public TLMDSpeedButton singleselect;
    public TLMDSpeedButton multisel;
    public TLMDSimplePanel ZALNETORSimplePanel4;
    public TLMDButton ZALNETORButton1;
    public TLMDButton ZALNETORButton2;
    public TLMDSimplePanel ZALNETORSimplePanel3;
    public TLMDSpeedButton add;
    public TLMDSpeedButton addfast;
    public TLMDSpeedButton remove;
    public TLMDSpeedButton clear;
    public TLMDSpeedButton UpButton;
    public TLMDSpeedButton Down;
    public TLMDSpeedButton btnProp;
    public TMainMenu MainMenu1;
    public TMenuItem File1;
    public TMenuItem mnuLoad;
    public TMenuItem mnuSave;
    public TMenuItem MenuItem1;
    public TMenuItem Quit1;
    public TMenuItem quit2;
    public TMenuItem Edit1;
    public TMenuItem mnuCut;
    public TMenuItem mnuCopy;
    public TMenuItem mnuPaste;
    public TMenuItem mnuDelete;
    public TMenuItem Separator4;
    public TMenuItem MoveUpMenuItem;
    public TMenuItem down2;
    public TMenuItem Separator5;
    public TMenuItem mnuSelectAll;
    public TMenuItem ClearAll1;
    public TMenuItem Separator6;
    public TMenuItem Properties1;
    public TMenuItem Tools1;
    public TMenuItem comp;
    public TMenuItem checkall;
    public TMenuItem UnCheckAll;
    public TMenuItem Separator7;
    public TMenuItem mnuMulti;
    public TLMDSpeedButton play;
    public ZALNETOR.Vcl.LMDMRUList.TLMDMRUList mru;
    public ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniCtrl ini;
    /// <summary>
    /// Suffix from LMDICGetSuffix for wave lists; load and save prefill the file name as "*." plus
    /// this value.
    /// </summary>
    internal string FDefaultExt;
    /// <summary>
    /// Created in FormCreate with no owner and freed in FormDestroy; the WaveList setter copies
    /// into it rather than replacing it.
    /// </summary>
    internal TLMDWaveList FWaveList;

    public TLMDWaveListEditorDlg(Component AOwner) : base(AOwner)
      {
      }

    public TLMDWaveListEditorDlg(Component AOwner, int Dummy = 0, [In] CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
      {
      }

    /// <summary>
    /// Sets up the registry path, MRU data, the list and the list file type for both dialogs.
    /// </summary>
    public void FormCreate(object Sender)
      {
	      this.ini.RegPath = @"SOFTWARE\ZALNETOR Innovative\ZALNETOR-Tools 2003\TLMDWaveList";
	      this.mru.ReadData();
	      this.FWaveList = new TLMDWaveList(null);
	      this.FDefaultExt = LMDICGetSuffix(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icWave,false);
	      ((TOpenDialog) this.SaveDialog).DefaultExt = LMDICGetSuffix(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icWave,false);
	      ((TOpenDialog) this.SaveDialog).Filter = LMDCPGetFilter(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icWave);
	      // FileDialog copies extension and filter from SaveDialog so load and save offer the same
	      // file type; the addfast branch restores these two values after changing them.
	      this.FileDialog.DefaultExt = ((TOpenDialog) this.SaveDialog).DefaultExt;
	      this.FileDialog.Filter = ((TOpenDialog) this.SaveDialog).Filter;
      }


    /// <summary>
    /// Needed because FWaveList has no owner, so nothing else frees it.
    /// </summary>
    public void FormDestroy(object Sender) => this.FWaveList.Free();


    /// <summary>
    /// A click only changes the selection, so only command states are refreshed; the rows are not
    /// rebuilt.
    /// </summary>
    public void lbClick(object Sender) => this.WriteGeneral();


    /// <summary>
    /// The selection-mode test is a separate if, then one else-if chain handles the list commands,
    /// and copy, cut and paste are separate ifs tested afterwards; each sender matches at most one
    /// of these.
    /// </summary>
    public void PopupClick(object Sender)
      {
	      int index;
	      Component component;
	      if (object.Equals(Sender, (object) this.singleselect) || object.Equals(Sender, (object) this.multisel) || object.Equals(Sender, (object) this.mnuMulti))
	        {
		        if (object.Equals(Sender, (object) this.mnuMulti))
		        {
			        // MultiSelect becomes the opposite of the current check mark, and Checked is
			        // reassigned from MultiSelect further down, so the menu item toggles; the
			        // matching speed button is pressed to keep both in step.
			        this.ListBox.MultiSelect = !this.mnuMulti.Checked;
			        if (this.ListBox.MultiSelect)
				        this.multisel.Pressed = true;
			        else
				        this.singleselect.Pressed = true;
		        }
		        else
			        this.ListBox.MultiSelect = object.Equals(Sender, (object) this.multisel);
		        this.mnuMulti.Checked = this.ListBox.MultiSelect;
		        // Rebuilds the rows and selects the first one; on an empty list the index clamps
		        // to -1 and nothing is selected.
		        this.SetLabels(0);
	        }
	        if (object.Equals(Sender, (object) this.checkall) || object.Equals(Sender, (object) this.UnCheckAll))
	        {
		        // Sets Compressed on every item, or clears it for UnCheckAll; counting ListBox
		        // rows works because rows match items one for one, and the current selection is
		        // kept.
		        int selectedIndex = this.ListBox.ItemIndex;
		        int lastIndex = this.ListBox.Items.Count - 1;
		        for (int i = 0; i <= lastIndex; ++i)
			        this.FWaveList[i].Compressed = object.Equals(Sender, (object) this.checkall);
		        this.SetLabels(selectedIndex);
	        }
	        else if (object.Equals(Sender, (object) this.UpMenuItem) || object.Equals(Sender, (object) this.UpButton) || object.Equals(Sender, (object) this.MoveUpMenuItem))
	        {
		        // WriteGeneral enables Up only when ItemIndex is above 0 and single select is on;
		        // e.g. ItemIndex 3 moves the item to 2 and selects row 2.
		        int itemIndex = this.ListBox.ItemIndex;
		        this.FWaveList.Move(itemIndex, itemIndex - 1);
		        this.SetLabels(itemIndex - 1);
	        }
	        else if (object.Equals(Sender, (object) this.Down1) || object.Equals(Sender, (object) this.Down) || object.Equals(Sender, (object) this.down2))
	        {
		        // Down is enabled only when the selection is not the last row and single select is
		        // on; e.g. ItemIndex 1 of 4 moves the item to 2.
		        int itemIndex = this.ListBox.ItemIndex;
		        this.FWaveList.Move(itemIndex, itemIndex + 1);
		        this.SetLabels(itemIndex + 1);
	        }
	        else if (object.Equals(Sender, (object) this.Play1) || object.Equals(Sender, (object) this.play))
		        this.FWaveList[this.ListBox.ItemIndex].Wave.Play();
	        else if (object.Equals(Sender, (object) this.Add1) || object.Equals(Sender, (object) this.add))
	        {
		        // The dialog suggests the next position as both Ident and Index, e.g. 5 items give
		        // 5, and starts with the list's default compression.
		        TLMDFrmwiprop propertiesDialog = new TLMDFrmwiprop((Component) null);
		        try
		        {
			        propertiesDialog.IdentSpinEdit.Value = this.FWaveList.Count;
			        propertiesDialog.Index.Caption = IntToStr(this.FWaveList.Count);
			        propertiesDialog.compress.Checked = this.FWaveList.DefaultCompressed;
			        propertiesDialog.SetLabels();
			        if (((TCustomForm) propertiesDialog).ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
			        {
				        // The item is added only on OK; the wave is copied only if the user loaded
				        // one, Ident is cut to ushort, and the last row is selected after the
				        // rebuild.
				        index = this.FWaveList.Add(null);
				        if (!propertiesDialog.c.Wave.Empty)
					        this.FWaveList[index].Wave.Assign((MarshalByRefObject) propertiesDialog.c.Wave);
				        this.FWaveList[index].Ident = (ushort) propertiesDialog.IdentSpinEdit.AsInteger();
				        this.FWaveList[index].Compressed = propertiesDialog.compress.Checked;
				        this.FWaveList[index].Description = propertiesDialog.desc.Text;
				        this.ListBox.Items.Add("");
				        this.SetLabels(this.ListBox.Items.Count - 1);
			        }
		        }
		        finally
		        {
			        // Freed in finally so the dialog is released even if ShowModal or the copying
			        // raises.
			        propertiesDialog.Free();
		        }
	        }
	        else if (object.Equals(Sender, (object) this.addfast))
	        {
		        // Switches FileDialog to .wav files with multi-select and hands the chosen files
		        // to FileDragDrop, which loads and appends them.
		        TOpenDialog fileDialog = this.FileDialog;
		        fileDialog.FileName = "*.wav";
		        fileDialog.DefaultExt = ".wav";
		        fileDialog.Filter = "Wave files (*.wav)|*.wav";
		        fileDialog.Options |= TOpenOptions.ofAllowMultiSelect;
		        try
		        {
			        if (((TCommonDialog) fileDialog).Execute())
				        this.FileDragDrop((object) null, fileDialog.Files.Count, 0, 0, fileDialog.Files);
		        }
		        finally
		        {
			        // Undoes the temporary settings so a later Load shows the list file type again
			        // and picks a single file.
			        fileDialog.Options &= ~TOpenOptions.ofAllowMultiSelect;
			        this.FileDialog.Filter = ((TOpenDialog) this.SaveDialog).Filter;
			        fileDialog.DefaultExt = ((TOpenDialog) this.SaveDialog).DefaultExt;
		        }
	        }
	        else if (object.Equals(Sender, (object) this.mnuSelectAll))
	        {
		        // Setting each row's selection between BeginUpdate and EndUpdate batches the
		        // repaint; SetLabels enables this command only in multi-select mode.
		        this.ListBox.Items.BeginUpdate();
		        int lastIndex = this.ListBox.Items.Count - 1;
		        for (int i = 0; i <= lastIndex; ++i)
			        this.ListBox[i] = true;
		        this.ListBox.Items.EndUpdate();
	        }
	        else if (object.Equals(Sender, (object) this.Clear1) || object.Equals(Sender, (object) this.clear) || object.Equals(Sender, (object) this.ClearAll1))
	        {
		        // Only a No answer keeps the list; otherwise every item is removed and the empty
		        // list is shown with no selection.
		        if (MessageDlg(Borland.Delphi.System.Unit.LoadResString(typeof (pZALNETORPeCst.Unit), "ZALNETOR.Vcl.pZALNETORPeCst:IDS_DELETELIST"), TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0) == (int) TModalResult.mrNo)
			        return;
		        this.FWaveList.Clear();
		        this.SetLabels(-1);
	        }
	        else if (object.Equals(Sender, (object) this.Remove1) || object.Equals(Sender, (object) this.remove) || object.Equals(Sender, (object) this.mnuDelete))
	        {
		        // With one row selected, only ItemIndex is deleted. Otherwise the loop runs from
		        // the end so a deletion does not shift items not yet visited; the rows still show
		        // the old list until SetLabels. SetLabels then clamps the index, e.g. removing row
		        // 2 of 3 leaves row 1 selected.
		        int itemIndex = this.ListBox.ItemIndex;
		        if (this.ListBox.SelCount == 1)
			        this.FWaveList.Delete(itemIndex);
		        else
		        {
			        for (int i = this.FWaveList.Count - 1; i >= 0; --i)
			        {
				        if (this.ListBox[i])
					        this.FWaveList.Delete(i);
			        }
		        }
		        this.SetLabels(itemIndex);
	        }
	        else if (object.Equals(Sender, (object) this.prop) || object.Equals(Sender, (object) this.btnProp) || object.Equals(Sender, (object) this.Properties1))
	        {
		        // The dialog works on a copy of the selected item, with the wave copied by Assign,
		        // so nothing changes unless the user presses OK; then Wave, Ident, Description and
		        // Compressed are all written back.
		        TLMDFrmwiprop propertiesDialog = new TLMDFrmwiprop((Component) null);
		        try
		        {
			        propertiesDialog.Index.Caption = IntToStr(this.ListBox.ItemIndex);
			        propertiesDialog.IdentSpinEdit.Value = (int) this.FWaveList[this.ListBox.ItemIndex].Ident;
			        propertiesDialog.desc.Text = this.FWaveList[this.ListBox.ItemIndex].Description;
			        propertiesDialog.compress.Checked = this.FWaveList[this.ListBox.ItemIndex].Compressed;
			        propertiesDialog.c.Wave.Assign((MarshalByRefObject) this.FWaveList[this.ListBox.ItemIndex].Wave);
			        propertiesDialog.SetLabels();
			        if (((TCustomForm) propertiesDialog).ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
			        {
				        this.FWaveList[this.ListBox.ItemIndex].Wave.Assign((MarshalByRefObject) propertiesDialog.c.Wave);
				        this.FWaveList[this.ListBox.ItemIndex].Ident = (ushort) propertiesDialog.IdentSpinEdit.AsInteger();
				        this.FWaveList[this.ListBox.ItemIndex].Description = propertiesDialog.desc.Text;
				        this.FWaveList[this.ListBox.ItemIndex].Compressed = propertiesDialog.compress.Checked;
				        this.SetLabels(this.ListBox.ItemIndex);
			        }
		        }
		        finally
		        {
			        propertiesDialog.Free();
		        }
	        }
	        // With nothing selected it returns at once. Selected items are copied in list order
	        // into a temporary list, and the loop stops once it holds SelCount items. The list
	        // goes to the clipboard as a component and is then freed.
	        if (object.Equals(Sender, (object) this.mnuCopy) || object.Equals(Sender, (object) this.btnCopy))
	        {
		        int selCount = this.ListBox.SelCount;
		        if (selCount == 0)
			        return;
		        TLMDWaveList clipboardList = new TLMDWaveList((Component) null);
		        try
		        {
			        int lastIndex = this.ListBox.Items.Count - 1;
			        for (int i = 0; i <= lastIndex; ++i)
			        {
				        if (this.ListBox[i])
				        {
					        ((TLMDCustomContainer) clipboardList)[clipboardList.Add(null)].Assign(((TLMDCustomContainer) this.FWaveList)[i]);
					        if (clipboardList.Count == this.ListBox.SelCount)
						        break;
				        }
			        }
			        Clipboard().SetComponent((Component) clipboardList);
		        }
		        finally
		        {
			        clipboardList.Free();
		        }
	        }
	        // Walks rows from the end and inserts each cut item at the front, so the clipboard
	        // keeps list order; e.g. selected rows 1 and 3 give 3 then 1 at the front, i.e. [1,
	        // 3]. Deleting from FWaveList leaves the rows unchanged until SetLabels, so ListBox[i]
	        // still refers to the original rows.
	        if (object.Equals(Sender, (object) this.mnuCut) || object.Equals(Sender, (object) this.btnCut))
	        {
		        int selCount = this.ListBox.SelCount;
		        if (selCount == 0)
			        return;
		        TLMDWaveList clipboardList = new TLMDWaveList((Component) null);
		        try
		        {
			        for (int i = this.ListBox.Items.Count - 1; i >= 0; --i)
			        {
				        if (this.ListBox[i])
				        {
					        clipboardList.Insert(0, null);
					        clipboardList[0].Assign((MarshalByRefObject) this.FWaveList[i]);
					        this.FWaveList.Delete(i);
					        if (clipboardList.Count == this.ListBox.SelCount)
						        break;
				        }
			        }
			        Clipboard().SetComponent((Component) clipboardList);
			        this.SetLabels(this.ListBox.ItemIndex);
		        }
		        finally
		        {
			        clipboardList.Free();
		        }
	        }
	        if (object.Equals(Sender, (object) this.mnuPaste) || object.Equals(Sender, (object) this.btnPaste))
	        {
		        // Only a TLMDWaveList found in the clipboard's component format is pasted.
		        if (Clipboard().HasFormat(CF_COMPONENT))
		        {
			        component = Clipboard().GetComponent((Component) this, (Component) null);
			        if (component is TLMDWaveList)
			        {
				        TLMDWaveList pastedList = component as TLMDWaveList;
				        // With no selection or the last row selected, the pasted items are
				        // appended at the end and the last row is selected.
				        if (this.ListBox.ItemIndex == -1 || this.ListBox.ItemIndex == this.FWaveList.Count - 1)
				        {
					        this.FWaveList.AddList(component as TLMDWaveList);
					        this.SetLabels(this.FWaveList.Count - 1);
				        }
				        else
				        {
					        // Otherwise the pasted items go before the selected item. Walking the
					        // pasted list backwards and always inserting at the same index keeps
					        // their order, e.g. [A, B] at row 2 gives A at 2, B at 3 and the old
					        // item at 4.
					        int itemIndex = this.ListBox.ItemIndex;
					        for (int i = pastedList.Count - 1; i >= 0; --i)
					        {
						        this.FWaveList.Insert(itemIndex, null);
						        this.FWaveList[itemIndex].Assign((MarshalByRefObject) (component as TLMDWaveList)[i]);
					        }
					        this.SetLabels(itemIndex);
				        }
			        }
		        }
	        }
      }


    /// <summary>
    /// Quit1 closes the form with OK and quit2 with Cancel. Load and save both start in the folder
    /// restored by ZALNETORRestoreListPath, store the chosen folder afterwards, and add the file to
    /// the MRU list.
    /// </summary>
    public void fileactionClick(object Sender)
      {
	      if (object.Equals(Sender, (object) this.Quit1))
		      this.ModalResult = TModalResult.mrOk;
	      if (object.Equals(Sender, (object) this.quit2))
		      this.ModalResult = TModalResult.mrCancel;
	      if (object.Equals(Sender, (object) this.btnLoad) || object.Equals(Sender, (object) this.mnuLoad))
	      {
		      this.FileDialog.InitialDir = pZALNETORDsgnCPGet.Unit.ZALNETORRestoreListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icWave);
		      this.FileDialog.FileName = "*." + this.FDefaultExt;
		      if (((TCommonDialog) this.FileDialog).Execute())
		      {
			      // Loads the file into FWaveList, then rebuilds the rows with no selection.
			      this.FWaveList.LoadFromFile(this.FileDialog.FileName);
			      pZALNETORDsgnCPGet.Unit.ZALNETORSaveListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icWave, ExtractFilePath(this.FileDialog.FileName));
			      this.SetLabels(-1);
			      this.mru.Add(this.FileDialog.FileName);
		      }
	      }
	      // Any sender other than the two save controls stops here, so load and quit never fall
	      // into the save steps.
	      if (!object.Equals(Sender, (object) this.btnSave) && !object.Equals(Sender, (object) this.mnuSave))
		      return;
	      TSaveDialog saveDialog = this.SaveDialog;
	      saveDialog.InitialDir = pZALNETORDsgnCPGet.Unit.ZALNETORRestoreListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icWave);
	      saveDialog.FileName = "*." + this.FDefaultExt;
	      if (!((TCommonDialog) saveDialog).Execute())
		      return;
	      this.FWaveList.SaveToFile(saveDialog.FileName);
	      pZALNETORDsgnCPGet.Unit.ZALNETORSaveListPath(ZALNETOR.Vcl.ZALNETORCustomContainer.TLMDListItemClassType.icWave, ExtractFilePath(saveDialog.FileName));
	      this.mru.Add(saveDialog.FileName);
      }


    /// <summary>
    /// Only fcount and FileList are used. One TLMDWave is reused for every file, and FreeWave
    /// resets it before each load. Names are matched on their last four characters in lower case,
    /// e.g. "Song.WAV" matches, and a missing name counts as empty. A file that fails to load shows
    /// an open-error message and the loop goes on with the next file.
    /// </summary>
    public void FileDragDrop(object Sender, int fcount, int x, int y, TStrings FileList)
      {
	      Screen.Cursor = crHourGlass;
	      ZALNETOR.Vcl.ZALNETORWave.TLMDWave wave = new ZALNETOR.Vcl.ZALNETORWave.TLMDWave();
	      try
	      {
		      this.ListBox.Items.BeginUpdate();
		      int lastIndex = fcount - 1;
		      for (int i = 0; i <= lastIndex; ++i)
		      {
			      string fileName = FileList[i] ?? "";
			      if (LowerCase(fileName.Substring(Math.Max(fileName.Length - 4, 0))) == ".wav")
			      {
				      wave.FreeWave();
				      try
				      {
					      wave.LoadFromFile(FileList[i]);
					      int newIndex = this.FWaveList.Add(null);
					      this.FWaveList[newIndex].Wave = wave;
				      }
				      catch (Exception)
				      {
					      ShowMessage(Format("%s:\r%s", new object[] { Borland.Delphi.System.Unit.LoadResString(typeof (Borland.Vcl.RTLConsts.Unit), "Borland.Vcl.RTLConsts:SFOpenError"), FileList[i] }));
				      }
			      }
		      }
	      }
	      finally
	      {
		      // Runs even if an error escapes the loop: it frees the shared wave, restores the
		      // cursor, ends the list update and selects the last row.
		      wave.Free();
		      Screen.Cursor = crDefault;
		      this.ListBox.Items.EndUpdate();
		      this.SetLabels(this.ListBox.Items.Count - 1);
	      }
      }


    /// <summary>
    /// A double click opens the properties of the selected item by reusing the prop branch, but
    /// only when a row is selected.
    /// </summary>
    public void lbDblClick(object Sender)
      {
	      if (this.ListBox.ItemIndex == -1)
	        return;
	      this.PopupClick((object) this.prop);
      }

    public void FormClose(object Sender, ref TCloseAction Action)
      {
      }

    /// <summary>
    /// A missing file sets Remove so the MRU list drops it; otherwise the file is loaded and shown
    /// with no selection.
    /// </summary>
    public void mruClick(object Sender, [In] string aValue, ref bool Remove)
      {
	      if (!FileExists(aValue))
		      Remove = true;
	      else
	      {
		      this.FWaveList.LoadFromFile(aValue);
		      this.SetLabels(-1);
	      }
      }

    /// <summary>
    /// The setter copies the given list into FWaveList with Assign, so the form keeps its own
    /// instance and the caller keeps ownership of its list.
    /// </summary>
    [BrowsableAttribute(false)]
    public TLMDWaveList WaveList
    {
      get => this.FWaveList;
      set => this.SetWaves(value);
    }

    internal void SetWaves(TLMDWaveList aValue) => ((TLMDCustomContainer) this.FWaveList).Assign((MarshalByRefObject) aValue);

    /// <summary>
    /// Play needs a selected row whose wave has a nonzero size. Up and Down are off in multi-select
    /// mode, and Properties needs at most one selected row. Cut and Copy follow Remove, and Paste
    /// depends on whether the clipboard holds a component.
    /// </summary>
    internal void WriteGeneral()
      {
	      this.play.Enabled = this.ListBox.Items.Count > 0 && this.ListBox.ItemIndex != -1 && this.FWaveList[this.ListBox.ItemIndex].Wave.Size != 0;
	      this.Play1.Enabled = this.play.Enabled;
	      this.remove.Enabled = this.ListBox.ItemIndex != -1 && this.FWaveList.Count > 0;
	      this.Remove1.Enabled = this.remove.Enabled;
	      this.mnuDelete.Enabled = this.remove.Enabled;
	      this.Down1.Enabled = this.ListBox.ItemIndex > -1 && this.ListBox.ItemIndex < this.ListBox.Items.Count - 1 && !this.ListBox.MultiSelect;
	      this.Down.Enabled = this.Down1.Enabled;
	      this.down2.Enabled = this.Down.Enabled;
	      this.UpMenuItem.Enabled = this.ListBox.ItemIndex > 0 && !this.ListBox.MultiSelect;
	      this.UpButton.Enabled = this.UpMenuItem.Enabled;
	      this.MoveUpMenuItem.Enabled = this.UpButton.Enabled;
	      this.btnProp.Enabled = this.ListBox.ItemIndex != -1 && this.ListBox.SelCount < 2 && this.FWaveList.Count > 0;
	      this.Properties1.Enabled = this.btnProp.Enabled;
	      this.prop.Enabled = this.btnProp.Enabled;
	      this.btnCut.Enabled = this.remove.Enabled;
	      this.mnuCut.Enabled = this.remove.Enabled;
	      this.mnuCopy.Enabled = this.remove.Enabled;
	      this.btnCopy.Enabled = this.remove.Enabled;
	      this.btnPaste.Enabled = Clipboard().HasFormat(CF_COMPONENT);
	      this.mnuPaste.Enabled = this.btnPaste.Enabled;
      }

    /// <summary>
    /// Builds a row as index;size;ident;compressed;description, e.g. item 2 with size 1024, Ident 7
    /// and Compressed true gives "2;1024;7;1;" followed by its description.
    /// </summary>
    internal string BuildString(int aValue)
      {
	      TLMDWaveListItem item = this.FWaveList[aValue];
	      string str1 = IntToStr(aValue);
	      string str2 = ";" + IntToStr(item.Wave.Size);
	      string str3 = ";" + IntToStr((int) item.Ident);
	      string str4 = ";" + IntToStr(item.Compressed ? 1 : 0) + ";";
	      return str1 + str2 + str3 + str4 + item.Description;
      }

    /// <summary>
    /// Rebuilds every row from FWaveList, so any row text or selection set earlier is lost.
    /// </summary>
    public void SetLabels(int Index)
      {
	      this.ListBox.Clear();
	      if (!this.FWaveList.Empty)
	      {
		      int lastIndex = this.FWaveList.Count - 1;
		      for (int aValue = 0; aValue <= lastIndex; ++aValue)
			      this.ListBox.Items.Add(this.BuildString(aValue));
	      }
	      // Clamps to the last row, e.g. Index 5 with 2 rows selects row 1. With no rows, or Index
	      // -1, no ItemIndex is assigned after the Clear.
	      if (Index > this.ListBox.Items.Count - 1)
		      Index = this.ListBox.Items.Count - 1;
	      if (Index > -1)
		      this.ListBox.ItemIndex = Index;
	      // Clear, Save and the comp menu item need a non-empty list, and Select All also needs
	      // multi-select mode; WriteGeneral then sets the commands that depend on the selection.
	      this.clear.Enabled = !this.FWaveList.Empty;
	      this.Clear1.Enabled = this.clear.Enabled;
	      this.ClearAll1.Enabled = this.clear.Enabled;
	      this.btnSave.Enabled = !this.FWaveList.Empty;
	      this.mnuSave.Enabled = this.btnSave.Enabled;
	      this.comp.Enabled = this.mnuSave.Enabled;
	      this.mnuSelectAll.Enabled = this.mnuSave.Enabled && this.ListBox.MultiSelect;
	      this.WriteGeneral();
      }
  }
