/*
 * Design-time component editor for TLMDStatusBar whose verb set depends on the bar's OldStyle
 * flag. With OldStyle set there are twelve verbs: a preset editor dialog, Font, Font3D and Bevel
 * pickers, two separators, and verbs that each add one date-time, Caps, Num, Scroll, system-info
 * or plain label; without it only Font, Font3D and Bevel remain, at indices 0 to 2. GetVerbCount,
 * GetVerb and ExecuteVerb each test OldStyle again, so all three must keep the same two index
 * maps. New panels come from two static helpers that create labels owned by the designer root and
 * parented to the bar.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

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
  public class TLMDStatusBarComponentEditor : TComponentEditor
  {
    /// <summary>
    /// Holds the editor's type handle in FInstanceTypeHandle; the static constructor creates the
    /// shared Instance once.
    /// </summary>
    public class StatusBarComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static StatusBarComponentEditorFactory Instance;

        public StatusBarComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDStatusBarComponentEditor).TypeHandle;
        }

        static StatusBarComponentEditorFactory()
        {
            Instance = new StatusBarComponentEditorFactory();
        }
    }

    public TLMDStatusBarComponentEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner) { }

		/// <summary>
		/// Creates one information label owned by the form being designed, named uniquely from its
		/// type name, placed inside the status bar, with centered text, a bmStandard bevel of style
		/// lsSingleLowered and an opaque background. Caption and the optional date-time format are
		/// set before Info, the kind of information shown.
		/// </summary>
		private static void AddInfoLabel([In]ZALNETOR.Vcl.pLMDCE.TLMDStatusBarComponentEditor Self, ZALNETOR.Vcl.ZALNETORSysIn.TLMDInfoType it, string capt, string dt, bool use, TAlign a, ZALNETOR.Vcl.ZALNETORGraph.TLMDFrameSides bs)
		{
			ZALNETORInformationLabel.TLMDInformationLabel m = new ZALNETORInformationLabel.TLMDInformationLabel(Self.Designer.GetRoot());
			// UniqueName keeps names distinct when several labels of the same type are added, e.g.
			// by running the same verb twice on one form.
			m.Name = Self.Designer.UniqueName(m.GetType().Name);
			m.Parent = Self.Component as ZALNETORStatusBar.TLMDStatusBar;
			m.Align = a;
			m.Alignment = ZALNETORGraph.TLMDAlignment.agCenter;
			m.UseStandardCaption = use;
			m.Font3D.DisabledStyle = ZALNETORGraph.TLMDDisabledStyle.ds3d;
			m.Bevel.Mode = ZALNETORGraph.TLMDBevelMode.bmStandard;
			m.Bevel.StandardStyle = ZALNETORGraph.TLMDBorderStyle.lsSingleLowered;
			m.Transparent = false;
			// When use is false InsertTabs is set to 0; when true it keeps its default.
			if (!use) m.InsertTabs = 0;
			m.Caption = capt;
			// An empty dt leaves DateTimeFormat at its default; formats such as "hh:mm:ss" or
			// "dd/mm/yy hh:mm:ss" are passed only for date-time labels.
			if (dt != "") m.DateTimeFormat = dt;
			m.Info = it;
		}

		/// <summary>
		/// Creates a plain label the same way: owned by the designer root, uniquely named, parented
		/// to the bar, opaque and centered, and captioned only when capt is not empty.
		/// </summary>
		private static void AddSimpleLabel([In]ZALNETOR.Vcl.pLMDCE.TLMDStatusBarComponentEditor Self, string capt, TAlign a)
		{
			ZALNETORSimpleLabel.TLMDSimpleLabel sl = new ZALNETORSimpleLabel.TLMDSimpleLabel(Self.Designer.GetRoot());
			sl.Name = Self.Designer.UniqueName(sl.GetType().Name);
			sl.Parent = Self.Component as ZALNETORStatusBar.TLMDStatusBar;
			sl.Font3D.DisabledStyle = ZALNETORGraph.TLMDDisabledStyle.ds3d;
			sl.Transparent = false;
			sl.Align = a;
			sl.Alignment = ZALNETORGraph.TLMDAlignment.agCenter;
			if (capt != "") sl.Caption = capt;
		}

    public override void ExecuteVerb(int Index)
    {
      // OldStyle picks the twelve-verb map; the else branch uses the three-verb map where Font,
      // Font3D and Bevel sit at 0, 1 and 2 instead of 2, 3 and 4.
      if ((this.Component as TLMDStatusBar).OldStyle)
      {
        ZALNETORStatusBar.TLMDStatusBar sb = this.Component as ZALNETORStatusBar.TLMDStatusBar;
        switch (Index)
        {
          case 0:
            // The preset dialog is created with the application as owner and freed in the finally
            // block even if ShowModal or adding labels throws.
            pZALNETORStatusBarEditorDlg.TLMDStatusBarEditorDlg dlg = new pZALNETORStatusBarEditorDlg.TLMDStatusBarEditorDlg(Borland.Vcl.Forms.Unit.Application);
            try
            {
              if (dlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
              {
                // The selected preset row decides the layout; with no selection (ItemIndex -1) no
                // case matches and nothing is added.
                switch (dlg.ListBox.ItemIndex)
                {
                  // Presets 0 and 1 differ only in the time format: a left hint label plus time,
                  // Num, Scroll and Caps labels aligned right.
                  case 0:
                    AddSimpleLabel(this, "HintText", TAlign.alLeft);
                    AddInfoLabel(this, TLMDInfoType.itCurrentDateTime, "", "hh:mm:ss", false, TAlign.alRight, 0);
                    AddInfoLabel(this, TLMDInfoType.itNumLock, "Num:", "", false, TAlign.alRight, TLMDFrameSides.fsRight);
                    AddInfoLabel(this, TLMDInfoType.itScroll, "Scroll:", "", false, TAlign.alRight, TLMDFrameSides.fsRight);
                    AddInfoLabel(this, TLMDInfoType.itCapsLock, "Caps:", "", false, TAlign.alRight, TLMDFrameSides.fsLeft | TLMDFrameSides.fsRight);
                  break;

                  case 1:
                    AddSimpleLabel(this, "HintText", TAlign.alLeft);
                    AddInfoLabel(this, TLMDInfoType.itCurrentDateTime, "", "dd/mm/yy hh:mm:ss", false, TAlign.alRight, 0);
                    AddInfoLabel(this, TLMDInfoType.itNumLock, "Num:", "", false, TAlign.alRight, TLMDFrameSides.fsRight);
                    AddInfoLabel(this, TLMDInfoType.itScroll, "Scroll:", "", false, TAlign.alRight, TLMDFrameSides.fsRight);
                    AddInfoLabel(this, TLMDInfoType.itCapsLock, "Caps:", "", false, TAlign.alRight, TLMDFrameSides.fsLeft | TLMDFrameSides.fsRight);
                  break;

                  // Preset 2 adds no labels and switches the bar into simple-panel mode with
                  // centered text.
                  case 2:
                    sb.SimplePanel = true;
                    sb.SimpleText = "HintText";
                    sb.Alignment = ZALNETORGraph.TLMDAlignment.agCenter;
                  break;

                  // Presets 3 to 5 add left-aligned labels: the three lock indicators, a date-time
                  // label, or a user label with standard caption.
                  case 3:
                    AddInfoLabel(this, TLMDInfoType.itNumLock, "Num:", "", false, TAlign.alLeft, TLMDFrameSides.fsRight);
                    AddInfoLabel(this, TLMDInfoType.itScroll, "Scroll:", "", false, TAlign.alLeft, TLMDFrameSides.fsRight);
                    AddInfoLabel(this, TLMDInfoType.itCapsLock, "Caps:", "", false, TAlign.alLeft, TLMDFrameSides.fsRight);
                  break;

                  case 4:
                    AddInfoLabel(this, TLMDInfoType.itCurrentDateTime, "", "dd/mm/yy hh:mm:ss", false, TAlign.alLeft, TLMDFrameSides.fsRight);
                  break;

                  case 5:
                    AddInfoLabel(this, TLMDInfoType.itUser, "", "", true, TAlign.alLeft, TLMDFrameSides.fsRight);
                  break;
                }
              }
            }
            finally
            {
              dlg.Free();
            }
          break;

          // Index 1 is a separator and has no case; pickers that return false leave before
          // Designer.Modified.
          case 2:
            if (!LMDCPGet.Unit.LMDCPGetFont(sb.Font)) return;
          break;

          case 3:
            if (!LMDCPGet.Unit.LMDCPGetFont3D(sb.Font3D)) return;
          break;

          case 4:
            if (!LMDCPGet.Unit.LMDCPGetBevel(sb.Bevel)) return;
          break;          

          // Indices 6 to 11 each append one left-aligned label, using the same settings as the
          // matching preset pieces.
          case 6:
            AddInfoLabel(this, TLMDInfoType.itCurrentDateTime, "", "dd/mm/yy hh:mm:ss", false, TAlign.alLeft, TLMDFrameSides.fsRight);
          break;

          case 7:
            AddInfoLabel(this, TLMDInfoType.itCapsLock, "Caps:", "", false, TAlign.alLeft, TLMDFrameSides.fsRight);
          break;

          case 8:
            AddInfoLabel(this, TLMDInfoType.itNumLock, "Num:", "", false, TAlign.alLeft, TLMDFrameSides.fsRight);
          break;

          case 9:
            AddInfoLabel(this, TLMDInfoType.itScroll, "Scroll:", "", false, TAlign.alLeft, TLMDFrameSides.fsRight);
          break;

          case 10:
            AddInfoLabel(this, TLMDInfoType.itUser, "", "", true, TAlign.alLeft, TLMDFrameSides.fsRight);
          break;

          case 11:
            AddSimpleLabel(this, "", TAlign.alLeft);
          break;
        }
      }
      else
      {
        ZALNETORStatusBar.TLMDStatusBar sb = this.Component as ZALNETORStatusBar.TLMDStatusBar;
        switch (Index)
        {
          case 0:
            if (!LMDCPGet.Unit.LMDCPGetFont(sb.Font)) return;
          break;

          case 1:
            if (!LMDCPGet.Unit.LMDCPGetFont3D(sb.Font3D)) return;
          break;

          case 2:
            if (!LMDCPGet.Unit.LMDCPGetBevel(sb.Bevel)) return;
          break;          
        }
      }

      // Reached after every verb that did not return early, including the editor dialog when it
      // was closed without OK.
      this.Designer.Modified();
    }

    public override string GetVerb(int Index)
    {
      string s = default(string);
      
      if ((this.Component as TLMDStatusBar).OldStyle)
      {
        switch (Index)
        {
          case 0:
            s = "Editor";
          break;

          case 1:
            // The "-" entries at indices 1 and 5 act as separators in the verb list.
            s = "-";
          break;

          case 2:
            s = "Font";
          break;

          case 3:
            s = "Font3D";
          break;

          case 4:
            s = "Bevel";
          break;

          case 5:
            s = "-";
          break;

          case 6:
            s = "DateTime";
          break;

          case 7:
            s = "Caps";
          break;

          case 8:
            s = "Num";
          break;

          case 9:
            s = "Scroll";
          break;

          case 10:
            s = "System Info";
          break;

          case 11:
            s = "Normal Info";
          break;
        }
      }
			else
			{
        switch (Index)
        {
          case 0:
            s = "Font";
          break;

          case 1:
            s = "Font3D";
          break;

          case 2:
            s = "Bevel";
          break;
        }
			}
      
      return s;
    }

    /// <summary>
    /// Must agree with both GetVerb maps: 12 for OldStyle (indices 0 to 11), otherwise 3.
    /// </summary>
    public override int GetVerbCount()
    {
			if ((this.Component as TLMDStatusBar).OldStyle) return 12;
			else return 3;

    }
  }
}
