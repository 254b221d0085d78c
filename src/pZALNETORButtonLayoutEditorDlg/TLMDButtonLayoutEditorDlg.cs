/*
 * Edits the ButtonLayout of the preview speed button test. Each handler writes one layout property
 * from its control, and SetLabels copies every property back into the controls. FShow is false
 * from FormCreate until the first FormActivate. edchange refreshes the controls only after that
 * point. acmbChange refreshes them only before it. Reset copies a freshly constructed
 * TLMDButtonLayout under try/finally.
 */
namespace ZALNETOR.Vcl.pZALNETORButtonLayoutEditorDlg
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.ImgList;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ToolWin;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORButtonLayout;
using ZALNETOR.Vcl.ZALNETORCheckBox;
using ZALNETOR.Vcl.ZALNETORColorComboBox;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORDockSpeedButton;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORSpeedButton;
using ZALNETOR.Vcl.ZALNETORSpinEdit;

/// <summary>
/// ZALNETOR.VCL pZALNETORButtonLayoutEditorDlg - unit TLMDButtonLayoutEditorDlg
/// </summary>
public class TLMDButtonLayoutEditorDlg : TForm
{
  public TBevel Bevel1;
  public TLMDSpeedButton test;
  public TPageControl nb;
  public TLabel Label7;
  public TLabel Label8;
  public TLabel Label3;
  public TLMDSimpleLabel ZALNETORSimpleLabel1;
  public TLMDSimpleLabel ZALNETORSimpleLabel2;
  public TLMDSimpleLabel ZALNETORSimpleLabel3;
  public TLMDSpinEdit spc;
  public TComboBox cmb2;
  public TComboBox cmb;
  public TLMDDockSpeedButton ZALNETORDockSpeedButton1;
  public TLabel Label4;
  public TLabel Label1;
  public TLabel Label9;
  public TLMDDockSpeedButton ZALNETORDockSpeedButton2;
  public TLMDColorComboBox acmb;
  public TLMDSpinEdit ari;
  public TLMDSpinEdit ars;
  public TLMDSimpleLabel ZALNETORSimpleLabel4;
  public TLabel Label2;
  public TComboBox ap;
  public TLMDSpinEdit capX;
  public TLabel Label5;
  public TLMDSpinEdit capY;
  public TLabel Label6;
  public TLMDSimpleLabel ZALNETORSimpleLabel5;
  public TLMDSimpleLabel ZALNETORSimpleLabel6;
  public TTabSheet TabSheet1;
  public TTabSheet TabSheet2;
  public TTabSheet TabSheet3;
  public TLMDButton ok;
  public TLMDButton cancel;
  public TLMDButton reset;
  public TLMDCheckBox chk;
  /// <summary>
  /// Cleared in FormCreate and set on the first activation; decides whether edchange and acmbChange
  /// call SetLabels.
  /// </summary>
  internal bool FShow;
  public void FormCreate(System.Object Sender)
  {
    FShow = false;
  }

  public void edchange(System.Object Sender)
  {
    TLMDButtonLayout layout = test.ButtonLayout;
    // Spin values go through double and are truncated toward zero by the int cast, e.g. 2.9
    // becomes 2. ArrowSize instead uses Convert.ToByte, which throws outside 0 to 255.
    if(Sender == (spc))
      {layout.Spacing = (int)(System.Convert.ToDouble(spc.Value));}
    
    else
    {
      if(Sender == (ari))
        {layout.ArrowIndent = (int)(System.Convert.ToDouble(ari.Value));}
      
      else
      {
        if(Sender == (ars))
          {layout.ArrowSize = (TLMDDDArrowSize)(System.Convert.ToByte(ars.Value));}
        
        else
        {
          if(Sender == (capX))
            {layout.OffsetX = (int)(System.Convert.ToDouble(capX.Value));}
          
          else
          {
            if(Sender == (capY))
              {layout.OffsetY = (int)(System.Convert.ToDouble(capY.Value));}
            
          }
          
        }
        
      }
      
    }
    
    // Refreshes the controls only once the form has been activated.
    if(FShow)
      {SetLabels();}
    
  }

  public void resetClick(System.Object Sender)
  {
    TLMDButtonLayout defaults;
    defaults = new TLMDButtonLayout();
    // The finally block frees the temporary defaults even if Assign or SetLabels throws.
    try
    {
      test.ButtonLayout.Assign((MarshalByRefObject)(defaults));
      SetLabels();

    }
    finally
    {
      defaults.Free();
    }
  }

  public void FormActivate(System.Object Sender)
  {
    // Only the first activation changes the flag; later ones leave it true.
    if(!FShow)
      {FShow = true;}
    
  }

  public void chkClick(System.Object Sender)
  {
    test.ButtonLayout.Arrow = chk.Checked;
  }

  public void btn(System.Object Sender)
  {
    acmb.Execute();
  }

  /// <summary>
  /// Takes no action, so Action keeps the value it was passed.
  /// </summary>
  public void FormClose(System.Object Sender, ref TCloseAction Action)
  {

  }

  public void acmbChange(System.Object Sender)
  {
    test.ButtonLayout.ArrowColor = acmb.SelectedColor;
    // The opposite of edchange: this refreshes the controls only before the first activation.
    if(!FShow)
      {SetLabels();}
    
  }

  public void cmbChange(System.Object Sender)
  {
    TLMDButtonLayout layout = test.ButtonLayout;
    // ItemIndex is cast directly to the enum, so each combo's item order must match its enum.
    if(Sender == (cmb))
      {layout.Alignment = (TLMDAlignment)(cmb.ItemIndex);}
    
    else
    {
      if(Sender == (cmb2))
        {layout.AlignText2Glyph = (TLMDTextArrange)(cmb2.ItemIndex);}
      
      else
      {
        if(Sender == (ap))
          {layout.ArrowPosition = (TLMDArrowPosition)(ap.ItemIndex);}
        
      }
      
    }
    
  }

  public void SetLabels()
  {
    TLMDButtonLayout layout = test.ButtonLayout;
    ari.Value = layout.ArrowIndent;
    ars.Value = (byte)(layout.ArrowSize);
    spc.Value = layout.Spacing;
    capX.Value = layout.OffsetX;
    capY.Value = layout.OffsetY;
    acmb.SelectedColor = layout.ArrowColor;
    chk.Checked = layout.Arrow;
    cmb.ItemIndex = (int)(layout.Alignment);
    cmb2.ItemIndex = (int)(layout.AlignText2Glyph);
    ap.ItemIndex = (int)(layout.ArrowPosition);
  }
  /// <summary>
  /// Runs the button layout unit's class constructor before this form class is used.
  /// </summary>
  static TLMDButtonLayoutEditorDlg()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonLayout.Unit).TypeHandle);
  }
  public TLMDButtonLayoutEditorDlg(Component AOwner) : base (AOwner)
  {
  }
  /// <summary>
  /// Passes Dummy and Flags to the base form unchanged.
  /// </summary>
  public TLMDButtonLayoutEditorDlg(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((CreateFlags)0)] CreateFlags Flags) : base (AOwner, Dummy, Flags)
  {
  }
}
}//namespace
