/*
 * Design-time component editor for image list boxes (any TLMDCustomImageListBox), with five
 * context-menu verbs: Font, Font3D, Transparent, Layout and Items. GetVerb, ExecuteVerb and
 * GetVerbCount rely on the same index order, so adding or moving a verb means editing all three
 * together. Picker verbs stop without marking the form modified when the picker returns false; the
 * Transparent toggle and the Items editor otherwise end in Designer.Modified. A nested factory
 * exposes the editor type for registration through a static Instance.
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
  public class TLMDImageListBoxComponentEditor : TComponentEditor
  { 
		/// <summary>
		/// Holds the editor's type handle in FInstanceTypeHandle; the static constructor builds
		/// Instance once, before the factory type is first used.
		/// </summary>
		public class ImageListBoxComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
		{
			public static ImageListBoxComponentEditorFactory Instance;

			public ImageListBoxComponentEditorFactory()
			{
				FInstanceTypeHandle = typeof(TLMDImageListBoxComponentEditor).TypeHandle;
			}

			static ImageListBoxComponentEditorFactory()
			{
				Instance = new ImageListBoxComponentEditorFactory();
			}
		}

		public TLMDImageListBoxComponentEditor(Component AComponent, 
			IDesigner ADesigner) : base(AComponent, ADesigner) { }

		/// <summary>
		/// Index 2 flips Transparent directly with no dialog, so each click inverts the current
		/// value and is always followed by Designer.Modified.
		/// </summary>
		public override void ExecuteVerb(int Index)
    {
      switch (Index)
      {
        case 0:
          if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont(((vcl.ZALNETORCustomImageListBox.TLMDCustomImageListBox) this.Component).Font)) return;
				break;

        case 1:
          if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont3D(((vcl.ZALNETORCustomImageListBox.TLMDCustomImageListBox) this.Component).Font3D)) return;
				break;

				case 2:
					((vcl.ZALNETORCustomImageListBox.TLMDCustomImageListBox) this.Component).Transparent = 
						!(((vcl.ZALNETORCustomImageListBox.TLMDCustomImageListBox) this.Component).Transparent);
				break;

				case 3:
					if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetGlyphTextLayout(((vcl.ZALNETORCustomImageListBox.TLMDCustomImageListBox) this.Component).Layout)) return;
				break;

				case 4:
					// Key for the open-module lookup and the strings editor caption, shaped
					// RootName.ComponentName.Items, e.g. "Form1.ImageListBox1.Items".
					string cap = Borland.Vcl.Classes.TComponentHelper.get_Name(this.Designer.GetRoot())
						+ '.'
						+ Borland.Vcl.Classes.TComponentHelper.get_Name(this.Component)
						+ ".Items";

					IOTAModule mdl = (BorlandIDE.GetService(typeof(IOTAModuleServices)) 
						as IOTAModuleServices).FindModule(cap);
					mdl = (BorlandIDE.GetService(typeof(IOTAModuleServices)) 
						as IOTAModuleServices).FindModule(cap);
					// An open module with at least one file is shown through its first editor;
					// otherwise the list's Items are edited through LMDCPGetStrings.
					if (mdl != null && mdl.ModuleFileCount > 0)
						mdl.ModuleFileEditors(0).Show();
					else if(!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetStrings(((vcl.ZALNETORCustomImageListBox.TLMDCustomImageListBox) this.Component).Items, cap)) 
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

				// The caption is "Transparent" plus an entry of BoolStr chosen by state: index 1
				// when Transparent is true, 0 when false, so the menu text follows the current
				// value.
				case 2:
					s = "Transparent" 
						+ Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(this.Component as ZALNETOR.Vcl.ZALNETORCustomImageListBox.TLMDCustomImageListBox).Transparent ? 1: 0]);
				break; 

				case 3:
					s = "Layout";
				break;
	
				case 4:
					s = "Items";
				break;
      }

      return s;
    }

    /// <summary>
    /// Must equal the number of cases in GetVerb and ExecuteVerb (indices 0 to 4).
    /// </summary>
    public override int GetVerbCount()
    {
			return 5;
    }
  }
}
