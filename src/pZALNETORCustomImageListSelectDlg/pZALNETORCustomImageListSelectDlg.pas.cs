/*
 * A modal design-time dialog for picking an image list and one image inside it. AddImageLists
 * fills SourceListBox with the container's global bitmap list and image list and, when a designer
 * is set, with every matching component on the form. Each entry is stored as "kind;count;name"
 * with the list attached as its object. Assigning ImageList rebuilds the item combo and the
 * owner-drawn ItemListBox through SetLabels and then SetListIndex(0). Picking a source, changing
 * the combo or closing the form with OK or Button2 moves the selection through those same methods,
 * and the caller reads ImageList back afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.VCLEditors;
using Borland.Vcl.Forms;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORCaption;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORShapeFill;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.pZALNETORPeCst;
using ZALNETOR.Vcl.pLMDLEDEditorDlg;
using ZALNETOR.Vcl.ZALNETORListBox;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Consts;
using Borland.Vcl.Controls;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.TypInfo;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using Borland.Vcl.Design.VCLEditors;
using Borland.Vcl.Menus;
using Borland.Vcl.Variants;
using Borland.Delphi;

namespace ZALNETOR.Vcl.pZALNETORCustomImageListSelectDlg
{
	using Borland.Vcl.Types;
	using ZALNETOR.Vcl.ZALNETORButton;
	using ZALNETOR.Vcl.ZALNETORCont;
	using ZALNETOR.Vcl.ZALNETORCustomImageList;
	using ZALNETOR.Vcl.ZALNETORListBox;
	using ZALNETOR.Vcl.ZALNETORProcs;
	using ZALNETOR.Vcl.ZALNETORSimplePanel;
	using ZALNETOR.Vcl.ZALNETORUtils;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Controls;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.SysUtils;
	using Borland.Vcl.TypInfo;
	using ZALNETOR.Vcl.ZALNETORBitmapList;
	using Borland.Vcl.Forms;
	using Borland.Vcl.Graphics;
	using Borland.Vcl;
	using Borland.Vcl.Design.DesignIntf;
	using Borland.Vcl.Design.VCLEditors;
	using Borland.Vcl.Windows;
	using Borland.Vcl.Variants;
	using Borland.Delphi;
	
	/// <summary>
	/// Represents the TLMDCustImgListSelectDlg form.
	/// </summary>
	/// <remarks>
	/// This form inherits Borland.VCL.Forms.TForm component.
	/// </remarks>
	public partial class TLMDCustImgListSelectDlg : Borland.Vcl.Forms.TForm
	{
		public ZALNETOR.Vcl.ZALNETORSimplePanel.TLMDSimplePanel ZALNETORSimplePanel2;
		public ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox ItemListBox;
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TComboBox ItemCombo;
		public ZALNETOR.Vcl.ZALNETORSimplePanel.TLMDSimplePanel ZALNETORSimplePanel1;
		public ZALNETOR.Vcl.ZALNETORListBox.TLMDListBox SourceListBox;
		public ZALNETOR.Vcl.ZALNETORButton.TLMDButton btnOk;
		public ZALNETOR.Vcl.ZALNETORButton.TLMDButton btnCancel;
		public ZALNETOR.Vcl.ZALNETORButton.TLMDButton Button2;
		/// <summary>
		/// Scratch bitmap owned by the form: it is created in FormCreate and freed in FormDestroy.
		/// </summary>
		internal Borland.Vcl.Graphics.TBitmap tmp;
		/// <summary>
		/// Backing field for MultiSelect; SetMultiSelect keeps it equal to ItemListBox.MultiSelect.
		/// </summary>
		internal bool FSelect;
		/// <summary>
		/// While this is null, AddImageLists lists only the two global lists and FormActivate
		/// disables SourceListBox.
		/// </summary>
		internal Borland.Vcl.Design.DesignIntf.IDesigner FDesigner;
		/// <summary>
		/// The selected list. Writing this field directly, as Button2Click does, skips the
		/// SetLabels refresh that the ImageList setter performs.
		/// </summary>
		public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList FImageList;

		public TLMDCustImgListSelectDlg(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public TLMDCustImgListSelectDlg(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
		{
		}

		/// <summary>
		/// Paints one row across up to three header sections: the row index, the bitmap ident
		/// (single-item lists only) and the image scaled into the remaining space. If the image is
		/// invalid it paints the "none" text instead.
		/// </summary>
		public void lbDrawItem(Borland.Vcl.Controls.TWinControl Control, int Index, Borland.Vcl.Types.TRect Rect, Borland.Vcl.Windows.TOwnerDrawState State)
		{
			ItemListBox.PrepareDrawItem(Rect, State, -1);
			int ItemNr = Index;
			int IndNr;
			ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList cust;
			Borland.Vcl.Types.TRect R = Rect;
			// The number comes from Index, so the first row shows 0 even though SetLabels and
			// SetListIndex store the line text starting at "1".
			R.Right = R.Left + ItemListBox.Header.Sections.get_Items(0).Width - 2;
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawText(ItemListBox.@Canvas, Borland.Vcl.SysUtils.Unit.IntToStr(ItemNr), null, R, 37);
			// In a single-item list each row is an item of the list itself, so the row index is
			// also the image index. In other lists the combo picks the item and the row picks a
			// sub-image within it.
			if (ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsSingleItemImageList(ImageList))
			{
				R.Left = R.Right + 2;
				R.Right = R.Left + ItemListBox.Header.Sections.get_Items(1).Width - 4;
				// Only a bitmap list gets ident text, but R still advances past the second section
				// for every single-item list.
				if ( ImageList as ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList != null)
					ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawText(ItemListBox.@Canvas, Borland.Vcl.SysUtils.Unit.IntToStr(((ImageList as ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList)[ItemNr]).Ident), null, R, 37);
				IndNr = ItemNr;
			}
			else
				IndNr = ItemCombo.ItemIndex;
			cust = ImageList;
			R.Left = R.Right + 4;
			// An index pair the list rejects gets the "none" text in the third section, and no
			// image is drawn.
			if (!cust.IsValidItem(IndNr, ItemNr))
			{
				R.Right = R.Left + ItemListBox.Header.Sections.get_Items(2).Width - 4;
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawText(ItemListBox.@Canvas, Borland.Vcl.Consts.Unit.srNone, null, R, 37);
				return;
			}
			R.Top = R.Top + 2;
			// The width is clamped to the space left in the row. With R.Left = 80, a 16-pixel
			// image in a row ending at 200 gives R.Right = 96, while a 300-pixel image stops at
			// 200.
			if (cust.Dimensions(IndNr, 0) < Rect.Right - R.Left)
				R.Right = R.Left + cust.Dimensions(IndNr, 0);
			else
				R.Right = Rect.Right;
			// The height is clamped the same way against ItemHeight minus 4. With ItemHeight 24, a
			// 16-pixel image gets R.Bottom = R.Top + 16, and a 30-pixel one ends 2 pixels above
			// the row bottom.
			if (cust.Dimensions(IndNr, 1) < ItemListBox.ItemHeight - 4)
				R.Bottom = R.Top + cust.Dimensions(IndNr, 1);
			else
				R.Bottom = Rect.Bottom - 2;
			ImageList.DrawExt(ItemListBox.@Canvas, R, 1552, IndNr, ItemNr);
		}
		
		public void FormCreate(object Sender)
		{
			// FDesigner is reset here, so a Design value survives only if it is assigned after
			// this handler has run.
			tmp = new Borland.Vcl.Graphics.TBitmap();
			FDesigner = null;
		}
		
		public void FormDestroy(object Sender)
		{
			tmp.Free();
		}
		
		public void cmbChange(object Sender)
		{
			// ItemIndex is -1 when nothing is selected; the guard keeps SetListIndex from
			// receiving -1.
			if (ItemCombo.ItemIndex != -1)
				SetListIndex(ItemCombo.ItemIndex);
		}
		
		public void lbDblClick(object Sender)
		{
			// A double-click on an item accepts the dialog just like the OK button.
			ModalResult = Borland.Vcl.Controls.Unit.mrOk;
		}
		
		public void lnClick(object Sender)
		{
			// The list is reassigned only when a different entry is selected. Re-clicking the
			// current list therefore does not reset the combo and row selection through
			// SetImageList.
			if (SourceListBox.Items.IndexOfObject(ImageList) != SourceListBox.ItemIndex && SourceListBox.ItemIndex != -1)
				ImageList = SourceListBox.Items.get_Objects(SourceListBox.ItemIndex) as ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList;
		}
		
		public void Button2Click(object Sender)
		{
			// Closes with mrOk but a null list, so the caller reads back "no image list".
			FImageList = null;
			ModalResult = Borland.Vcl.Controls.Unit.mrOk;
		}
		
		public void FormActivate(object Sender)
		{
			// Without a designer only the global lists can be listed, and the source choice is
			// locked.
			if (FDesigner == null)
				SourceListBox.Enabled = false;
		}
		
		internal void SetMultiSelect(bool aValue)
		{
			FSelect = aValue;
			ItemListBox.MultiSelect = aValue;
		}
		
		/// <summary>
		/// Rebuilds the combo and rows for the new list. For a list with items it then selects the
		/// first combo entry, which fills ItemListBox. A single-item list leaves the combo empty,
		/// so its rows from SetLabels stay unselected.
		/// </summary>
		internal void SetImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
		{
			FImageList = aValue;
			SetLabels();
			if (ItemCombo.Items.Count > 0)
				SetListIndex(0);
		}
		
		/// <summary>
		/// Callback for IDesigner.GetComponentNames, called once per component name. A bitmap list
		/// named Images1 holding 5 items is added as "B;5;Images1", and any other list gets the "I"
		/// prefix.
		/// </summary>
		internal void GetLists(string S)
		{
			System.ComponentModel.Component C = FDesigner.GetComponent(S);
			string Name = ";" + Borland.Vcl.SysUtils.Unit.IntToStr((C as ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList).Count) + ";" + S;
			if (C as ZALNETOR.Vcl.ZALNETORBitmapList.TLMDBitmapList != null)
				Name = "B" + Name;
			else
				Name = "I" + Name;
			SourceListBox.Items.AddObject(Name, C);
		}
		
		public void AddImageLists()
		{
			SourceListBox.Clear();
			// The two global lists always come first, ahead of any designer components.
			SourceListBox.Items.AddObject("B;" +  Borland.Vcl.SysUtils.Unit.IntToStr(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.BitmapList.Count) + ";" +  Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALBML) , ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.BitmapList);
			SourceListBox.Items.AddObject("I;" +  Borland.Vcl.SysUtils.Unit.IntToStr(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.ImageList.Count) + ";" +  Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.pZALNETORPeCst.Unit.ZALNETOR_ICGLOBALIML) , ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer.ImageList);
			if (FDesigner != null)
			{
				// Passes the type data of the image-list class so the designer reports components
				// of that class to GetLists.
				Borland.Vcl.TypInfo.TTypeData TD = Borland.Vcl.TypInfo.Unit.GetTypeData(ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ClassInfo(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList.ImageListClassFactory.Instance));
				FDesigner.GetComponentNames(TD, this.@GetLists);
			}
			// IndexOfObject gives -1 when the current list is not among the entries, which leaves
			// SourceListBox without a selection.
			SourceListBox.ItemIndex = SourceListBox.Items.IndexOfObject( FImageList);
		}

		/// <summary>
		/// Clears both controls and refills them for the current list; a null list leaves them
		/// empty. A single-item list gets a numbered row per item and a disabled combo. Any other
		/// list gets one combo entry per item, and its rows are left for SetListIndex.
		/// </summary>
		public void SetLabels()
		{
			ItemListBox.Clear();
			ItemCombo.Clear();
			if (ImageList != null)
			{
				ItemCombo.Enabled = !ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsSingleItemImageList(ImageList);
				Label1.Enabled = ItemCombo.Enabled;
				int I;
				if (!ItemCombo.Enabled)
				{
					// Shows the ident section that lbDrawItem fills for bitmap lists.
					ItemListBox.Header.Sections.get_Items(1).Width = 38;
					for (int stop = ImageList.Count - 1, I_ = 0; I_ <= stop; I_++)
					{
						I = I_;
						ItemListBox.AddLine(new string[] { Borland.Vcl.SysUtils.Unit.IntToStr(I + 1) });
					}
				}
				else
				{
					// Width 0 hides the ident section, because lbDrawItem draws no ident for
					// multi-item lists.
					ItemListBox.Header.Sections.get_Items(1).Width = 0;
					for (int stop = ImageList.Count - 1, I_ = 0; I_ <= stop; I_++)
					{
						I = I_;
						// Items without a description are named by their zero-based position, so
						// item 3 appears as "NoName 3".
						if (ImageList[I].Description != "")
							ItemCombo.Items.Add(ImageList[I].Description);
						else
							ItemCombo.Items.Add("NoName " + Borland.Vcl.SysUtils.Unit.IntToStr(I));
					}
				}
			}
		}
		
		/// <summary>
		/// For a multi-item list it selects combo entry nr and adds one row per sub-image of item
		/// nr; an ItemCount of 4 gives rows "1" to "4". For either kind it then selects the first
		/// row if any rows exist.
		/// </summary>
		public void SetListIndex(int nr)
		{
			if (ImageList != null)
			{
				if (!ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsSingleItemImageList(ImageList))
				{
					if (ItemCombo.Items.Count > 0)
						ItemCombo.ItemIndex = nr;
					ItemListBox.Clear();
					ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList Cust = ImageList;
					for (int stop = Cust.ItemCount(nr) - 1, I_ = 0; I_ <= stop; I_++)
					{
						int I = I_;
						ItemListBox.AddLine(new string[] { Borland.Vcl.SysUtils.Unit.IntToStr(I + 1) });
					}
				}
				if (ItemListBox.Items.Count > 0)
					ItemListBox.ItemIndex = 0;
			}
		}

        [Browsable(false)]
		public Borland.Vcl.Design.DesignIntf.IDesigner Design
		{
            get { return FDesigner; }
			set { FDesigner = value; }
		}
        /// <summary>
        /// Setting this runs SetImageList, so the combo and rows are rebuilt on every assignment.
        /// </summary>
        [Browsable(false)]
		public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageList
		{
            get { return FImageList; }
			set { SetImageList( value); }
		}
        [Browsable(false)]
		public bool MultiSelect
		{
            get { return FSelect; }
			set { SetMultiSelect( value); }
		}
	}
}
