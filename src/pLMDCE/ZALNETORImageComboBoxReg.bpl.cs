/*
 * Design-time component editor for the image combo box: it supplies four context-menu verbs and
 * carries them out on the selected component. GetVerbCount, GetVerb and ExecuteVerb share one
 * index scheme (0 Font, 1 Font3D, 2 Layout, 3 Items), so a new verb needs a matching case in both
 * switches and a higher count. Each verb opens a picker or editor on one property and, unless that
 * picker returns false, tells the designer the form changed. A nested factory holds the editor's
 * type handle for registration.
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
  public class TLMDImageComboBoxComponentEditor : TComponentEditor
  { 
		/// <summary>
		/// Factory that records the editor type's handle in FInstanceTypeHandle; the static
		/// constructor creates the single shared Instance the first time the nested type is used.
		/// </summary>
		public class ImageComboBoxComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
		{
			public static ImageComboBoxComponentEditorFactory Instance;

			public ImageComboBoxComponentEditorFactory()
			{
				FInstanceTypeHandle = typeof(TLMDImageComboBoxComponentEditor).TypeHandle;
			}

			static ImageComboBoxComponentEditorFactory()
			{
				Instance = new ImageComboBoxComponentEditorFactory();
			}
		}

		public TLMDImageComboBoxComponentEditor(Component AComponent, 
			IDesigner ADesigner) : base(AComponent, ADesigner) { }

		/// <summary>
		/// Returns early when a picker returns false, skipping Designer.Modified so the designer is
		/// not told of a change; any other index, including one with no case, still reaches
		/// Modified.
		/// </summary>
		public override void ExecuteVerb(int Index)
    {
      switch (Index)
      {
        case 0:
          if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont(((vcl.ZALNETORImageComboBox.TLMDImageComboBox) this.Component).Font)) return;
				break;

        case 1:
          if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont3D(((vcl.ZALNETORImageComboBox.TLMDImageComboBox) this.Component).Font3D)) return;
				break;

				case 2:
					if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetGlyphTextLayout(((vcl.ZALNETORImageComboBox.TLMDImageComboBox) this.Component).Layout)) return;
				break;

				case 3:
					// Builds the module name from root and component names, e.g. root Form1 and
					// component ImageComboBox1 give "Form1.ImageComboBox1.Items"; the same string
					// is the lookup key and the caption of the strings editor.
					string cap = Borland.Vcl.Classes.TComponentHelper.get_Name(this.Designer.GetRoot())
						+ '.'
						+ Borland.Vcl.Classes.TComponentHelper.get_Name(this.Component)
						+ ".Items";

					IOTAModule mdl = (BorlandIDE.GetService(typeof(IOTAModuleServices)) 
						as IOTAModuleServices).FindModule(cap);
					// If a module with that name is already open and has at least one file, its
					// first editor is brought forward instead of opening a second strings editor.
					if (mdl != null && mdl.ModuleFileCount > 0)					
						mdl.ModuleFileEditors(0).Show();					
					else if(!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetStrings(((vcl.ZALNETORImageComboBox.TLMDImageComboBox) this.Component).Items, cap)) 
						return;
				break;

      }
      this.Designer.Modified();
    }

    /// <summary>
    /// Captions must follow the ExecuteVerb indices; an index with no case returns null.
    /// </summary>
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

				case 2:
					s = "Layout";
				break;
	
				case 3:
					s = "Items";
				break;

      }

      return s;
    }

    public override int GetVerbCount()
    {
			return 4;
    }
  }
}
