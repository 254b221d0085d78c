/*
 * Design-time component editor for TLMDCustomListBox and its descendants, offering Font, Font3D, a
 * Transparent toggle and an Items editor as context-menu verbs. GetVerb and ExecuteVerb map the
 * same indices to the same actions, while GetVerbCount decides how many of them are offered. For
 * TLMDCustomDerivedImageListBox the count drops to three, so the Items verb at the last index is
 * not offered. Picker verbs that return false exit before Designer.Modified; every other path
 * marks the form changed.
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
using Borland.Studio.ToolsAPI;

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

namespace ZALNETOR.Vcl.pLMDCE
{
  public class TLMDCustomListBoxComponentEditor : TComponentEditor
  {
    /// <summary>
    /// Stores this editor's type handle in FInstanceTypeHandle; the static constructor fills
    /// Instance once, before the factory type is first used.
    /// </summary>
    public class CustomListBoxComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static CustomListBoxComponentEditorFactory Instance;

        public CustomListBoxComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDCustomListBoxComponentEditor).TypeHandle;
        }

        static CustomListBoxComponentEditorFactory()
        {
            Instance = new CustomListBoxComponentEditorFactory();
        }
    }

    public TLMDCustomListBoxComponentEditor(Component AComponent, 
				IDesigner ADesigner) : base(AComponent, ADesigner) { }

    public override void ExecuteVerb(int Index)
    {
      switch (Index)
      {
        case 0:
          if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont(((vcl.ZALNETORCustomListBox.TLMDCustomListBox) this.Component).Font)) return;
				break;

        case 1:
          if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont3D(((vcl.ZALNETORCustomListBox.TLMDCustomListBox) this.Component).Font3D)) return;
				break;

				// Toggles Transparent by reading and negating the current value; there is no
				// dialog, so this verb has no early return.
				case 2:
					((vcl.ZALNETORCustomListBox.TLMDCustomListBox) this.Component).Transparent = !(((vcl.ZALNETORCustomListBox.TLMDCustomListBox) this.Component).Transparent);
				break;

				case 3:
					// Builds the lookup key and editor caption RootName.ComponentName.Items, e.g.
					// "Form1.ListBox1.Items".
					string cap = Borland.Vcl.Classes.TComponentHelper.get_Name(this.Designer.GetRoot())
					 + '.'
					 + Borland.Vcl.Classes.TComponentHelper.get_Name(this.Component)
					 + ".Items";

					IOTAModule mdl = (BorlandIDE.GetService(typeof(IOTAModuleServices)) 
						as IOTAModuleServices).FindModule(cap);
					// Reuses an already open module of that name when it has files, showing its
					// first editor; only otherwise opens the strings editor on Items.
					if (mdl != null && mdl.ModuleFileCount > 0)
						mdl.ModuleFileEditors(0).Show();
					else if(!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetStrings(((vcl.ZALNETORCustomListBox.TLMDCustomListBox) this.Component).Items, cap)) 
						return;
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
          s = "Font";
				break;

        case 1:
          s = "Font3D";
				break;

				// Appends the BoolStr entry at index 1 for true or 0 for false, so the caption
				// changes with the Transparent state.
				case 2:
					s = "Transparent" 
						+ Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(this.Component as ZALNETOR.Vcl.ZALNETORCustomListBox.TLMDCustomListBox).Transparent ? 1: 0]);
				break;

				case 3:
					s = "Items";
				break;
      }

      return s;
    }

    /// <summary>
    /// Worked case: a plain list box gets 4 verbs (Font, Font3D, Transparent, Items); a
    /// TLMDCustomDerivedImageListBox gets 3, hiding index 3.
    /// </summary>
    public override int GetVerbCount()
    {
			int verbs = 4;
			if(this.Component is ZALNETOR.Vcl.ZALNETORCustomImageListBox.TLMDCustomDerivedImageListBox)
				verbs--;
			return verbs;
    }
  }
}
