/*
 * A modal editor form for a collection of image lists held in FMain. lbm shows one row per
 * collection entry, and lb shows one row per image of the selected entry, FImageList. Each event
 * handler branches on Sender, so several buttons and menu items can share one action. Most changes
 * end in SetMainList or SetLabels: SetMainList picks FImageList and rebuilds lbm, then calls
 * SetLabels, which rebuilds lb and calls WriteGeneral to refresh which commands are enabled.
 * FormCreate must run first, because it creates FMain and sets the default file extension the
 * dialogs use.
 */
namespace ZALNETOR.Vcl.pZALNETORImageListEditorDlg
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Borland.Vcl.Forms;
	using Borland.Vcl.SysUtils;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Messages;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Windows;
	using Borland.Vcl.Types;
	using Borland.Vcl.ComCtrls;
	using Borland.Vcl.Grids;
	using Borland.Vcl.Menus;
	using Borland.Vcl.ExtCtrls;
	using Borland.Vcl.Dialogs;
	using Borland.Vcl.ExtDlgs;
	using Borland.Vcl.Mask;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.Buttons;
	using ZALNETOR.Vcl;
	using ZALNETOR.Vcl.ZALNETORCustomContainer;
	using ZALNETOR.Vcl.ZALNETORListBox;
	using ZALNETOR.Vcl.ZALNETORSimplePanel;
	using ZALNETOR.Vcl.ZALNETORSpeedButton;
	using ZALNETOR.Vcl.ZALNETORDrawEdge;
	using ZALNETOR.Vcl.ZALNETORButton;
	using ZALNETOR.Vcl.ZALNETORGraph;
	using ZALNETOR.Vcl.ZALNETORCustomImageList;
	using ZALNETOR.Vcl.ZALNETORImageList;
	using ZALNETORDsgnCPGet = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit;
	using ZALNETORUtils = ZALNETOR.Vcl.ZALNETORUtils.Unit;
	using LMDCPGet = ZALNETOR.Vcl.LMDCPGet.Unit;
	using SysUtils = Borland.Vcl.SysUtils.Unit;
	using Dialogs = Borland.Vcl.Dialogs.Unit;
	using Graphics = Borland.Vcl.Graphics.Unit;
	using Forms = Borland.Vcl.Forms.Unit;
	using Controls = Borland.Vcl.Controls.Unit;
	using Clipbrd = Borland.Vcl.Clipbrd.Unit;
	using DelphiSystem = Borland.Delphi.System.Unit;

	public partial class TLMDImageListEditorDlg : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.Menus.TPopupMenu pop;
		public Borland.Vcl.Menus.TMenuItem Add1;
		public Borland.Vcl.Menus.TMenuItem Remove1;
		public Borland.Vcl.Menus.TMenuItem Clear1;
		public Borland.Vcl.Menus.TMenuItem SeparatorBeforeMoveUp;
		public Borland.Vcl.Menus.TMenuItem Up1;
		public Borland.Vcl.Menus.TMenuItem Down1;
		public Borland.Vcl.Dialogs.TOpenDialog FileDialog;
		public Borland.Vcl.Dialogs.TSaveDialog SaveDialog;
		public Borland.Vcl.Menus.TPopupMenu mainpop;
		public Borland.Vcl.Menus.TMenuItem Add2;
		public Borland.Vcl.Menus.TMenuItem Remove2;
		public Borland.Vcl.Menus.TMenuItem Clear2;
		public Borland.Vcl.Menus.TMenuItem Clear3;
		public Borland.Vcl.Menus.TMenuItem Up2;
		public Borland.Vcl.Menus.TMenuItem Down2;
		public Borland.Vcl.Menus.TMenuItem SeparatorBeforeProperties;
		public Borland.Vcl.Menus.TMenuItem Prop;
		public Borland.Vcl.Menus.TMenuItem addlist;
		public Borland.Vcl.Menus.TMenuItem SeparatorAfterAddList;
		public Borland.Vcl.Menus.TMainMenu MainMenu1;
		public Borland.Vcl.Menus.TMenuItem File1;
		public Borland.Vcl.Menus.TMenuItem mnuLoadIML;
		public Borland.Vcl.Menus.TMenuItem mnuSaveIML;
		public Borland.Vcl.Menus.TMenuItem SeparatorBeforeQuit;
		public Borland.Vcl.Menus.TMenuItem Quit1;
		public Borland.Vcl.Menus.TMenuItem quit2;
		public ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox lbm;
		public Borland.Vcl.Menus.TMenuItem mnuRight;
		public Borland.Vcl.Menus.TMenuItem mnuAddFromFile;
		public ZALNETOR.Vcl.ZALNETORSimplePanel.TLMDSimplePanel ZALNETORSimplePanel1;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton load;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton Save;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton btnCut;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton btnCopy;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton btnPaste;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton singleselect;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton multisel;
		public ZALNETOR.Vcl.ZALNETORSimplePanel.TLMDSimplePanel ZALNETORSimplePanel4;
		public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton1;
		public ZALNETOR.Vcl.ZALNETORButton.TLMDButton ZALNETORButton2;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton ZALNETOROfficeButton1;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton ZALNETOROfficeButton2;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton btnLoad;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton btnSave;
		public ZALNETOR.Vcl.ZALNETORSimplePanel.TLMDSimplePanel ZALNETORSimplePanel2;
		public Borland.Vcl.StdCtrls.TLabel lbl;
		public ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox lb;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton add;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton addfast;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton remove;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton clear;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton up;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton Down;
		public ZALNETOR.Vcl.ZALNETORSpeedButton.TLMDSpeedButton btnProp;
		public Borland.Vcl.Menus.TMenuItem mnuCut;
		public Borland.Vcl.Menus.TMenuItem mnuCopy;
		public Borland.Vcl.Menus.TMenuItem mnuPaste;
		public Borland.Vcl.Menus.TMenuItem mnuDelete;
		public Borland.Vcl.Menus.TMenuItem SeparatorAfterDelete;
		public Borland.Vcl.Menus.TMenuItem Up3;
		public Borland.Vcl.Menus.TMenuItem Down3;
		public Borland.Vcl.Menus.TMenuItem SeparatorBeforeSelectAll;
		public Borland.Vcl.Menus.TMenuItem mnuSelectAll;
		public Borland.Vcl.Menus.TMenuItem ClearAll1;
		public Borland.Vcl.Menus.TMenuItem SeparatorBeforeEditProperties;
		public Borland.Vcl.Menus.TMenuItem Properties1;
		public Borland.Vcl.Menus.TMenuItem Edit1;
		public Borland.Vcl.Menus.TMenuItem mnuLoad;
		public Borland.Vcl.Menus.TMenuItem mnuSave;
		public Borland.Vcl.Menus.TMenuItem SeparatorAfterSave;
		public Borland.Vcl.Menus.TMenuItem SeparatorBeforeMultiSelect;
		public Borland.Vcl.Menus.TMenuItem SeparatorAfterMultiSelect;
		public Borland.Vcl.Menus.TMenuItem mnuMulti;
		public Borland.Vcl.Menus.TMenuItem comp;
		public Borland.Vcl.Menus.TMenuItem unCheckAll;
		public Borland.Vcl.Menus.TMenuItem checkall;
		public Borland.Vcl.Menus.TMenuItem Edit2;
		public Borland.Vcl.Menus.TMenuItem bmp2iml;
		public Borland.Vcl.Menus.TMenuItem avi2iml;
		public Borland.Vcl.Menus.TMenuItem saveasbmp;
		public ZALNETOR.Vcl.ZALNETORDrawEdge.TLMDDrawEdge ZALNETORDrawEdge1;
		public Borland.Vcl.Menus.TMenuItem SeparatorBeforeAddList;
		public Borland.Vcl.Menus.TMenuItem AddList1;
		public Borland.Vcl.Menus.TMenuItem Add3;
		public Borland.Vcl.Menus.TMenuItem Delete1;
		public Borland.Vcl.Menus.TMenuItem ClearList1;
		public Borland.Vcl.Menus.TMenuItem SeparatorBeforeMoveUpSecond;
		public Borland.Vcl.Menus.TMenuItem Up4;
		public Borland.Vcl.Menus.TMenuItem Down4;
		public Borland.Vcl.Menus.TMenuItem SeparatorAfterMoveDownSecond;
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniCtrl ini;
		public ZALNETOR.Vcl.LMDMRUList.TLMDMRUList mru;
		/// <summary>
		/// Image-list file suffix taken in FormCreate; SetStdFilter copies it into both file
		/// dialogs as the default extension.
		/// </summary>
		internal string FDefaultExt;
		/// <summary>
		/// Index of the lbm row last passed to SetMainList. A value of -1 forces the next
		/// SetMainList call to re-read FImageList from FMain.
		/// </summary>
		internal int FOldIndex;
		/// <summary>
		/// Entry of FMain currently shown in lb. It is null whenever no lbm row is selected, and
		/// many handlers test it before use.
		/// </summary>
		internal ZALNETORImageList.TLMDImageListItem FImageList;
		/// <summary>
		/// Created in FormCreate and freed in FormDestroy. MainList assigns into this object rather
		/// than replacing it.
		/// </summary>
		internal ZALNETORImageList.TLMDImageList FMain;
		
		/// <summary>
		/// Forces the static initialisation of Unit to run before the form type is used.
		/// </summary>
		static TLMDImageListEditorDlg()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		
		public TLMDImageListEditorDlg(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}
		
		public TLMDImageListEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, [In()] Borland.Vcl.Forms.CreateFlags Flags = 0) : 
				base(AOwner, Dummy, Flags)
		{
		}
		
		/// <summary>
		/// FOldIndex starts at -1, so the first lbm selection counts as a change. FDefaultExt must
		/// be set before SetStdFilter, which copies it into both dialogs.
		/// </summary>
		public void FormCreate(Object Sender)
		{
			ini.RegPath = @"SOFTWARE\ZALNETOR Innovative\ZALNETOR-Tools 2003\TLMDImageList";
			mru.ReadData();
			avi2iml.Visible = true;
			FMain = new ZALNETORImageList.TLMDImageList(null);
			FOldIndex = -1;
			FDefaultExt = ZALNETOR.Vcl.ZALNETORCustomContainer.Unit.LMDICGetSuffix(TLMDListItemClassType.icImageList, false);
			SetStdFilter();
		}
		
		/// <summary>
		/// Frees the FMain object created in FormCreate.
		/// </summary>
		public void FormDestroy(Object Sender)
		{
			FMain.Free();
		}
		
		/// <summary>
		/// Only refreshes the enabled state of commands. The selection itself is handled by lb.
		/// </summary>
		public void lbClick(Object Sender)
		{
			WriteGeneral();
		}
		
		/// <summary>
		/// Handles commands on the images of the selected entry. Remove, Up, Down, Add and Clear
		/// form one else-if chain, and Copy, Cut and Paste are separate checks, so one Sender can
		/// reach at most one branch of each group.
		/// </summary>
		public void PopupClick(Object Sender)
		{
			int i;
			TBitmap bm, msk;
			int curpos;
			int count;
			TLMDImageListItem item;
			TOpenPictureDialog f;
			System.ComponentModel.Component comp;
			TOpenDialog file;
			int lastIndex;
			if (Sender.Equals(singleselect) || Sender.Equals(multisel) || Sender.Equals(mnuMulti))
			{
				// mnuMulti.Checked still holds the old state here, so MultiSelect becomes its
				// inverse. The pressed speed button is then set to match.
				if (Sender.Equals(mnuMulti))
				{
					lb.MultiSelect = !mnuMulti.Checked;
					if (lb.MultiSelect)
						multisel.Pressed = true;
					else
						singleselect.Pressed = true;
				}
				else
					lb.MultiSelect = Sender.Equals(multisel);
				mnuMulti.Checked = lb.MultiSelect;
				SetLabels(0, false);
			}
			else
				if (Sender.Equals(addfast))
			{
				// Lets the shared open dialog pick several bitmaps and feeds them to fmFMDragDrop.
				// The finally block removes the multi-select option and restores the image-list
				// filter, even when the dialog throws.
				file = FileDialog;
				file.FileName = "*.bmp";
				file.DefaultExt = ".bmp";
				file.Filter = Graphics.GraphicFilter(TBitmap.BitmapClass.Instance);
				file.Options = file.Options | TOpenOptions.ofAllowMultiSelect;
				try
				{
					if (file.Execute())
						fmFMDragDrop(null, file.Files.Count, 0, 0, file.Files);
				}
				finally
				{
					file.Options = file.Options & ~TOpenOptions.ofAllowMultiSelect;
					SetStdFilter();
				}
			}
			else
				if (Sender.Equals(mnuSelectAll))
			{
				// Sets lb[i] to true for each row between BeginUpdate and EndUpdate.
				lb.Items.BeginUpdate();
				lastIndex = lb.Items.Count - 1;
				for (i = 0; i <= lastIndex; i++)
					lb[i] = true;
				lb.Items.EndUpdate();
			}
			else
				if (Sender.Equals(Remove1) || Sender.Equals(remove) || Sender.Equals(mnuDelete))
			{
				// In single selection mode only the focused row is removed; otherwise rows are
				// scanned from the end so deleting one does not shift the indices still to be
				// checked.
				curpos = lb.ItemIndex;
				if (!lb.MultiSelect)
				{
					if (curpos != -1)
						FImageList.Delete(curpos);
				}
				else
				{
					for (i = FImageList.Count - 1; i >= 0; i--)
					{
						if (lb[i])
							FImageList.Delete(i);
					}
				}
				// Passing true rebuilds lb from FImageList, so its rows match the images left
				// after the deletions.
				SetLabels(curpos, true);
			}
			if (Sender.Equals(Up1) || Sender.Equals(up) || Sender.Equals(Up3))
			{
				// The item is moved in FImageList and its row is exchanged in lb, so both keep the
				// same order without a rebuild.
				curpos = lb.ItemIndex;
				FImageList.Move(curpos, curpos - 1);
				lb.Items.Exchange(curpos, curpos - 1);
				SetLabels(curpos - 1, false);
			}
			else
				if (Sender.Equals(Down1) || Sender.Equals(Down) || Sender.Equals(Down3))
			{
				curpos = lb.ItemIndex;
				FImageList.Move(curpos, curpos + 1);
				lb.Items.Exchange(curpos, curpos + 1);
				SetLabels(curpos + 1, false);
			}
			else
				if (Sender.Equals(Add1) || Sender.Equals(add))
			{
				// Adds one bitmap, using its TransparentColor as the mask colour. A blank row is
				// appended to lb, and SetLabels selects it without rebuilding.
				if (FImageList == null)
					return ;
				f = new TOpenPictureDialog(null);
				try
				{
					f.DefaultExt = Graphics.GraphicExtension(TBitmap.BitmapClass.Instance);
					f.FileName = @"*." + f.DefaultExt;
					f.Filter = Graphics.GraphicFilter(TBitmap.BitmapClass.Instance);
					if (f.Execute())
					{
						msk = new TBitmap();
						try
						{
							msk.LoadFromFile(f.FileName);
							FImageList.AddMasked(msk, msk.TransparentColor);
							lb.Items.Add("");
							SetLabels(lb.Items.Count - 1, false);
						}
						finally
						{
							msk.Free();
						}
					}
				}
				finally
				{
					f.Free();
				}
			}
			else
				if (Sender.Equals(Clear1) || Sender.Equals(clear) || Sender.Equals(ClearAll1))
			{
				// Clears only after the user confirms. Answering No returns before anything
				// changes.
				if (Dialogs.MessageDlg(DelphiSystem.LoadResString(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit), "ZALNETOR.Vcl.pZALNETORPeCst:IDS_DELETELIST"), TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0) == Controls.mrNo)
					return ;
				FImageList.Clear();
				SetLabels(-1, true);
			}
			if (Sender.Equals(mnuCopy) || Sender.Equals(btnCopy))
			{
				// Builds a temporary item with FImageList's Masked, Width and Height, adds each
				// selected image (with its mask when masked), and puts the item on the clipboard.
				// The finally block frees the temporary item and any leftover bitmaps.
				if (lb.SelCount == 0)
					return ;
				item = new TLMDImageListItem(null);
				msk = null;
				bm = null;
				try
				{
					item.Masked = FImageList.Masked;
					item.Width = FImageList.Width;
					item.Height = FImageList.Height;
					count = lb.Items.Count - 1;
					for (i = 0; i <= count; i++)
					{
						if (lb[i])
						{
							bm = new TBitmap();
							if (FImageList.Masked)
							{
								msk = new TBitmap();
								FImageList.GetMaskBitmap(i, msk);
							}
							FImageList.GetBitmap(i, bm);
							item.Add(bm, msk);
							bm.Free();
							bm = null;
							if (msk != null)
								msk.Free();
							msk = null;
							// Stops scanning once as many images have been collected as there are
							// selected rows.
							if (item.Count == lb.SelCount)
								break;
						}
					}
					Clipbrd.Clipboard().SetComponent(item);
					SetLabels(lb.ItemIndex, true);
				}
				finally
				{
					if (msk != null)
						msk.Free();
					if (bm != null)
						bm.Free();
					item.Free();
				}
			}
			if (Sender.Equals(mnuCut) || Sender.Equals(btnCut))
			{
				if (lb.SelCount == 0)
					return ;
				item = new TLMDImageListItem(null);
				msk = null;
				bm = null;
				try
				{
					item.Masked = FImageList.Masked;
					item.Width = FImageList.Width;
					item.Height = FImageList.Height;
					if (FImageList.Masked)
						msk = new TBitmap();
					// Rows are visited from last to first, so deleting each copied image does not
					// shift the indices of rows still to be visited.
					for (i = lb.Items.Count - 1; i >= 0; i--)
					{
						if (lb[i])
						{
							bm = new TBitmap();
							if (FImageList.Masked)
							{
								msk = new TBitmap();
								FImageList.GetMaskBitmap(i, msk);
							}
							FImageList.GetBitmap(i, bm);
							item.Add(bm, msk);
							FImageList.Delete(i);
							bm.Free();
							bm = null;
							if (msk != null)
								msk.Free();
							msk = null;
							if (item.Count == lb.SelCount)
								break;
						}
					}
					Clipbrd.Clipboard().SetComponent(item);
					SetLabels(lb.ItemIndex, true);
				}
				finally
				{
					item.Free();
					if (msk != null)
						msk.Free();
					if (bm != null)
						bm.Free();
				}
			}
			if (Sender.Equals(mnuPaste) || Sender.Equals(btnPaste))
				if (Clipbrd.Clipboard().HasFormat(Clipbrd.CF_COMPONENT))
				{
					// Only a component of type TLMDImageListItem is pasted. Its images are
					// inserted before the focused row, or at index 0 when no row is focused.
					comp = Clipbrd.Clipboard().GetComponent(this, null);
					if (comp is ZALNETORImageList.TLMDImageListItem)
					{
						item = comp as ZALNETORImageList.TLMDImageListItem;
						curpos = lb.ItemIndex;
						if (curpos == -1)
							curpos = 0;
						FImageList.InsertImages(curpos, comp as ZALNETORImageList.TLMDImageListItem);
						SetLabels(curpos, true);
					}
				}
		}
		
		/// <summary>
		/// Handles the file commands for the selected entry. When FImageList is null, nothing
		/// happens.
		/// </summary>
		public void fileactionClick(Object Sender)
		{
			ZALNETOR.Vcl.pZALNETORAviEditorDlg.TLMDFrmcavi aviForm;
			TOpenDialog file;
			TBitmap bm;
			TLMDImageListItem l;
			TStringList sl;
			TSaveDialog save;
			// The confirmation dialog appears only for avi2iml and bmp2iml, and only when the list
			// already has images. For example, with Count 3 and Sender btnSave, the second test is
			// true, so the action proceeds without asking.
			if (FImageList != null)
				if (FImageList.Count <= 0 || (!Sender.Equals(avi2iml) && !Sender.Equals(bmp2iml) || Dialogs.MessageDlg("The current list contains items. This operation will replace the list (removing all items)." + '\r' + "Continue?", TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0) != Controls.mrNo))
				{
					if (Sender.Equals(avi2iml))
					{
						aviForm = new ZALNETOR.Vcl.pZALNETORAviEditorDlg.TLMDFrmcavi(null);
						try
						{
							if (aviForm.ShowModal() == Controls.mrOk)
							{
								// Replaces the entry's images with the dialog's Item. Row height
								// is Height+4, capped at 104; for example, height 16 gives 20, and
								// height 120 gives 104.
								FImageList.Clear();
								FImageList.Assign(aviForm.Item);
								if (FImageList.Height > 100)
									lb.ItemHeight = 104;
								else
									lb.ItemHeight = FImageList.Height + 4;
								SetLabels(-1, true);
							}
						}
						finally
						{
							aviForm.Free();
						}
					}
					else
					{
						if (Sender.Equals(bmp2iml))
						{
							file = FileDialog;
							file.FileName = "*.bmp";
							file.DefaultExt = "bmp";
							file.Filter = Graphics.GraphicFilter(TBitmap.BitmapClass.Instance);
							bm = new TBitmap();
							try
							{
								if (file.Execute())
								{
									bm.LoadFromFile(file.FileName);
									// The bitmap is loaded here only to reject an empty file.
									// LoadFromBitmap reads the file again by name.
									if (!bm.Empty)
									{
										ZALNETOR.Vcl.pZALNETORBitmapPropertiesEditorDlg.TLMDFrmprop prop = new ZALNETOR.Vcl.pZALNETORBitmapPropertiesEditorDlg.TLMDFrmprop(null);
										try
										{
											prop.OptionsGroupBox.Visible = false;
											prop.PreviewGroupBox.Visible = true;
											sl = new TStringList();
											// Fills the rows choices from the bitmap width. The
											// chosen text is parsed with StrToInt and passed to
											// LoadFromBitmap together with the transparency
											// checkbox.
											ZALNETORUtils.ZALNETORGetDivider(sl, bm.Width);
											prop.rows.Items = sl;
											prop.rows.ItemIndex = 0;
											if (prop.ShowModal() == Controls.mrOk)
											{
												FImageList.LoadFromBitmap(file.FileName, SysUtils.StrToInt(prop.rows.Items[prop.rows.ItemIndex]), prop.TransparentCheckBox.Checked);
												SetLabels(-1, true);
											}
										}
										finally
										{
											prop.Free();
										}
									}
								}
							}
							finally
							{
								bm.Free();
								SetStdFilter();
							}
						}
						// This test is separate from the bmp2iml branch. It adds items from an
						// image-list file into FMain at lbm's current row and remembers the folder
						// for the next dialog.
						if (Sender.Equals(mnuAddFromFile))
						{
							file = FileDialog;
							file.InitialDir = ZALNETORDsgnCPGet.ZALNETORRestoreListPath(TLMDListItemClassType.icImageList);
							file.FileName = @"*." + FDefaultExt;
							if (file.Execute())
								if (ZALNETORDsgnCPGet.LMDCPIMLAddItemsFromFile(file.FileName, FMain, lbm.ItemIndex))
								{
									SetLabels(FImageList.Count - 1, true);
									ZALNETORDsgnCPGet.ZALNETORSaveListPath(TLMDListItemClassType.icImageList, SysUtils.ExtractFilePath(file.FileName));
								}
						}
						else
							if (Sender.Equals(btnLoad) || Sender.Equals(mnuLoad))
						{
							file = FileDialog;
							file.InitialDir = ZALNETORDsgnCPGet.ZALNETORRestoreListPath(TLMDListItemClassType.icImageList);
							file.FileName = @"*." + FDefaultExt;
							if (file.Execute())
							{
								l = new TLMDImageListItem(null);
								try
								{
									// Loads into a temporary item, then copies its size, mask flag
									// and images into FImageList. The entry inside FMain therefore
									// stays the same object.
									l.LoadFromFile(file.FileName);
									FImageList.Clear();
									FImageList.Height = l.Height;
									FImageList.Width = l.Width;
									FImageList.Masked = l.Masked;
									FImageList.AddImages(l);
									if (FImageList.Height > 100)
										lb.ItemHeight = 104;
									else
										lb.ItemHeight = FImageList.Height + 4;
									ZALNETORDsgnCPGet.ZALNETORSaveListPath(TLMDListItemClassType.icImageList, SysUtils.ExtractFilePath(file.FileName));
									SetLabels(lb.Items.Count - 1, true);
								}
								finally
								{
									l.Free();
								}
							}
						}
						else
							if (Sender.Equals(btnSave) || Sender.Equals(mnuSave))
						{
							save = SaveDialog;
							save.InitialDir = ZALNETORDsgnCPGet.ZALNETORRestoreListPath(TLMDListItemClassType.icImageList);
							save.FileName = @"*." + FDefaultExt;
							if (save.Execute())
							{
								FImageList.SaveToFile(save.FileName);
								ZALNETORDsgnCPGet.ZALNETORSaveListPath(TLMDListItemClassType.icImageList, SysUtils.ExtractFilePath(save.FileName));
							}
						}
						else
							if (Sender.Equals(saveasbmp))
						{
							save = SaveDialog;
							save.FileName = "*.bmp";
							save.DefaultExt = "bmp";
							save.Filter = Graphics.GraphicFilter(TBitmap.BitmapClass.Instance);
							save.Title = DelphiSystem.LoadResString(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit), "ZALNETOR.Vcl.pZALNETORPeCst:IDS_SAVEBMPAS");
							if (save.Execute())
							{
								bm = new TBitmap();
								try
								{
									// Writes FImageList.GetImageBitmap to the chosen file.
									bm.Assign(FImageList.GetImageBitmap());
									bm.SaveToFile(save.FileName);
								}
								finally
								{
									bm.Free();
								}
							}
							// Restores the image-list filter, which the bitmap filter above
							// overwrote.
							SetStdFilter();
						}
					}
				}
		}
		
		/// <summary>
		/// Owner-draws one lb row. The first header section shows the index, and the image is drawn
		/// to its right. Rows with no matching image in FImageList are skipped.
		/// </summary>
		public void lbDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
		{
			ushort flags;
			TRect r;
			if (FImageList != null && Index <= FImageList.Count - 1)
			{
				lb.PrepareDrawItem(Rect, State, - 1);
				flags = 0;
				TCanvas c = lb.Canvas;
				r = Rect;
				// The index text is centred in the width of the first header section, minus 2
				// pixels.
				r.Right = r.Left + lb.Header.Sections[0].Width - 2;
				ZALNETORUtils.ZALNETORDrawText(lb.Canvas, SysUtils.IntToStr(Index), null, r, Borland.Vcl.Windows.Unit.DT_CENTER | Borland.Vcl.Windows.Unit.DT_VCENTER | Borland.Vcl.Windows.Unit.DT_SINGLELINE);
				r.Left = Rect.Left + lb.Header.Sections[0].Width + 2;
				r.Top = r.Top + 2;
				// Images taller than 100 pixels are drawn into a 100-pixel-high rect, and the
				// flags value passed to DrawExt changes from 0 to 16.
				if (FImageList.Height > 100)
				{
					r.Bottom = r.Top + 100;
					flags = 16;
				}
				else
					r.Bottom = r.Bottom - 2;
				// Images wider than 264 pixels get a rect that reaches the row's right edge minus
				// 2. Otherwise the rect is exactly the image width.
				if (FImageList.Width > 264)
				{
					r.Right = Rect.Right - 2;
					flags = 16;
				}
				else
					r.Right = r.Left + FImageList.Width;
				FImageList.DrawExt(lb.Canvas, r, flags, Index);
			}
		}
		
		/// <summary>
		/// Adds each file whose name ends in .bmp, in any letter case (for example "Logo.BMP"), to
		/// FImageList with its transparent colour, plus one blank row in lb. Other files are
		/// skipped.
		/// </summary>
		public void fmFMDragDrop(Object Sender, int fcount, int x, int y, TStrings FileList)
		{
			int i;
			TBitmap bm;
			string name;
			Forms.Screen.Cursor = Controls.crHourGlass;
			bm = new TBitmap();
			try
			{
				lb.Items.BeginUpdate();
				for (i = 0; i < fcount; i++)
				{
					name = FileList[i];
					// The length test keeps Substring from failing on names shorter than four
					// characters.
					if (name != null && name.Length >= 4 && SysUtils.LowerCase(name.Substring(name.Length - 4)) == ".bmp")
					{
						bm.FreeImage();
						bm.LoadFromFile(FileList[i]);
						// If AddMasked throws, the bitmap is dropped without adding a row, so lb
						// stays in step with FImageList. A failure in LoadFromFile is not caught
						// here and ends the loop, but the finally block still restores the cursor
						// and the list.
						try
						{
							FImageList.AddMasked(bm, bm.TransparentColor);
							lb.Items.Add("");
						}
						catch (System.Exception)
						{
						}
					}
				}
			}
			finally
			{
				bm.Free();
				Forms.Screen.Cursor = Controls.crDefault;
				lb.Items.EndUpdate();
				SetLabels(lb.Items.Count - 1, false);
			}
		}
		
		/// <summary>
		/// Switches FImageList only when the lbm row differs from the one recorded in FOldIndex.
		/// </summary>
		public void lbmClick(Object Sender)
		{
			if (FOldIndex != lbm.ItemIndex)
				SetMainList(lbm.ItemIndex, true);
		}
		
		public void popmainClick(Object Sender)
		{
			int oldIndex, i, count;
			// Sets Compressed on every entry to true for checkall or false for unCheckAll, then
			// rebuilds lbm with the same row selected.
			if (Sender.Equals(checkall) || Sender.Equals(unCheckAll))
			{
				oldIndex = lbm.ItemIndex;
				for (i = 0; i <= lbm.Items.Count - 1; i++)
				{
					FMain[i].Compressed = Sender.Equals(checkall);
				}
				SetMainList(oldIndex, true);
			}
			if (Sender.Equals(Add2) || Sender.Equals(Add3))
			{
				// Appends an empty entry, selects it, applies FMain's default compression and
				// pixel format, and then opens the properties dialog for it.
				FMain.Add(null);
				SetMainList(FMain.Count - 1, true);
				FMain[FMain.Count - 1].Compressed = FMain.DefaultCompressed;
				FMain[FMain.Count - 1].PixelFormat = FMain.DefaultPixelFormat;
				popmainClick(Prop);
			}
			else
				if (Sender.Equals(Remove2) || Sender.Equals(Delete1))
			{
				// The deleted entry may be the one FImageList points to. Resetting FOldIndex makes
				// SetMainList fetch the entry now at that row, or show none when the row is past
				// the end.
				FMain.Delete(lbm.ItemIndex);
				FOldIndex = -1;
				SetMainList(lbm.ItemIndex, true);
			}
			else
				if (Sender.Equals(Clear3) || Sender.Equals(ClearList1))
			{
				if (Dialogs.MessageDlg(DelphiSystem.LoadResString(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit), "ZALNETOR.Vcl.pZALNETORPeCst:IDS_DELETELIST"), TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0) == Controls.mrNo)
					return ;
				FMain.Clear();
				SetMainList(-1, true);
			}
			else
				if (Sender.Equals(Up2) || Sender.Equals(Up4))
			{
				oldIndex = lbm.ItemIndex;
				FMain.Move(oldIndex, oldIndex - 1);
				lbm.Items.Exchange(oldIndex, oldIndex - 1);
				SetMainList(oldIndex - 1, true);
			}
			else
				if (Sender.Equals(Down2) || Sender.Equals(Down4))
			{
				oldIndex = lbm.ItemIndex;
				FMain.Move(oldIndex, oldIndex + 1);
				lbm.Items.Exchange(oldIndex, oldIndex + 1);
				SetMainList(oldIndex + 1, true);
			}
			else
				if (Sender.Equals(Prop) || Sender.Equals(btnProp) || Sender.Equals(Properties1))
			{
				TLMDImageListItem item;
				ZALNETOR.Vcl.pZALNETORBitmapPropertiesEditorDlg.TLMDFrmprop prop = new ZALNETOR.Vcl.pZALNETORBitmapPropertiesEditorDlg.TLMDFrmprop(null);
				try
				{
					prop.HeightSpinEdit.Value = FMain[lbm.ItemIndex].Height;
					prop.WidthSpinEdit.Value = FMain[lbm.ItemIndex].Width;
					prop.ExtraSpinEdit.Value = FMain[lbm.ItemIndex].AllocBy;
					prop.compress.Checked = FMain[lbm.ItemIndex].Compressed;
					// The pixel format is stored as the combo box index and read back the same
					// way, so the combo items must follow the enum order.
					prop.FormatComboBox.ItemIndex = (int)FMain[lbm.ItemIndex].PixelFormat;
					prop.desc.Text = FMain[lbm.ItemIndex].Description;
					prop.Maske.Checked = FMain[lbm.ItemIndex].Masked;
					if (prop.ShowModal() == Controls.mrOk)
					{
						item = FMain[lbm.ItemIndex];
						item.PixelFormat = (TLMDSavePixelFormat)(byte)prop.FormatComboBox.ItemIndex;
						item.Height = prop.HeightSpinEdit.AsInteger();
						item.Width = prop.WidthSpinEdit.AsInteger();
						item.Masked = prop.Maske.Checked;
						item.Description = prop.desc.Text;
						item.Compressed = prop.compress.Checked;
						item.AllocBy = prop.ExtraSpinEdit.AsInteger();
						SetMainList(lbm.ItemIndex, true);
					}
				}
				finally
				{
					prop.Free();
				}
			}
		}
		
		/// <summary>
		/// Quit1 closes the form with OK and quit2 with Cancel. The other branches load, save or
		/// merge whole image-list files into FMain.
		/// </summary>
		public void fileClick(Object Sender)
		{
			TOpenDialog file;
			TSaveDialog save;
			ZALNETORImageList.TLMDImageList l;
			if (Sender.Equals(Quit1))
				ModalResult = (TModalResult)Controls.mrOk;
			if (Sender.Equals(quit2))
				ModalResult = (TModalResult)Controls.mrCancel;
			if (Sender.Equals(load) || Sender.Equals(mnuLoadIML))
			{
				file = FileDialog;
				file.InitialDir = ZALNETORDsgnCPGet.ZALNETORRestoreListPath(TLMDListItemClassType.icImageList);
				file.FileName = @"*." + FDefaultExt;
				if (file.Execute())
				{
					// The loaded file replaces FMain's contents and is recorded in the MRU list.
					// SetMainList(-1) then leaves no entry selected.
					FMain.LoadFromFile(FileDialog.FileName);
					ZALNETORDsgnCPGet.ZALNETORSaveListPath(TLMDListItemClassType.icImageList, SysUtils.ExtractFilePath(file.FileName));
					mru.Add(FileDialog.FileName);
					SetMainList(-1, true);
				}
			}
			else
				if (Sender.Equals(Save) || Sender.Equals(mnuSaveIML))
			{
				save = SaveDialog;
				save.InitialDir = ZALNETORDsgnCPGet.ZALNETORRestoreListPath(TLMDListItemClassType.icImageList);
				save.FileName = @"*." + FDefaultExt;
				if (save.Execute())
				{
					FMain.SaveToFile(save.FileName);
					mru.Add(save.FileName);
					ZALNETORDsgnCPGet.ZALNETORSaveListPath(TLMDListItemClassType.icImageList, SysUtils.ExtractFilePath(save.FileName));
				}
			}
			else
				if (Sender.Equals(addlist) || Sender.Equals(AddList1))
			{
				file = FileDialog;
				file.InitialDir = ZALNETORDsgnCPGet.ZALNETORRestoreListPath(TLMDListItemClassType.icImageList);
				file.FileName = @"*." + FDefaultExt;
				if (file.Execute())
				{
					l = new ZALNETORImageList.TLMDImageList(null);
					try
					{
						l.LoadFromFile(FileDialog.FileName);
						// The file's entries are added to FMain through AddList, and the temporary
						// list is freed afterwards.
						FMain.AddList(l);
						ZALNETORDsgnCPGet.ZALNETORSaveListPath(TLMDListItemClassType.icImageList, SysUtils.ExtractFilePath(file.FileName));
						SetMainList(-1, true);
					}
					finally
					{
						l.Free();
					}
				}
			}
		}
		
		public void FormClose(Object Sender, ref TCloseAction Action)
		{
		}
		
		public void lbmDblClick(Object Sender)
		{
			if (lbm.ItemIndex != -1)
				popmainClick(btnProp);
		}
		
		/// <summary>
		/// If the remembered file no longer exists, Remove is set so the MRU entry is dropped.
		/// Otherwise the file replaces FMain's contents and the selection is cleared.
		/// </summary>
		public void mruClick(Object Sender, [In()] System.String aValue, ref System.Boolean Remove)
		{
			if (!SysUtils.FileExists(aValue))
				Remove = true;
			else
			{
				FMain.LoadFromFile(aValue);
				SetMainList(-1, true);
			}
		}
		
		/// <summary>
		/// Assigns into the existing FMain object, which keeps the object FormDestroy frees.
		/// </summary>
		internal void SetMain(ZALNETORImageList.TLMDImageList aValue)
		{
			FMain.Assign(aValue);
		}
		
		/// <summary>
		/// Derives the enabled state of each image command from lb and lbm, then rewrites the
		/// selected lbm row from FMain.
		/// </summary>
		internal void WriteGeneral()
		{
			btnLoad.Enabled = lb.Enabled && lbm.ItemIndex != -1;
			btnSave.Enabled = lb.Enabled && lb.Items.Count > 0;
			remove.Enabled = lb.Items.Count > 0;
			Down1.Enabled = remove.Enabled && lb.ItemIndex > -1 && lb.ItemIndex < lb.Items.Count - 1 && !lb.MultiSelect;
			Up1.Enabled = lb.ItemIndex > 0 && !lb.MultiSelect;
			clear.Enabled = btnSave.Enabled;
			Clear1.Enabled = clear.Enabled;
			ClearAll1.Enabled = clear.Enabled;
			mnuLoad.Enabled = btnLoad.Enabled;
			mnuSave.Enabled = btnSave.Enabled;
			mnuSelectAll.Enabled = mnuSave.Enabled && lb.MultiSelect;
			mnuAddFromFile.Enabled = btnLoad.Enabled;
			bmp2iml.Enabled = btnLoad.Enabled;
			avi2iml.Enabled = btnLoad.Enabled;
			saveasbmp.Enabled = btnSave.Enabled;
			add.Enabled = lb.Enabled;
			Add1.Enabled = add.Enabled;
			addfast.Enabled = lb.Enabled;
			Remove1.Enabled = remove.Enabled;
			mnuDelete.Enabled = remove.Enabled;
			Down.Enabled = Down1.Enabled;
			Down3.Enabled = Down1.Enabled;
			up.Enabled = Up1.Enabled;
			Up3.Enabled = up.Enabled;
			singleselect.Enabled = lb.Enabled;
			multisel.Enabled = lb.Enabled;
			mnuMulti.Enabled = lb.Enabled;
			btnCut.Enabled = remove.Enabled;
			mnuCut.Enabled = remove.Enabled;
			mnuCopy.Enabled = remove.Enabled;
			btnCopy.Enabled = remove.Enabled;
			btnPaste.Enabled = Clipbrd.Clipboard().HasFormat(Clipbrd.CF_COMPONENT);
			mnuPaste.Enabled = btnPaste.Enabled;
			if (lbm.ItemIndex != -1 && lbm.Items.Count > 0)
			{
				int pos;
				TLMDImageListItem item;
				pos = lbm.ItemIndex;
				item = FMain[pos];
				// Rebuilds the row with the same column order as SetMainList's AddLine. For
				// example, row 2 with 5 images, description Icons, 16x16, masked and uncompressed
				// gives "2;5;Icons;16x16;1;0;" followed by the colour count from
				// ZALNETORPixelFormatColors.
				lbm.Items[pos] = SysUtils.IntToStr(pos) + ";" + SysUtils.IntToStr(item.Count) + ";" + item.Description + ";" + SysUtils.IntToStr(item.Width) + "x" + SysUtils.IntToStr(item.Height) + ";" + SysUtils.IntToStr(item.Masked ? 1 : 0) + ";" + SysUtils.IntToStr(item.Compressed ? 1 : 0) + ";" + SysUtils.IntToStr(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit.ZALNETORPixelFormatColors[(byte)(item.PixelFormat)]);
				lbm.ItemIndex = pos;
			}
		}
		
		/// <summary>
		/// Resets both dialogs to the image-list filter and FDefaultExt. Handlers that switch the
		/// dialogs to bitmap filters call this afterwards.
		/// </summary>
		internal void SetStdFilter()
		{
			TSaveDialog save = SaveDialog;
			save.Filter = LMDCPGet.LMDCPGetFilter(TLMDListItemClassType.icImageList);
			save.DefaultExt = FDefaultExt;
			TOpenDialog open = FileDialog;
			open.Filter = SaveDialog.Filter;
			open.DefaultExt = FDefaultExt;
		}
		
		/// <summary>
		/// When Update is true, lb is rebuilt with one 1-based label per image of FImageList, or
		/// left empty when FImageList is null. It always ends with WriteGeneral.
		/// </summary>
		public void SetLabels(int Index, bool Update)
		{
			int i;
			lb.Items.BeginUpdate();
			if (Update)
			{
				lb.Clear();
				if (FImageList != null)
					for (i = 0; i <= FImageList.Count - 1; i++)
						lb.AddLine(SysUtils.IntToStr(i + 1));
			}
			// The index is clamped to the last row; for example, 7 with 5 rows becomes 4. A value
			// of -1 leaves the current selection unchanged.
			if (Index > lb.Items.Count - 1)
				Index = lb.Items.Count - 1;
			if (Index > -1)
				lb.ItemIndex = Index;
			lb.Items.EndUpdate();
			WriteGeneral();
		}
		
		/// <summary>
		/// Selects entry Index of FMain as FImageList, optionally rebuilds lbm, updates the label
		/// and the list commands, and then rebuilds lb through SetLabels.
		/// </summary>
		public void SetMainList(int Index, bool Update)
		{
			int i;
			TLMDImageListItem aItem;
			// FImageList changes only for a new, in-range index. With -1 or an out-of-range index,
			// the else branch below sets it to null.
			if (FOldIndex != Index && Index < FMain.Count && Index != -1)
				FImageList = FMain[Index];
			if (FImageList != null)
				if (FImageList.Height > 100)
					lb.ItemHeight = 104;
				else
					lb.ItemHeight = FImageList.Height + 4;
			lbm.Items.BeginUpdate();
			if (Update)
			{
				lbm.Clear();
				for (i = 0; i <= FMain.Count - 1; i++)
				{
					aItem = FMain[i];
					lbm.AddLine(SysUtils.IntToStr(i), SysUtils.IntToStr(aItem.Count), aItem.Description, SysUtils.IntToStr(aItem.Width) + "x" + SysUtils.IntToStr(aItem.Height), SysUtils.IntToStr(aItem.Masked ? 1 : 0), SysUtils.IntToStr(aItem.Compressed ? 1 : 0), SysUtils.IntToStr(ZALNETOR.Vcl.ZALNETORCustomImageList.Unit.ZALNETORPixelFormatColors[(byte)(aItem.PixelFormat)]));
				}
			}
			// With a valid index, lb is enabled and lbl shows the entry description, or "#" plus
			// the index when the description is empty.
			if (Index != -1 && Index < lbm.Items.Count && FMain.Count > 0)
			{
				lbm.ItemIndex = Index;
				lbm.SetFocus();
				lb.Enabled = true;
				lbl.Caption = FMain[Index].Description;
				if (string.IsNullOrEmpty(lbl.Caption))
					lbl.Caption = "#" + SysUtils.IntToStr(Index);
				Prop.Enabled = true;
			}
			else
			{
				lbl.Caption = "none";
				FImageList = null;
				lb.Clear();
				lb.Enabled = false;
				Prop.Enabled = false;
			}
			lbm.Items.EndUpdate();
			Clear1.Enabled = lbm.Items.Count > 0;
			Clear3.Enabled = Clear1.Enabled;
			ClearList1.Enabled = Clear1.Enabled;
			Save.Enabled = Clear1.Enabled;
			mnuSaveIML.Enabled = Clear1.Enabled;
			Remove2.Enabled = lbm.ItemIndex > -1;
			Delete1.Enabled = Remove2.Enabled;
			Up2.Enabled = lbm.ItemIndex > 0;
			Up4.Enabled = Up2.Enabled;
			Down2.Enabled = lbm.ItemIndex > -1 && lbm.Items.Count > 0 && lbm.ItemIndex < lbm.Items.Count - 1;
			Down4.Enabled = Down2.Enabled;
			btnProp.Enabled = Prop.Enabled;
			Properties1.Enabled = Prop.Enabled;
			comp.Enabled = mnuSaveIML.Enabled;
			// Records the requested index so lbmClick can skip reselecting the same row.
			FOldIndex = Index;
			SetLabels(-1, true);
		}
		
		/// <summary>
		/// Hidden from the property browser. Reading returns FMain itself, and setting goes through
		/// SetMain.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ZALNETORImageList.TLMDImageList MainList
		{
			get
			{
				return this.FMain;
			}
			set
			{
				SetMain(value);
			}
		}
		
	}
	
}
