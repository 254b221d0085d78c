/*
 * Edits one item of a string list in a modal form. The caller fills Index, ValueSpinEdit, desc,
 * compress and Editor, calls SetLabels and ShowModal, and on OK reads the fields back. Menu items
 * and buttons for the memo and for text files share editclick and fileclick, which pick the action
 * from the sender's Tag. CountLabel tracks the memo's line count.
 */
namespace ZALNETOR.Vcl.pZALNETORStringListItemPropertiesEditorDlg
{
	using System;
	using System.ComponentModel;
	
	using Borland.Delphi;
	using ZALNETOR.Vcl;
	using ZALNETOR.Vcl.ZALNETORSimplePanel;
	using ZALNETOR.Vcl.ZALNETORSimpleLabel;
	using Borland.Vcl.SysUtils;
	using ZALNETOR.Vcl.ZALNETORSpinEdit;
	using Borland.Vcl.Dialogs;
	using ZALNETOR.Vcl.ZALNETORSpeedButton;
	using Borland.Vcl.Menus;
	
	public class TLMDfrmsiprop : Borland.Vcl.Forms.TForm
	{	// components
		public Borland.Vcl.StdCtrls.TButton Button1;
		public Borland.Vcl.StdCtrls.TButton Button2;
		public TLMDSimplePanel ZALNETORSimplePanel1;
		public TLMDSimpleLabel ZALNETORSimpleLabel1;
		public TLMDSimpleLabel Index;
		public TLMDSpinEdit ValueSpinEdit;
		public TLMDSimpleLabel ZALNETORSimpleLabel3;
		public TLMDSimpleLabel ZALNETORSimpleLabel5;
		public Borland.Vcl.StdCtrls.TEdit desc;
		public TLMDSimpleLabel ZALNETORSimpleLabel2;
		public Borland.Vcl.StdCtrls.TMemo Editor;
		public Borland.Vcl.Menus.TPopupMenu editmenu;
		public Borland.Vcl.Menus.TMenuItem CutItem;
		public Borland.Vcl.Menus.TMenuItem Copy1;
		public Borland.Vcl.Menus.TMenuItem Paste1;
		public Borland.Vcl.Menus.TMenuItem Delete1;
		public Borland.Vcl.Menus.TMenuItem Selectall1;
		public Borland.Vcl.Menus.TMenuItem SeparatorItem;
		public Borland.Vcl.Menus.TPopupMenu mfile;
		public Borland.Vcl.Menus.TMenuItem Open1;
		public Borland.Vcl.Menus.TMenuItem Open2;
		public Borland.Vcl.Dialogs.TSaveDialog SaveDialog;
		public Borland.Vcl.Dialogs.TOpenDialog OpenDialog;
		public TLMDSimpleLabel ZALNETORSimpleLabel4;
		public TLMDSimpleLabel CountLabel;
		public TLMDSpeedButton btnfile;
		public TLMDSpeedButton btnEdit;
		public Borland.Vcl.StdCtrls.TCheckBox compress;
		// ---- 
		public void editclick(System.Object Sender)
		{	
			// Tag 0 cuts, 1 copies, 2 pastes, 3 deletes the selection and 4 selects all text in
			// Editor; any other tag does nothing.
			switch(System.Convert.ToInt32(Borland.Vcl.Classes.TComponentHelper.get_Tag(Sender as System.ComponentModel.Component)))
			{
				case 0:Editor.CutToClipboard();
					break;
				case 1:Editor.CopyToClipboard();
					break;
				case 2:Editor.PasteFromClipboard();
					break;
				case 3:Editor.ClearSelection();
					break;
				case 4:Editor.SelectAll();
					break;
			}
			
		}
		
		
		public void fileclick(System.Object Sender)
		{	
			// Tag 0 replaces Editor's lines with a chosen text file, and tag 1 writes them to one;
			// a cancelled dialog changes nothing.
			switch(System.Convert.ToInt32(Borland.Vcl.Classes.TComponentHelper.get_Tag(Sender as System.ComponentModel.Component)))
			{
				case 0:TOpenDialog openDlg;
					openDlg = OpenDialog; 
					openDlg.FileName = "*.txt";
					if(openDlg.Execute()) Editor.Lines.LoadFromFile(openDlg.FileName);
					break;
				case 1:TSaveDialog saveDlg;
					saveDlg = SaveDialog; 
					saveDlg.FileName = "*.txt";
					if(saveDlg.Execute()) Editor.Lines.SaveToFile(saveDlg.FileName);
					break;
			}
		}
		
		
		public void EditorChange(System.Object Sender)
		{	
			// Keeps CountLabel in step with each edit of the memo.
			SetLabels();
		}
		
		
		public void editmenuPopup(System.Object Sender)
		{	
			// Paste needs text on the clipboard, and cut, copy and delete need selected text;
			// select all stays enabled.
			this.Paste1.Enabled = Borland.Vcl.Clipbrd.Unit.Clipboard().HasFormat((ushort)Borland.Vcl.Windows.Unit.CF_TEXT);
			bool hasSelection;
			hasSelection = this.Editor.SelLength > 0;
			this.CutItem.Enabled = hasSelection;
			this.Copy1.Enabled = hasSelection;
			this.Delete1.Enabled = hasSelection;
			
		}
		
		
		/// <summary>
		/// Shows the memo's line count; the string-list editor calls it after filling Editor and
		/// before ShowModal.
		/// </summary>
		public void SetLabels()
		{	
			this.CountLabel.Caption = Borland.Vcl.SysUtils.Unit.IntToStr(this.Editor.Lines.Count);
		}
		
		
		public TLMDfrmsiprop(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		
		public TLMDfrmsiprop(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
		{
		}
		
		
	}
}
