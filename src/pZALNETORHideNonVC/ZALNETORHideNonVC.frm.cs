/*
 * Lists the owner form's components that pass ZALNETORCheckValidComponent, each as "Name [Type]",
 * in a designer window, and lets the user hide, show or delete the selected ones. Hiding sets a
 * component's DesignInfo to defHideX and calls ZALNETORRemoveContainer; showing restores
 * DesignInfo and calls ZALNETORShowContainer. List selections are pushed to the IDE designer
 * through BeginUpdate, SelectAdd and EndUpdate, which sets OwnSelection so that SelectionChanged
 * and Activated skip syncing back. Selections from elsewhere mark the matching list rows instead.
 * Assigning DComponent hooks OnNewComponent and rebuilds the list.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Variants;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignWindows;
namespace ZALNETOR.Vcl.pZALNETORHideNonVC
{
	public partial class TLMDHideNonVCfrm : TDesignWindow
	{
		/// <summary>
		/// Set true by EndUpdate after it pushes a selection to the designer; SelectionChanged
		/// clears it when the incoming selection is not FSelectList.
		/// </summary>
		[Browsable(false)]
		public bool OwnSelection
		{
			get
			{
				return fOwnSelection;
			}
			set
			{
				fOwnSelection = value;
			}
		}
		/// <summary>
		/// The setter goes through SetComponent, which moves the event hook, updates the caption
		/// and rebuilds the list.
		/// </summary>
		[Browsable(false)]
		public ZALNETORHideNonVC.TLMDHideNonVC DComponent
		{
			get
			{
				return FComponent;
			}
			set
			{
				SetComponent(value);
			}
		}
		public TListBox cbList;
		public TPopupMenu popMenu;
		public ZALNETORSimplePanel.TLMDSimplePanel ZALNETORSimplePanel1;
		public ZALNETORSimplePanel.TLMDSimplePanel ZALNETORSimplePanel2;
		public TLabel lbl;
		public TLabel InfoLabel;
		public ZALNETORButton.TLMDButton CloseButton;
		public ZALNETORButton.TLMDButton btHide;
		public ZALNETORButton.TLMDButton btShow;
		public ZALNETORButton.TLMDButton btshowall;
		public ZALNETORButton.TLMDButton btHideAll;
		public ZALNETORButton.TLMDButton btDelete;
		public ZALNETORFormStyler.TLMDFormStyler fs;
		internal ZALNETORHideNonVC.TLMDHideNonVC FComponent;
		/// <summary>
		/// Set by HandleNewComponent; while true, ItemDeleted is ignored and ItemsModified adds the
		/// form's newest component.
		/// </summary>
		internal bool FDummy;
		/// <summary>
		/// Built by BeginUpdate and handed to the designer by EndUpdate; set to null when a foreign
		/// selection arrives.
		/// </summary>
		internal IDesignerSelections FSelectList;
		internal bool fOwnSelection;
		/// <summary>
		/// "FormName.ComponentName"; ItemsModified compares against it to detect renames.
		/// </summary>
		internal string FName;
		public void FormCreate(object Sender)
		{
			Initialize();
		}

		public void CloseButtonClick(object Sender)
		{
			Close();
		}

		public void btHideClick(object Sender)
		{
			// The handler is shared with btHideAll; for that button every row is first selected
			// and pushed to the designer, so everything is hidden.
			if (object.Equals(Sender, btHideAll)) DoSelectAll();
			HideSelection();
			CheckInfo();
		}

		public void btshowClick(object Sender)
		{
			// The handler is shared with btshowall, which selects every row before showing.
			if (object.Equals(Sender, btshowall)) DoSelectAll();
			ShowSelection();
			CheckInfo();
		}

		public void btDeleteClick(object Sender)
		{
			DeleteSelection();
			UpdateSelection();
		}

		public void HandleClick(object Sender)
		{
			// Acts on the focused row (ItemIndex), not on every selected row; the menu item's Tag
			// holds the verb index set in popMenuPopup.
			IComponentEditor Editor = Borland.Vcl.Design.DesignEditors.Unit.GetComponentEditor(cbList.Items.get_Objects(cbList.ItemIndex) as Component, Designer);
			Editor.ExecuteVerb(VariantHelper.op_Implicit((Sender as TMenuItem).Tag));
		}

		public void popMenuPopup(object Sender)
		{
			TPopupMenu sMenu = popMenu;
			TMenuItem mItem;
			// Old items are removed from the end and freed, so the menu only ever holds verbs of
			// the currently focused component.
			while (((TMenu)sMenu).Items.Count > 0)
			{
				mItem = ((TMenu)sMenu).Items.get_Items(((TMenu)sMenu).Items.Count - 1);
				((TMenu)sMenu).Items.Delete(((TMenu)sMenu).Items.Count - 1);
				mItem.Free();
			}
			// With no focused row the menu stays empty.
			if (cbList.Items.Count > 0 && cbList.ItemIndex != -1)
			{
				Component Comp = cbList.Items.get_Objects(cbList.ItemIndex) as Component;
				IComponentEditor Editor = Borland.Vcl.Design.DesignEditors.Unit.GetComponentEditor(Comp, Designer);
				int verbCount = Editor.GetVerbCount();
				for (int i = 0; i < verbCount; i++)
				{
					mItem = new TMenuItem(popMenu);
					mItem.Tag = VariantHelper.op_Implicit(i);
					mItem.Caption = Editor.GetVerb(i);
					mItem.OnClick = HandleClick;
					((TMenu)popMenu).Items.Add(mItem);
				}
			}
		}

		public void cbListMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			// Right clicks are skipped so that opening the popup menu leaves the selection alone.
			if (Button != TMouseButton.mbRight)
			{
				UpdateSelection();
				CheckInfo();
			}
		}

		public void cbListKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			UpdateSelection();
			CheckInfo();
		}

		internal void SetComponent(ZALNETORHideNonVC.TLMDHideNonVC aValue)
		{
			if (!object.Equals(FComponent, aValue))
			{
				// Unhook the old component first so it no longer calls into this window.
				if (FComponent != null) FComponent.set_OnNewComponent(null);
				FComponent = aValue;
				if (FComponent != null)
				{
					FComponent.set_OnNewComponent(new ZALNETORHideNonVC.TLMDOnNewComponentEvent(HandleNewComponent));
					TCustomForm AForm = (TCustomForm)TComponentHelper.get_Owner(FComponent);
					// E.g. form "Form1" and component "Hider1" give the caption "Form1.Hider1".
					FName = AForm.Name + "." + DComponent.Name;
					Caption = FName;
					fs.ForceNCPaint();
					if (AForm.Designer != null) Designer = AForm.Designer as IDesigner;
				}
				// Runs even when aValue is null, which leaves the list empty.
				Initialize();
			}
		}

		internal void HandleNewComponent(object Sender, Component aComponent)
		{
			// Only raises a flag; the next ItemsModified takes the form's last component and adds
			// it to the list.
			FDummy = true;
		}

		internal MarshalByRefObject GetSelected()
		{
			TListBox sList = cbList;
			int count = sList.Items.Count;
			for (int i = 0; i < count; i++)
			{
				if (sList.get_Selected(i))
				{
					// Returns the first selected row's object, or null when nothing is selected;
					// UpdateSelection uses it when exactly one row is selected.
					return sList.Items.get_Objects(i) as MarshalByRefObject;
				}
			}
			return null;
		}

		internal string BuildAddString(Component aValue)
		{
			return TComponentHelper.get_Name(aValue) + " [" + aValue.GetType().Name + "]";
		}

		internal string GetAddStringName([In] string aValue)
		{
			// Takes the text before the first '[' and trims it, e.g. "Timer1 [TTimer]" gives
			// "Timer1"; a missing bracket, or one at position 0, yields an empty string.
			int bracket = aValue == null ? -1 : aValue.IndexOf('[');
			return ZALNETORStrings.Unit.ZALNETORTrim(bracket > 0 ? aValue.Substring(0, bracket) : string.Empty);
		}

		internal void CheckButtonStates()
		{
			// Per-selection buttons need at least one selected row; the "all" buttons only need a
			// non-empty list.
			btHide.Enabled = cbList.SelCount > 0;
			btShow.Enabled = btHide.Enabled;
			btDelete.Enabled = btHide.Enabled;
			btHideAll.Enabled = cbList.Items.Count > 0;
			btshowall.Enabled = btHideAll.Enabled;
		}

		internal void CheckInfo()
		{
			if (FComponent != null)
			{
				TListBox Wnd = cbList;
				if (Wnd.ItemIndex != -1 && Wnd.Items.Count > 0)
				{
					int DesignInfo = TComponentHelper.get_DesignInfo(Wnd.Items.get_Objects(Wnd.ItemIndex) as Component);
					// This is the same test ShowSelection uses to decide that a component needs
					// showing.
					if (DesignInfo == ZALNETORHideNonVC.Unit.defHideX || DesignInfo == 0)
					{
						InfoLabel.Font.Color = TColor.clMaroon;
						InfoLabel.Caption = "[Hidden]";
					}
					else
					{
						InfoLabel.Font.Color = TColor.clNavy;
						InfoLabel.Caption = "[Visible]";
					}
				}
				else
				{
					InfoLabel.Font.Color = TColor.clBlack;
					InfoLabel.Caption = "---";
				}
			}
		}

		protected internal void BeginUpdate()
		{
			// Starts a fresh selection list, which SelectAdd fills and EndUpdate hands to the
			// designer.
			FSelectList = Borland.Vcl.Design.DesignIntf.Unit.CreateSelectionList();
		}

		protected internal void EndUpdate()
		{
			// Several entries go through SetSelections and one through SelectComponent; an empty
			// list leaves the designer's selection unchanged, yet OwnSelection is still set.
			if (FSelectList != null)
				if (FSelectList.GetCount() > 1) ((IDesigner60)Designer).SetSelections(FSelectList);
				else if (FSelectList.GetCount() == 1) ((IDesigner60)Designer).SelectComponent(FSelectList.Get(0) as Component);
			OwnSelection = true;
		}

		protected internal void HideSelection()
		{
			int count = cbList.Items.Count;
			for (int i = 0; i < count; i++)
			{
				if (cbList.get_Selected(i))
				{
					Component Comp = cbList.Items.get_Objects(i) as Component;
					if (TComponentHelper.get_DesignInfo(Comp) != ZALNETORHideNonVC.Unit.defHideX || TComponentHelper.get_DesignInfo(Comp) > 0)
					{
						if (FComponent.UseTagInfo)
						{
							// With UseTagInfo, the current DesignInfo is saved in Tag, overwriting
							// it, so that ShowSelection can restore it.
							TComponentHelper.set_Tag(Comp, VariantHelper.op_Implicit(TComponentHelper.get_DesignInfo(Comp)));
						}
						TComponentHelper.set_DesignInfo(Comp, (int)ZALNETORHideNonVC.Unit.defHideX);
						TCustomForm AForm = ((IDesigner60)Designer).GetRoot() as TCustomForm;
						ZALNETORHideNonVC.Unit.ZALNETORRemoveContainer(AForm, Comp);
					}
				}
			}
		}

		protected internal void ShowSelection()
		{
			Component Comp;
			int count = cbList.Items.Count;
			for (int i = 0; i < count; i++)
			{
				if (cbList.get_Selected(i))
				{
					Comp = cbList.Items.get_Objects(i) as Component;
					if (TComponentHelper.get_DesignInfo(Comp) == ZALNETORHideNonVC.Unit.defHideX || TComponentHelper.get_DesignInfo(Comp) == 0)
					{
						// Tag is used only when it is nonzero and is cleared after the restore;
						// otherwise DesignInfo falls back to 0.
						if (FComponent.UseTagInfo && VariantHelper.op_Implicit(TComponentHelper.get_Tag(Comp)) != 0)
						{
							TComponentHelper.set_DesignInfo(Comp, VariantHelper.op_Implicit(TComponentHelper.get_Tag(Comp)));
							TComponentHelper.set_Tag(Comp, VariantHelper.op_Implicit(0));
						}
						else
						{
							TComponentHelper.set_DesignInfo(Comp, 0);
						}
						TCustomForm AForm = ((IDesigner60)Designer).GetRoot() as TCustomForm;
						ZALNETORHideNonVC.Unit.ZALNETORShowContainer(AForm, Comp);
					}
				}
			}
		}

		protected internal void DeleteSelection()
		{
			// Walking from last to first keeps the indices of unvisited rows valid if rows
			// disappear during the loop, as ItemDeleted removes them.
			for (int i = cbList.Items.Count - 1; i >= 0; i--)
			{
				if (cbList.get_Selected(i))
				{
					Component Comp = cbList.Items.get_Objects(i) as Component;
					(TComponentHelper.get_Owner(FComponent) as TCustomForm).RemoveComponent(Comp);
					((IDesigner60)Designer).Modified();
					TObjectHelper.Free(Comp);
				}
			}
		}

		protected internal IDesignerSelections SelectList
		{
			get
			{
				return FSelectList;
			}
		}

		protected internal void SelectAdd(Component Comp)
		{
			SelectList.Add(Comp);
		}

		protected internal void SelectAll()
		{
			// LB_SETSEL with wParam 1 and index -1 selects every item of a multi-select list box;
			// SelectNone sends 0 to clear all.
			Borland.Vcl.Windows.Unit.SendMessage(cbList.Handle, Borland.Vcl.Messages.Unit.LB_SETSEL, 1, -1);
		}

		protected internal void SelectNone()
		{
			Borland.Vcl.Windows.Unit.SendMessage(cbList.Handle, Borland.Vcl.Messages.Unit.LB_SETSEL, 0, -1);
		}

		protected internal void SelectOne(Component Comp)
		{
			// Builds a one-entry list, so EndUpdate uses SelectComponent.
			BeginUpdate();
			SelectAdd(Comp);
			EndUpdate();
		}

		protected internal void DoSelectAll()
		{
			SelectAll();
			UpdateSelection();
		}

		protected override string UniqueName(Component Component)
		{
			string result = default(string);
			return result;
		}

		protected override void Activated()
		{
			// On reactivation, list rows are pushed to the designer unless this window made the
			// last selection itself.
			if (!OwnSelection) UpdateSelection();
			base.Activated();
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				// Clears the shared reference only when it points to this window; Disposed_ makes
				// repeated calls do nothing.
				if (object.Equals(this, Unit.ZALNETORHideNonVCfrm)) Unit.ZALNETORHideNonVCfrm = null;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Handles only Delete and Select All; any other action returns false.
		/// </summary>
		public override bool EditAction(TEditAction Action)
		{
			bool result = true;
			if (Action == TEditAction.eaDelete)
			{
				DeleteSelection();
			}
			else
			{
				if (Action == TEditAction.eaSelectAll)
				{
					DoSelectAll();
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		public override void ItemInserted([In] IDesigner ADesigner, MarshalByRefObject Item)
		{
		}

		public override void ItemDeleted([In] IDesigner ADesigner, MarshalByRefObject Item)
		{
			// When the watched component itself is deleted, the window releases itself; any other
			// item just loses its row, and the selection is resynced.
			if (!FDummy && FComponent != null)
				if (Item is ZALNETORHideNonVC.TLMDHideNonVC)
				{
					FComponent = null;
					Release();
				}
				else
				{
					int i;
					TListBox lList = cbList;
					i = lList.Items.IndexOfObject(Item);
					if (i != -1) lList.Items.Delete(i);
					UpdateSelection();
				}
		}

		public override void ItemsModified([In] IDesigner Designer)
		{
			// Reacts only to the designer whose root is the owner form.
			if (FComponent != null && object.Equals(((IDesigner60)Designer).GetRoot(), TComponentHelper.get_Owner(FComponent)))
			{
				TListBox lList;
				Component Comp;
				TCustomForm F = (TCustomForm)TComponentHelper.get_Owner(FComponent);
				// A rename of the form or the component only updates the caption; the list is left
				// as it is in that call.
				if (string.CompareOrdinal(FName, F.Name + "." + FComponent.Name) != 0)
				{
					FName = F.Name + "." + FComponent.Name;
					Caption = FName;
					fs.ForceNCPaint();
				}
				else
				{
					lList = cbList;
					if (FDummy)
					{
						if (FComponent != null)
						{
							TCustomForm AForm = (TCustomForm)TComponentHelper.get_Owner(FComponent);
							// The form's last component is taken as the new one and added only if
							// it is valid and not already listed.
							Comp = TComponentHelper.get_Components(AForm, TComponentHelper.get_ComponentCount(AForm) - 1);
							if (ZALNETORHideNonVC.Unit.ZALNETORCheckValidComponent(Comp, FComponent) && lList.Items.IndexOfObject(Comp) == -1) lList.Items.AddObject(BuildAddString(Comp), Comp);
							CheckInfo();
						}
					}
					else
					{
						int count = lList.Items.Count;
						for (int i = 0; i < count; i++)
						{
							// A row whose text no longer matches its component's name is deleted
							// and re-added at the end, so the row order changes.
							if (string.CompareOrdinal(TComponentHelper.get_Name(lList.Items.get_Objects(i) as Component), GetAddStringName(lList.Items.get_Strings(i))) != 0)
							{
								Comp = lList.Items.get_Objects(i) as Component;
								lList.Items.Delete(i);
								lList.Items.AddObject(BuildAddString(Comp), Comp);
							}
						}
					}
					FDummy = false;
				}
			}
		}

		public override void DesignerOpened([In] IDesigner Designer, bool AResurrecting)
		{
		}

		public override void DesignerClosed([In] IDesigner Designer, bool AGoingDormant)
		{
			// Frees this window when the owner form's designer closes.
			if (FComponent != null && object.Equals(((IDesigner60)Designer).GetRoot(), TComponentHelper.get_Owner(FComponent))) this.Free();
		}

		public override void SelectionChanged([In] IDesigner ADesigner, [In] IDesignerSelections ASelection)
		{
			// Any selection other than the one built here counts as foreign: OwnSelection is
			// cleared, the local list is dropped and the matching rows are reselected.
			if (FSelectList != ASelection) OwnSelection = false;
			if (!OwnSelection) FSelectList = null;
			if (!OwnSelection && ASelection != null)
			{
				SelectNone();
				int count = ASelection.GetCount();
				for (int i = 0; i < count; i++)
				{
					if (ZALNETORHideNonVC.Unit.ZALNETORCheckValidComponent(ASelection.Get(i) as Component, FComponent))
					{
						int j = cbList.Items.IndexOfObject(ASelection.Get(i));
						if (j != -1) cbList.set_Selected(j, true);
					}
				}
			}
			CheckButtonStates();
		}

		public void Initialize()
		{
			// Cleared first, so with no component the list stays empty.
			cbList.Clear();
			if (FComponent != null)
			{
				BeginUpdate();
				TCustomForm AForm = TComponentHelper.get_Owner(FComponent) as TCustomForm;
				int count = TComponentHelper.get_ComponentCount(AForm);
				for (int i = 0; i < count; i++)
				{
					// Only components accepted by ZALNETORCheckValidComponent are listed, each
					// shown as "Name [Type]".
					if (ZALNETORHideNonVC.Unit.ZALNETORCheckValidComponent(TComponentHelper.get_Components(AForm, i), FComponent)) cbList.Items.AddObject(BuildAddString(TComponentHelper.get_Components(AForm, i)), TComponentHelper.get_Components(AForm, i));
				}
			}
		}

		public override TEditState GetEditState()
		{
			TEditState result = default(TEditState);
			// Only deletion is reported, and only while at least one row is selected.
			if (cbList.SelCount > 0) result = result | TEditState.esCanDelete;
			return result;
		}

		public void UpdateSelection()
		{
			TListBox pList = cbList;
			int selCount = pList.SelCount;
			// Zero or several selected rows take the loop; with zero rows EndUpdate gets an empty
			// list and leaves the designer selection unchanged.
			if (selCount == 1) SelectOne(GetSelected() as Component);
			else
			{
				BeginUpdate();
				int count = pList.Items.Count;
				for (int i = 0; i < count; i++)
				{
					if (pList.get_Selected(i)) SelectAdd(pList.Items.get_Objects(i) as Component);
				}
				EndUpdate();
			}
			CheckButtonStates();
			CheckInfo();
		}

		public TLMDHideNonVCfrm(Component AOwner)
			: base(AOwner)
		{
		}

		public TLMDHideNonVCfrm(Component AOwner, int Dummy = 0, [In] CreateFlags a = 0)
			: base(AOwner, Dummy, a)
		{
		}
	}
}
