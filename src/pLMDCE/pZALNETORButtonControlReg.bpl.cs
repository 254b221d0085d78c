/*
 * Design-time component editor for TLMDButtonControl descendants such as check boxes and radio
 * buttons, built on TDefaultEditor so verb 0 can reuse its inherited Edit. Eight verbs share one
 * index order across GetVerb and ExecuteVerb: event handler, Caption, Alignment, ImageList, a
 * Checked toggle, Font, Font3D and a Transparent toggle. Pickers that return false exit early; all
 * other verbs, including the caption and image-list editors, end in Designer.Modified. A nested
 * factory exposes the editor type through a static Instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using Borland.Vcl.Design;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Controls;
using Borland.Vcl.Buttons;
using Borland.Vcl.Menus;

using vcl	= ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORCustomHint;
using ZALNETOR.Vcl.ZALNETORCustomPanel;
using ZALNETOR.Vcl.ZALNETORCustomListBox;
using ZALNETOR.Vcl.ZALNETORCustomImageListBox;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;
using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
using ZALNETOR.Vcl.ZALNETORCustomStatusBar;
using ZALNETOR.Vcl.ZALNETORCustomImageComboBox;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORCustomButton;
using ZALNETOR.Vcl.ZALNETORCustomButtonGroup;
using ZALNETOR.Vcl.ZALNETORButtonControl;
using ZALNETOR.Vcl.ZALNETORCustomCheckBox;
using ZALNETOR.Vcl.ZALNETORCustomEdit;
using ZALNETOR.Vcl.ZALNETORCustomMaskEdit;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;
using ZALNETOR.Vcl.ZALNETORStatusBar;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORSysIn;
using ZALNETOR.Vcl.ZALNETORInformationLabel;
using ZALNETOR.Vcl.pZALNETORStatusBarEditorDlg;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORMsg;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
using ZALNETOR.Vcl.ZALNETORImageComboBox;
using ZALNETOR.Vcl.ZALNETORRadioButton;
using ZALNETOR.Vcl.LMDCPGet;

namespace ZALNETOR.Vcl.pLMDCE
{
  public class TLMDButtonControlComponentEditor : TDefaultEditor
  {
    /// <summary>
    /// Stores this editor's type handle in FInstanceTypeHandle; Instance is created once by the
    /// static constructor.
    /// </summary>
    public class TLMDButtonControlComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static TLMDButtonControlComponentEditorFactory Instance;

        public TLMDButtonControlComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDButtonControlComponentEditor).TypeHandle;
        }

        static TLMDButtonControlComponentEditorFactory()
        {
            Instance = new TLMDButtonControlComponentEditorFactory();
        }
    }

    public TLMDButtonControlComponentEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner) { }

    public override void ExecuteVerb(int Index)
    {
      switch (Index)
	    {
        case 0:
					// Delegates to the inherited Edit; GetVerb labels this entry by the event of
					// the component type.
					this.Edit();
	      break;
        
        // The caption picker's result is always assigned back, with no early return, so this verb
        // always marks the form modified.
        case 1:
          // Caption
          (this.Component as vcl.ZALNETORButtonControl.TLMDButtonControl).Caption = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetCaption((this.Component as vcl.ZALNETORButtonControl.TLMDButtonControl).Caption, -1);
        break;
        
        case 2:
          // alignment
          if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetGlyphTextLayout((this.Component as vcl.ZALNETORButtonControl.TLMDButtonControl).Alignment))
						return;
        break;
        
        case 3:
          // imagelist
					vcl.ZALNETORButtonControl.TLMDButtonControl btn = (vcl.ZALNETORButtonControl.TLMDButtonControl) this.Component;
					// ListIndex and ImageIndex are copied into ushort locals because
					// LMDCPGetIMLExt takes them by ref as ushort; the image list is passed by ref
					// too.
					ushort l = (ushort) btn.ListIndex;
					ushort i = (ushort) btn.ImageIndex;
          vcl.ZALNETORCustomImageList.TLMDCustomImageList il = btn.ImageList;
					// The picker may change list, list index and image index; they are written
					// back to the button only when it returns true, yet Designer.Modified runs
					// either way.
					if(ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(this.Designer, ref il, ref l, ref i))
          {
						btn.ImageList = il;
						btn.ListIndex = l;
						btn.ImageIndex = i;
          }
        break;

				case 4:
          // Components that are not TLMDCustomCheckBox are handled as TLMDRadioButton; the toggle
          // negates the current Checked value.
          if (this.Component is vcl.ZALNETORCustomCheckBox.TLMDCustomCheckBox)
            (this.Component as vcl.ZALNETORCustomCheckBox.TLMDCustomCheckBox).Checked = !(this.Component as vcl.ZALNETORCustomCheckBox.TLMDCustomCheckBox).Checked;
          else
            (this.Component as vcl.ZALNETORRadioButton.TLMDRadioButton).Checked = !(this.Component as vcl.ZALNETORRadioButton.TLMDRadioButton).Checked;
				break;

        case 5:
          // Font and Font3D pickers that return false stop before Designer.Modified.
          if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont(((vcl.ZALNETORButtonControl.TLMDButtonControl) this.Component).Font)) return;    
				break;

        case 6:
          if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont3D(((vcl.ZALNETORButtonControl.TLMDButtonControl) this.Component).Font3D)) return;
				break;

				case 7:
					(this.Component as vcl.ZALNETORButtonControl.TLMDButtonControl).Transparent = 
						!(this.Component as vcl.ZALNETORButtonControl.TLMDButtonControl).Transparent;
        break;
			}
      this.Designer.Modified();
    }

    public override string GetVerb(int Index)
    {
      string s = default(string);

      switch (Index)
      {
        case 0:
          if (this.Component is vcl.ZALNETORCustomCheckBox.TLMDCustomCheckBox)
            s = "OnChange...";
          else
            s = "OnClick...";
				break ;

        case 1:
          s = "Caption";
				break;

        case 2:
          s = "Alignment";
				break;

        case 3:
          s = "ImageList";
				break;

        case 4:
          // Tests for a radio button first, the reverse of ExecuteVerb's check-box test; either
          // way the caption is "Checked" plus the BoolStr entry at index 1 for true or 0 for
          // false.
          if (this.Component is vcl.ZALNETORRadioButton.TLMDRadioButton)
            s = "Checked" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(this.Component as vcl.ZALNETORRadioButton.TLMDRadioButton).Checked ? 1: 0]);
          else
            s = "Checked" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(this.Component as vcl.ZALNETORCustomCheckBox.TLMDCustomCheckBox).Checked ? 1: 0]);
				break;

        case 5:
          s = "Font";
				break;

        case 6:
          s = "Font3D";
				break;

        case 7:
          // Appends the BoolStr entry for the Transparent state, index 1 when true and 0 when
          // false.
          s = "Transparent" 
						+ Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(this.Component as ZALNETOR.Vcl.ZALNETORButtonControl.TLMDButtonControl).Transparent ? 1: 0]);
				break;
			}

      return s;
    }

    /// <summary>
    /// Fixed at 8 for every component type, matching indices 0 to 7 in both switches.
    /// </summary>
    public override int GetVerbCount()
    {
      return 8;
    }
  }
}
