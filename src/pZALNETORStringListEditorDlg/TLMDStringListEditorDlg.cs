/*
 * Edits a string list of multi-line items in a modal form. FStringList holds the data, and
 * ItemList only shows one summary row per item, which SetLabels rebuilds from it after every
 * change. Toolbar buttons, popup items and main menu items share two handlers: PopupClick for
 * editing, and fileactionClick for loading, saving and closing. Each handler picks its action by
 * comparing Sender with each control. Item properties are edited in a separate TLMDfrmsiprop
 * dialog, text files can be added as new items, and selected items travel through the clipboard as
 * a component. WriteGeneral runs at the end of SetLabels and on list clicks, and enables only the
 * commands that fit the current selection.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.ZALNETORStringList;
using ZALNETOR.Vcl.pZALNETORStringListItemPropertiesEditorDlg;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORSpeedButton;
using ZALNETOR.Vcl.ZALNETORButton;
using Borland.Vcl.Classes;
using Borland.Vcl.Dialogs;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
using Borland.Vcl.SysUtils;
using Borland.Vcl.RTLConsts;
using ZALNETOR.Vcl.pZALNETORPeCst;
using Borland.Vcl.Clipbrd;
using Borland.Vcl.Menus;
using Borland.Vcl.Forms;

namespace ZALNETOR.Vcl.pZALNETORStringListEditorDlg
{
	public partial class TLMDStringListEditorDlg : Borland.Vcl.Forms.TForm
	{	// components
		public Borland.Vcl.Dialogs.TOpenDialog FileDialog;
		public Borland.Vcl.Dialogs.TSaveDialog SaveDialog;
		public Borland.Vcl.Menus.TPopupMenu pop;
		public Borland.Vcl.Menus.TMenuItem Add1;
		public Borland.Vcl.Menus.TMenuItem Remove1;
		public Borland.Vcl.Menus.TMenuItem Clear1;
		public Borland.Vcl.Menus.TMenuItem SeparatorItem1;
		public Borland.Vcl.Menus.TMenuItem MoveUpItem;
		public Borland.Vcl.Menus.TMenuItem Down1;
		public Borland.Vcl.Menus.TMenuItem SeparatorItem2;
		public Borland.Vcl.Menus.TMenuItem prop;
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
		public TLMDListBox ItemList;
		public TLMDSimplePanel ZALNETORSimplePanel3;
		public TLMDSpeedButton add;
		public TLMDSpeedButton addfast;
		public TLMDSpeedButton remove;
		public TLMDSpeedButton clear;
		public TLMDSpeedButton MoveUpButton;
		public TLMDSpeedButton Down;
		public TLMDSpeedButton btnProp;
		public Borland.Vcl.Menus.TMainMenu MainMenu1;
		public Borland.Vcl.Menus.TMenuItem File1;
		public Borland.Vcl.Menus.TMenuItem mnuLoad;
		public Borland.Vcl.Menus.TMenuItem mnuSave;
		public Borland.Vcl.Menus.TMenuItem SeparatorItem3;
		public Borland.Vcl.Menus.TMenuItem Quit1;
		public Borland.Vcl.Menus.TMenuItem quit2;
		public Borland.Vcl.Menus.TMenuItem Edit1;
		public Borland.Vcl.Menus.TMenuItem mnuCut;
		public Borland.Vcl.Menus.TMenuItem mnuCopy;
		public Borland.Vcl.Menus.TMenuItem mnuPaste;
		public Borland.Vcl.Menus.TMenuItem mnuDelete;
		public Borland.Vcl.Menus.TMenuItem SeparatorItem4;
		public Borland.Vcl.Menus.TMenuItem MoveUpMenuItem;
		public Borland.Vcl.Menus.TMenuItem down2;
		public Borland.Vcl.Menus.TMenuItem SeparatorItem5;
		public Borland.Vcl.Menus.TMenuItem mnuSelectAll;
		public Borland.Vcl.Menus.TMenuItem ClearAll1;
		public Borland.Vcl.Menus.TMenuItem SeparatorItem6;
		public Borland.Vcl.Menus.TMenuItem Properties1;
		public Borland.Vcl.Menus.TMenuItem Tools1;
		public Borland.Vcl.Menus.TMenuItem comp;
		public Borland.Vcl.Menus.TMenuItem checkall;
		public Borland.Vcl.Menus.TMenuItem UnCheckAll;
		public Borland.Vcl.Menus.TMenuItem SeparatorItem7;
		public Borland.Vcl.Menus.TMenuItem mnuMulti;
		public ZALNETOR.Vcl.LMDMRUList.TLMDMRUList mru;
		public ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniCtrl ini;
		// ---- 
		
		public void FormCreate(System.Object Sender)
		{	
			// The registry path is set on ini before mru.ReadData runs. The list object created
			// here is released in FormDestroy.
			this.ini.RegPath = "SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003\\TLMDStringList";
			this.mru.ReadData();
			this.FStringList = new TLMDStringList(null);
			// The default extension and filter come from the string-list item class. The open
			// dialog copies both from the save dialog, so loading and saving offer the same file
			// types, and addfast later restores them from there.
			this.FDefaultExt = ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.LMDICGetSuffix(TLMDListItemClassType.icStringList,false);
			this.SaveDialog.DefaultExt = ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.LMDICGetSuffix(TLMDListItemClassType.icStringList,false);
			this.SaveDialog.Filter = ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFilter(TLMDListItemClassType.icStringList);
			this.FileDialog.DefaultExt = this.SaveDialog.DefaultExt;
			this.FileDialog.Filter = this.SaveDialog.Filter;
			
			
		}
		
		
		public void FormDestroy(System.Object Sender)
		{										 
			// FStringList is owned by the form: it is created in FormCreate and released here.
			this.FStringList.Free();
			
		}
		
		
		public void lbClick(System.Object Sender)
		{	
			// Refreshes command states only; the rows themselves are not rebuilt on a click.
			WriteGeneral();
		}
		
		
		/// <summary>
		/// The selection-mode block runs first and is not part of the else chain. The copy, cut and
		/// paste blocks are separate checks after that chain.
		/// </summary>
		public void PopupClick(System.Object Sender)
		{	
			if((Object.Equals(Sender,singleselect))||(Object.Equals(Sender,multisel))||(Object.Equals(Sender,mnuMulti)))
			{
				// The menu item's Checked still holds the old state, so MultiSelect takes its
				// opposite and the matching speed button is pressed. The speed buttons set the
				// mode directly instead. On either path mnuMulti.Checked is synced, and the rows
				// are rebuilt with the first item selected.
				if(Object.Equals(Sender,mnuMulti)) 
				{
					ItemList.MultiSelect = (! mnuMulti.Checked);
					if(ItemList.MultiSelect) multisel.Pressed = true;
					else singleselect.Pressed = true;
				}
				else ItemList.MultiSelect = (Object.Equals(Sender,multisel));
				mnuMulti.Checked = ItemList.MultiSelect;
				this.SetLabels(0);
			}
			
			int i;
			int idx;
			TLMDStringList list;
			int comp;
			int oldpos;
			if((Object.Equals(Sender,checkall))||(Object.Equals(Sender,UnCheckAll)))
			{
				// Sets Compressed on every item, true for checkall and false for UnCheckAll. The
				// row count matches FStringList because SetLabels builds one row per item, and the
				// old selection is restored after the rebuild.
				oldpos = ItemList.ItemIndex;
				for(idx = 0;idx<= ItemList.Items.Count - 1;idx++)
				{
					FStringList[idx].Compressed = Object.Equals(Sender,checkall);
				}
				this.SetLabels(oldpos);
				
			}
			else if((Object.Equals(Sender,MoveUpItem))||(Object.Equals(Sender,MoveUpButton))||(Object.Equals(Sender,MoveUpMenuItem)))
			{
				// WriteGeneral enables the move commands only when a single-select row has a
				// neighbour in that direction. SetLabels gets the new index so the selection
				// follows the moved item; moving index 3 up selects index 2.
				oldpos = ItemList.ItemIndex;
				this.FStringList.Move(oldpos,oldpos - 1);
				this.SetLabels(oldpos - 1);
			}
			else if((Object.Equals(Sender,Down1))||(Object.Equals(Sender,Down))||(Object.Equals(Sender,down2)))
			{
				oldpos = ItemList.ItemIndex;
				this.FStringList.Move(oldpos,oldpos + 1);
				this.SetLabels(oldpos + 1);
			}
			else if((Object.Equals(Sender,Add1))||(Object.Equals(Sender,add)))
			{
				// The dialog is prefilled with the next index, which is also the proposed Ident,
				// and with the list's default compression. Only on OK is an item appended and
				// filled from the editor lines, spin value, description and checkbox.
				TLMDfrmsiprop prop;
				prop = new TLMDfrmsiprop(null);
				try
				{
					prop.ValueSpinEdit.Value = this.FStringList.Count;
					prop.Index.Caption = Borland.Vcl.SysUtils.Unit.IntToStr(this.FStringList.Count);
					prop.compress.Checked = this.FStringList.DefaultCompressed;
					prop.SetLabels();
					if(prop.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
					{
						oldpos = this.FStringList.Add(null);
						this.FStringList[oldpos].set_Items(prop.Editor.Lines);
						this.FStringList[oldpos].@Ident = (ushort)prop.ValueSpinEdit.AsInteger();
						this.FStringList[oldpos].Description = prop.desc.Text;
						this.FStringList[oldpos].Compressed = prop.compress.Checked;
						// This placeholder row is discarded at once, since SetLabels clears and
						// rebuilds all rows and then selects the new last one.
						this.ItemList.Items.Add("");
						this.SetLabels(this.ItemList.Items.Count - 1);
					}
				}
				finally
				{
					prop.Free();
				}
			}
			else if(Object.Equals(Sender,addfast))
			{
				// FileDialog is borrowed for plain text files with multi-select, and the chosen
				// files go to FileDragDrop. The finally block removes multi-select and puts back
				// the list filter and extension, so later loads see the list format again.
				TOpenDialog dlg;
				dlg = FileDialog; 
				dlg.FileName = "*.txt";
				dlg.DefaultExt = ".txt";
				dlg.Filter = "Text files (*.txt)|*.txt";
				dlg.Options = dlg.Options | TOpenOptions.ofAllowMultiSelect;
				try
				{
					if(dlg.Execute()) FileDragDrop(null,dlg.Files.Count,0,0,dlg.Files);
				}
				finally
				{
					dlg.Options = dlg.Options & ~TOpenOptions.ofAllowMultiSelect;
					FileDialog.Filter = SaveDialog.Filter;
					dlg.DefaultExt = SaveDialog.DefaultExt;
				}
			}
			else if(Object.Equals(Sender,mnuSelectAll))
			{
				// BeginUpdate and EndUpdate bracket the loop so the rows are marked selected
				// without a repaint per row.
				ItemList.Items.BeginUpdate();
				for(idx = 0;idx<= ItemList.Items.Count - 1;idx++)
				{
					ItemList[idx] = true;
				}
				ItemList.Items.EndUpdate();
			}
			else if((Object.Equals(Sender,Clear1))||(Object.Equals(Sender,clear))||(Object.Equals(Sender,ClearAll1)))
			{
				// Answering No leaves the list untouched. Otherwise all items go, and
				// SetLabels(-1) leaves nothing selected.
				if(Borland.Vcl.Dialogs.Unit.MessageDlg(Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit), ZALNETOR.Vcl.pZALNETORPeCst.Unit.IDS_DELETELIST),TMsgDlgType.mtConfirmation,TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo,0) == (int)Borland.Vcl.Controls.TModalResult.mrNo)
				{
					return;
				}
				FStringList.Clear();
				SetLabels(-1);
			}
			else if((Object.Equals(Sender,Remove1))||(Object.Equals(Sender,remove))||(Object.Equals(Sender,mnuDelete)))
			{
				// With one selected row, the item at ItemIndex is deleted. Otherwise selected rows
				// are deleted from the end so earlier indexes stay valid: with rows 1 and 3
				// selected, deleting 3 first keeps 1 pointing at the same item. SetLabels then
				// clamps the old position to the new last row.
				oldpos = ItemList.ItemIndex;
				if(ItemList.SelCount == 1) 
				{
					FStringList.Delete(oldpos);
				}
				else
				{
					for(idx = this.FStringList.Count - 1;idx>= 0;idx--)
					{
						if(ItemList[idx]) 
						{
							FStringList.Delete(idx);
						}
					}
				}
				this.SetLabels(oldpos);
			}
			else if((Object.Equals(Sender,prop))||(Object.Equals(Sender,btnProp))||(Object.Equals(Sender,Properties1)))
			{
				// Edits the item at ItemIndex in place. The dialog is filled from its fields and
				// lines, and only on OK are they written back and the rows rebuilt with the same
				// selection.
				TLMDfrmsiprop newe;
				newe = new TLMDfrmsiprop(null);
				try
				{
					newe.Index.Caption = Borland.Vcl.SysUtils.Unit.IntToStr(ItemList.ItemIndex);
					newe.ValueSpinEdit.Value = FStringList[ItemList.ItemIndex].@Ident;
					newe.desc.Text = FStringList[ItemList.ItemIndex].Description;
					newe.compress.Checked = FStringList[ItemList.ItemIndex].Compressed;
					newe.Editor.Lines.Assign(FStringList[ItemList.ItemIndex].get_Items());
					newe.SetLabels();
					if(newe.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
					{
						this.FStringList[ItemList.ItemIndex].get_Items().Assign((System.MarshalByRefObject)newe.Editor.Lines);
						this.FStringList[ItemList.ItemIndex].@Ident = (ushort)newe.ValueSpinEdit.AsInteger();
						this.FStringList[ItemList.ItemIndex].Description = newe.desc.Text;
						this.FStringList[ItemList.ItemIndex].Compressed = newe.compress.Checked;
						this.SetLabels(ItemList.ItemIndex);
					}
				}
				finally
				{
					newe.Free();
				}
			}
			if((Object.Equals(Sender,mnuCopy))||(Object.Equals(Sender,btnCopy)))
			{
				// Nothing is copied when no row is selected.
				comp = ItemList.SelCount;
				if(comp == 0)
				{
					return;
				}
				list = new TLMDStringList(null);
				try
				{
					for(idx = 0;idx<= ItemList.Items.Count - 1;idx++)
					{
						// Selected items are copied in list order into a temporary list, and
						// scanning stops once it holds as many items as are selected. The
						// clipboard receives that list as a component, and the temporary list is
						// freed afterwards.
						if(ItemList[idx])
						{
							((TLMDCustomContainer)list)[list.Add(null)].Assign(((TLMDCustomContainer)FStringList)[idx]);
							if(list.Count == ItemList.SelCount)
							{
								break;
							}
						}
					}
					Borland.Vcl.Clipbrd.Unit.Clipboard().SetComponent(list);
				}
				finally
				{
					list.Free();
				}
			}
			if((Object.Equals(Sender,mnuCut))||(Object.Equals(Sender,btnCut)))
			{
				comp = ItemList.SelCount;
				if(comp == 0)
				{
					return;
				}
				list = new TLMDStringList(null);
				try
				{
					// Scanning from the end and inserting each copy at position 0 keeps the cut
					// items in their original order. Deletions also do not shift rows still to be
					// checked. The rows are rebuilt only after the loop, so row selection states
					// and SelCount stay as they were during the scan.
					for(idx = ItemList.Items.Count - 1;idx>= 0;idx--)
					{
						if(ItemList[idx])
						{
							list.Insert(0,null);
							list[0].Assign((System.MarshalByRefObject)FStringList[idx]);
							FStringList.Delete(idx);
							if(list.Count == ItemList.SelCount)
							{
								break;
							}
						}
					}
					Borland.Vcl.Clipbrd.Unit.Clipboard().SetComponent(list);
					this.SetLabels(ItemList.ItemIndex);
				}
				finally
				{
					list.Free();
				}
			}
			// Only a clipboard component that is a TLMDStringList is pasted. With no selection or
			// the last row selected, its items are appended. Otherwise each is inserted at the
			// selected index in reverse order: items A and B pasted at index 3 end up as A at 3
			// and B at 4, with row 3 selected.
			if((Object.Equals(Sender,mnuPaste))||(Object.Equals(Sender,btnPaste)))
				if(Borland.Vcl.Clipbrd.Unit.Clipboard().HasFormat(Borland.Vcl.Clipbrd.Unit.CF_COMPONENT))
			{
				System.ComponentModel.Component co;
				co = Borland.Vcl.Clipbrd.Unit.Clipboard().GetComponent(this , null);
				if((co as Object) is TLMDStringList)
				{
					list = ((co as Object) as TLMDStringList) as TLMDStringList;
					if((ItemList.ItemIndex == -1)||(ItemList.ItemIndex == FStringList.Count - 1))
					{
						FStringList.AddList(((co as Object) as TLMDStringList));
						this.SetLabels(FStringList.Count - 1);
					}
					else
					{
						i = ItemList.ItemIndex;
						for(idx = list.Count - 1;idx>= 0;idx--)
						{
							FStringList.Insert(i,null);
							FStringList[i].Assign((System.MarshalByRefObject)((co as Object) as TLMDStringList)[idx]);
						}
						this.SetLabels(i);
					}
				}
			}
			
		}
		
		
		public void fileactionClick(System.Object Sender)
		{	
			// Setting ModalResult on a modal VCL form closes it, with Quit1 reporting OK and quit2
			// Cancel.
			if(Object.Equals(Sender,Quit1)) ModalResult = Borland.Vcl.Controls.TModalResult.mrOk;
			if(Object.Equals(Sender,quit2)) ModalResult = Borland.Vcl.Controls.TModalResult.mrCancel;
			
			if((Object.Equals(Sender,btnLoad))||(Object.Equals(Sender,mnuLoad)))
			{
				// The dialog starts in the folder last remembered for string lists and stores the
				// chosen file's folder afterwards. A load replaces the whole list, is recorded in
				// mru and leaves no row selected.
				TOpenDialog OpenDialog;
				OpenDialog = FileDialog; 
				OpenDialog.InitialDir = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORRestoreListPath(TLMDListItemClassType.icStringList);
				OpenDialog.FileName = "*." + FDefaultExt;
				if(FileDialog.Execute())
				{
					this.FStringList.LoadFromFile(FileDialog.FileName);
					ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORSaveListPath(TLMDListItemClassType.icStringList, Borland.Vcl.SysUtils.Unit.ExtractFilePath(OpenDialog.FileName));
					mru.Add(FileDialog.FileName);
					this.SetLabels(-1);
				}
			}
			if((Object.Equals(Sender,btnSave))||(Object.Equals(Sender,mnuSave)))
			{
				// Uses the same remembered folder and file name pattern as loading. The rows are
				// not rebuilt because the list does not change.
				TSaveDialog sav;
				sav = SaveDialog; 
				sav.InitialDir = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORRestoreListPath(TLMDListItemClassType.icStringList);
				sav.FileName = "*." + FDefaultExt;
				if(sav.Execute())
				{
					this.FStringList.SaveToFile(sav.FileName);
					this.mru.Add(sav.FileName);
					ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.ZALNETORSaveListPath(TLMDListItemClassType.icStringList, Borland.Vcl.SysUtils.Unit.ExtractFilePath(sav.FileName));
				}
			}
		}
		
		
		/// <summary>
		/// Adds one item per .txt file among the first fcount names of FileList, holding that
		/// file's lines. The test lowercases the last four characters, so "Notes.TXT" matches,
		/// while "a.md" and names shorter than four characters are skipped.
		/// </summary>
		public void FileDragDrop(System.Object Sender, int fcount, int x, int y, TStrings FileList)
		{	
			int i;
			// The hourglass cursor and BeginUpdate are undone in the finally block. That block
			// also rebuilds the rows and selects the last item, even when the loop fails.
			Borland.Vcl.Forms.Unit.Screen.Cursor = Borland.Vcl.Controls.Unit.crHourGlass;
			TStringList SL = new TStringList();
			try
			{
				this.ItemList.Items.BeginUpdate();
				for(i = 0;i<= fcount - 1;i++)
				{
					System.String fileName = FileList.get_Strings(i);
					if((fileName != null) && (fileName.Length >= 4) && (Borland.Vcl.SysUtils.Unit.LowerCase(fileName.Substring(fileName.Length - 4)) == ".txt"))
					{
						// One TStringList is reused for every file and cleared first, so no lines
						// carry over from the previous file.
						SL.Clear();
						try
						{
							// A file that cannot be read shows a message, and the loop goes on.
							SL.LoadFromFile(fileName);
							FStringList[FStringList.Add(null)].Assign((System.MarshalByRefObject)SL);
						}
						catch(System.Exception)
						{
							Borland.Vcl.Dialogs.Unit.ShowMessage(Borland.Vcl.SysUtils.Unit.Format("%s:\r%s", new System.Object[] { Borland.Vcl.RTLConsts.Unit.SFOpenError, fileName }));
						}
						
					}
				}
			}
			finally
			{
				SL.Free();
				Borland.Vcl.Forms.Unit.Screen.Cursor = 0;
				this.ItemList.Items.EndUpdate();
				SetLabels(ItemList.Items.Count - 1);
			}
			
			
		}
		
		
		public void lbDblClick(System.Object Sender)
		{	
			// Opens the properties dialog for the current item by calling PopupClick with the prop
			// menu item as Sender. Nothing happens when no row is selected.
			if(ItemList.ItemIndex != -1) PopupClick(prop);
		}
		
		
		public void FormClose(System.Object Sender, ref Borland.Vcl.Forms.TCloseAction Action)
		{	
			
		}
		
		
		public void mruClick(System.Object Sender, System.String aValue, ref System.Boolean Remove)
		{	
			// A missing file is reported back through Remove instead of being loaded. An existing
			// one replaces the whole list and leaves no row selected.
			if(!Borland.Vcl.SysUtils.Unit.FileExists(aValue)) Remove = true;
			else
			{
				FStringList.LoadFromFile(aValue);
				SetLabels(-1);
			}
		}
		
		/// <summary>
		/// Suffix of string-list files, taken in FormCreate. Loading and saving build their "*."
		/// file name pattern from it.
		/// </summary>
		internal String FDefaultExt;
		/// <summary>
		/// The data being edited; every command changes this list and then rebuilds ItemList from
		/// it.
		/// </summary>
		internal TLMDStringList FStringList;
		
		/// <summary>
		/// Builds the summary row for item aValue from its index, line count, Ident, 1 or 0 for
		/// Compressed, and description, separated by semicolons. Item 2 with 5 lines, Ident 7,
		/// compressed and described "abc" gives "2;5;7;1;abc".
		/// </summary>
		internal String BuildString(int aValue)
		{	
			TLMDStringListItem item;
			item = FStringList[aValue];
			return Borland.Vcl.SysUtils.Unit.IntToStr(aValue) + ";" + Borland.Vcl.SysUtils.Unit.IntToStr(item.get_Items().Count) + ";" + Borland.Vcl.SysUtils.Unit.IntToStr(item.@Ident) + ";" + Borland.Vcl.SysUtils.Unit.IntToStr(item.Compressed ? 1 : 0) + ";" + item.Description;
		}
		
		
		/// <summary>
		/// Assigns into the owned list rather than replacing the FStringList reference, so
		/// FormDestroy still frees the list the form created.
		/// </summary>
		internal void SetStrings(TLMDStringList aValue)
		{	
			this.FStringList.Assign((System.MarshalByRefObject)aValue);
		}
		
		
		/// <summary>
		/// Reads return the form's own list, and writes go through SetStrings; the property is
		/// hidden from the property browser.
		/// </summary>
		[Browsable(false)]
		public TLMDStringList SList
		{
			get
			{
				return FStringList;
			}
			set
			{
				SetStrings(value);
			}
		}
		
		/// <summary>
		/// Derives enabled states from the selection. Remove, cut and copy need a selected row and
		/// a non-empty list; move down needs a single-select row above the last, and move up one
		/// after the first. Properties needs fewer than two selected rows, and paste needs a
		/// component on the clipboard.
		/// </summary>
		internal void WriteGeneral()
		{	
			remove.Enabled = ItemList.ItemIndex != -1 && FStringList.Count > 0;
			Remove1.Enabled = remove.Enabled;
			mnuDelete.Enabled = remove.Enabled;
			Down1.Enabled = ItemList.ItemIndex > -1 && ItemList.ItemIndex < ItemList.Items.Count - 1 && !ItemList.MultiSelect;
			Down.Enabled = Down1.Enabled;
			down2.Enabled = Down.Enabled;
			MoveUpItem.Enabled = ItemList.ItemIndex > 0 && !ItemList.MultiSelect;
			MoveUpButton.Enabled = MoveUpItem.Enabled;
			MoveUpMenuItem.Enabled = MoveUpButton.Enabled;
			btnProp.Enabled = ItemList.ItemIndex != -1 && ItemList.SelCount < 2 && FStringList.Count > 0;
			Properties1.Enabled = btnProp.Enabled;
			prop.Enabled = btnProp.Enabled;
			btnCut.Enabled = remove.Enabled;
			mnuCut.Enabled = remove.Enabled;
			mnuCopy.Enabled = remove.Enabled;
			btnCopy.Enabled = remove.Enabled;
			btnPaste.Enabled = Borland.Vcl.Clipbrd.Unit.Clipboard().HasFormat(Borland.Vcl.Clipbrd.Unit.CF_COMPONENT);
			mnuPaste.Enabled = btnPaste.Enabled;
			
		}
		
		
		/// <summary>
		/// Clears and refills ItemList with one BuildString row per item, then clamps Index to the
		/// last row and selects it only when it is 0 or more. With 3 items an Index of 5 selects
		/// row 2, and -1 leaves no selection; an empty list clamps any Index to -1.
		/// </summary>
		public void SetLabels(int Index)
		{
			int i;
			this.ItemList.Clear();
			if(!this.FStringList.Empty)
			{
				for(i = 0;i<= this.FStringList.Count - 1;i++)
				{
					ItemList.Items.Add(BuildString(i));
				}
			}
			if(Index > ItemList.Items.Count - 1) Index = ItemList.Items.Count - 1;
			if(Index > - 1) ItemList.ItemIndex = Index;
			// Clear, save, the comp item and select-all need a non-empty list, and select-all also
			// needs multi-select. WriteGeneral runs last so it sees the new rows and selection.
			this.clear.Enabled = !FStringList.Empty;
			Clear1.Enabled = clear.Enabled;
			ClearAll1.Enabled = clear.Enabled;
			btnSave.Enabled = !FStringList.Empty;
			mnuSave.Enabled = btnSave.Enabled;
			comp.Enabled = mnuSave.Enabled;
			mnuSelectAll.Enabled = mnuSave.Enabled && ItemList.MultiSelect;
			WriteGeneral();
			
		}
		
		
		public TLMDStringListEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		
		public TLMDStringListEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
		{
		}
		
		
	}
}
