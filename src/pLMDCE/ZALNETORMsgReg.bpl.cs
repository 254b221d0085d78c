/*
 * Design-time component editor for the message box component, offering one context-menu verb,
 * Demo, that previews a dialog. ExecuteVerb does not use the edited component itself; it takes the
 * application-wide MsgBox object from ZALNETORApplication and, when one is set, runs it as a
 * TLMDMessageBoxDlg with fixed test values. GetVerb and GetVerbCount describe that single verb at
 * index 0.
 */
using System;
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
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.pZALNETORStatusBarEditorDlg;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORMsg;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
using ZALNETOR.Vcl.ZALNETORImageComboBox;
using ZALNETOR.Vcl.ZALNETORRadioButton;

namespace ZALNETOR.Vcl.pLMDCE
{
  public class TLMDMessageBoxComponentEditor : TComponentEditor
  {
    /// <summary>
    /// Records this editor's type handle in FInstanceTypeHandle; the static constructor creates the
    /// shared Instance.
    /// </summary>
    public class MessageBoxComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static MessageBoxComponentEditorFactory Instance;

        public MessageBoxComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDMessageBoxComponentEditor).TypeHandle;
        }

        static MessageBoxComponentEditorFactory()
        {
            Instance = new MessageBoxComponentEditorFactory();
        }
    }

    public TLMDMessageBoxComponentEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner) { }

    /// <summary>
    /// Only index 0 does anything; other indices are ignored. Nothing is marked modified, as the
    /// demo changes no property of the component.
    /// </summary>
    public override void ExecuteVerb(int Index)
    {
      if (Index == 0)
      {
				// With no MsgBox set on ZALNETORApplication, the verb does nothing.
				if (ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.MsgBox != null)
				{
					ZALNETOR.Vcl.ZALNETORMsg.TLMDMessageBoxDlg dlg = (ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.MsgBox) as ZALNETOR.Vcl.ZALNETORMsg.TLMDMessageBoxDlg;
					// Runs the dialog with fixed test arguments: an empty first string, the text
					// "Test - Message", a one-element object array holding byte 0, default buttons
					// and -1 for four numeric parameters.
					dlg.Execute("",  "Test - Message", new object[]{(byte)0}, default(TMsgDlgButtons), -1, -1, -1, -1, 0);
				}
      }
    }

    public override string GetVerb(int Index)
    {
      string s = default(string);

      // Any index other than 0 returns null.
      if (Index == 0) s = "Demo";

      return s;
    }

    public override int GetVerbCount()
    {
      return 1;
    }
  }
}
