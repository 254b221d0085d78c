/*
 * Edits the bevel of the preview panel test. Each control's event handler writes one property of
 * test.Bevel. SetLabels reads every bevel property back into the controls. Three color boxes all
 * edit BorderColor, and three spin edits all edit BorderInnerWidth. So after a color, width or
 * mode change, SetLabels brings the sibling controls into line. Reset copies a freshly constructed
 * TLMDBevel over the preview's bevel. Combo boxes map ItemIndex straight to enum ordinals.
 */
namespace ZALNETOR.Vcl.pZALNETORBevelEditorDlg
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
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORCheckBox;
using ZALNETOR.Vcl.ZALNETORColorComboBox;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORDockSpeedButton;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORGroupBox;
using ZALNETOR.Vcl.ZALNETORRadioButton;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORSpinEdit;

/// <summary>
/// ZALNETOR.VCL pZALNETORBevelEditorDlg - unit TLMDBevelEditorDlg
/// </summary>
public class TLMDBevelEditorDlg : TForm
{
  public TBevel Bevel1;
  public TPageControl nb;
  public TLabel Label10;
  public TComboBox cmbStandard;
  public TLabel Label1;
  public TLabel Label2;
  public TLMDDockSpeedButton bt3;
  public TLMDDockSpeedButton bt2;
  public TLMDDockSpeedButton bt1;
  public TLabel Label6;
  public TLabel Label5;
  public TLabel Label4;
  public TLabel Label3;
  public TLabel Label7;
  public TLabel Label8;
  public TLabel Label9;
  public TComboBox cmb;
  public TComboBox cmb1;
  public TLMDColorComboBox cmbs;
  public TLMDColorComboBox cmbb;
  public TLMDColorComboBox cmbL;
  public TLMDSpinEdit edbiw;
  public TLMDSpinEdit edbw;
  public TLMDSpinEdit edwi;
  public TLMDSpinEdit edwo;
  public TLMDGroupBox ZALNETORGroupBox1;
  public TLabel Label11;
  /// <summary>
  /// cmbb2 and cmbb3 duplicate cmbb: all three write and display BorderColor.
  /// </summary>
  public TLMDColorComboBox cmbb2;
  public TLabel Label12;
  /// <summary>
  /// edbiw2 and edbiw3 duplicate edbiw: all three write and display BorderInnerWidth.
  /// </summary>
  public TLMDSpinEdit edbiw2;
  public TLabel Label13;
  public TLMDColorComboBox cmbb3;
  public TLabel Label14;
  public TLMDSpinEdit edbiw3;
  public TLMDDockSpeedButton bt1_2;
  public TLMDDockSpeedButton bt1_3;
  public TComboBox cmbEdge;
  public TLabel Label15;
  public TTabSheet TabSheet1;
  public TTabSheet TabSheet2;
  public TTabSheet TabSheet3;
  public TTabSheet tb4;
  public TLMDRadioButton rbStandard;
  public TLMDRadioButton rbCustom;
  public TLMDRadioButton rbEdge;
  public TLMDRadioButton rbWindow;
  public TLMDButton ok;
  public TLMDButton Button1;
  public TLMDButton reset;
  public TLMDCheckBox cbLeft;
  public TLMDCheckBox cbTop;
  public TLMDCheckBox cbRight;
  public TLMDCheckBox cbBottom;
  public TStaticText st;
  /// <summary>
  /// Preview panel whose Bevel every handler reads or writes.
  /// </summary>
  public TLMDSimplePanel test;
  /// <summary>
  /// Shared by the four mode radio buttons; the sender picks the mode, and SetLabels then refreshes
  /// the controls.
  /// </summary>
  public void rbclick(System.Object Sender)
  {
    if(Sender == (rbStandard))
      {test.Bevel.Mode = TLMDBevelMode.bmStandard;}
    
    if(Sender == (rbCustom))
      {test.Bevel.Mode = TLMDBevelMode.bmCustom;}
    
    if(Sender == (rbWindow))
      {test.Bevel.Mode = TLMDBevelMode.bmWindows;}
    
    if(Sender == (rbEdge))
      {test.Bevel.Mode = TLMDBevelMode.bmEdge;}
    
    SetLabels();
  }

  public void cbLeftClick(System.Object Sender)
  {
    if(cbLeft.Checked)
    {
      // Adds the side's flag with OR and leaves the other sides as they are.
      test.Bevel.BorderSides = test.Bevel.BorderSides | TLMDFrameSides.fsLeft;
    }
    
    else
    {
      // Clears one flag by ANDing with its complement, e.g. left|top becomes top. The result is
      // cast back through byte to the set type.
      test.Bevel.BorderSides = (TLMDFrameSides)(byte)(test.Bevel.BorderSides & ~TLMDFrameSides.fsLeft);
    }
    
  }

  public void cbTopClick(System.Object Sender)
  {
    if(cbTop.Checked)
    {
      test.Bevel.BorderSides = test.Bevel.BorderSides | TLMDFrameSides.fsTop;
    }
    
    else
    {
      test.Bevel.BorderSides = (TLMDFrameSides)(byte)(test.Bevel.BorderSides & ~TLMDFrameSides.fsTop);
    }
    
  }

  public void cbRightClick(System.Object Sender)
  {
    if(cbRight.Checked)
    {
      test.Bevel.BorderSides = test.Bevel.BorderSides | TLMDFrameSides.fsRight;
    }
    
    else
    {
      test.Bevel.BorderSides = (TLMDFrameSides)(byte)(test.Bevel.BorderSides & ~TLMDFrameSides.fsRight);
    }
    
  }

  public void cbBottomClick(System.Object Sender)
  {
    if(cbBottom.Checked)
    {
      test.Bevel.BorderSides = test.Bevel.BorderSides | TLMDFrameSides.fsBottom;
    }
    
    else
    {
      test.Bevel.BorderSides = (TLMDFrameSides)(byte)(test.Bevel.BorderSides & ~TLMDFrameSides.fsBottom);
    }
    
  }

  public void cmbbChange(System.Object Sender)
  {
    TLMDBevel bevel = test.Bevel;
    // The sender is compared by reference with each color box in turn. Only the first match is
    // written, and an unknown sender changes nothing.
    if((object)(Sender) == (cmbb))
    {
      bevel.BorderColor = cmbb.SelectedColor;
    }
    
    else
    {
      if((object)(Sender) == (cmbb2))
      {
        bevel.BorderColor = cmbb2.SelectedColor;
      }
      
      else
      {
        if((object)(Sender) == (cmbb3))
        {
          bevel.BorderColor = cmbb3.SelectedColor;
        }
        
        else
        {
          if((object)(Sender) == (cmbL))
          {
            bevel.LightColor = cmbL.SelectedColor;
          }
          
          else
          {
            if((object)(Sender) == (cmbs))
            {
              bevel.ShadowColor = cmbs.SelectedColor;
            }
            
          }
          
        }
        
      }
      
    }
    
    // Copies the new color into the sibling boxes, e.g. a pick in cmbb2 also shows in cmbb and
    // cmbb3.
    SetLabels();
  }

  public void edbiwChange(System.Object Sender)
  {
    TLMDBevel bevel = test.Bevel;
    if((object)(Sender) == (edbiw))
      {bevel.BorderInnerWidth = (TLMDBorderWidth)(System.Convert.ToByte(edbiw.Value));}
    
    else
    {
      if((object)(Sender) == (edbiw2))
        {bevel.BorderInnerWidth = (TLMDBorderWidth)(System.Convert.ToByte(edbiw2.Value));}
      
      else
      {
        if((object)(Sender) == (edbiw3))
          {bevel.BorderInnerWidth = (TLMDBorderWidth)(System.Convert.ToByte(edbiw3.Value));}
        
        else
        {
          if((object)(Sender) == (edbw))
            {bevel.BorderWidth = (TLMDBorderWidth)(System.Convert.ToByte(edbw.Value));}
          
          else
          {
            if((object)(Sender) == (edwi))
              {bevel.WidthInner = (TLMDBevelWidth)(System.Convert.ToByte(edwi.Value));}
            
            else
            {
              if((object)(Sender) == (edwo))
                {bevel.WidthOuter = (TLMDBevelWidth)(System.Convert.ToByte(edwo.Value));}
              
            }
            
          }
          
        }
        
      }
      
    }
    
    // Syncs the three inner-width edits after any width change.
    SetLabels();
  }

  public void cmbStandardChange(System.Object Sender)
  {
    // The combo's item order must match the enum's order, because ItemIndex is cast directly to
    // TLMDBorderStyle.
    test.Bevel.StandardStyle = (TLMDBorderStyle)(cmbStandard.ItemIndex);
  }

  public void cmbChange(System.Object Sender)
  {
    test.Bevel.StyleInner = (TLMDBevelStyle)(cmb.ItemIndex);
  }

  public void cmb1Change(System.Object Sender)
  {
    test.Bevel.StyleOuter = (TLMDBevelStyle)(cmb1.ItemIndex);
  }

  public void bt1Click(System.Object Sender)
  {
    // bt1 runs cmbb.Execute. Each other button runs ExecuteEnh on its own box and passes
    // cmbb.CustomColors, so every box gets cmbb's custom color list.
    if(Sender == (bt1))
      {cmbb.Execute();}
    
    else
    {
      if(Sender == (bt1_2))
        {cmbb2.ExecuteEnh(cmbb.CustomColors);}
      
      else
      {
        if(Sender == (bt1_3))
          {cmbb3.ExecuteEnh(cmbb.CustomColors);}
        
        else
        {
          if(Sender == (bt2))
            {cmbL.ExecuteEnh(cmbb.CustomColors);}
          
          else
          {
            if(Sender == (bt3))
              {cmbs.ExecuteEnh(cmbb.CustomColors);}
            
          }
          
        }
        
      }
      
    }
    
  }

  public void resetClick(System.Object Sender)
  {
    TLMDBevel defaults;
    // A new instance supplies the values that reset copies in; it is freed right after Assign.
    defaults = new TLMDBevel();
    test.Bevel.Assign((MarshalByRefObject)(defaults));
    defaults.Free();
    SetLabels();
  }

  public void cmbEdgeChange(System.Object Sender)
  {
    test.Bevel.EdgeStyle = (TLMDEdgeStyle)(cmbEdge.ItemIndex);
  }

  public void tb4Enter(System.Object Sender)
  {
    // Moves focus to the static text st whenever this tab is entered.
    st.SetFocus();
  }

  /// <summary>
  /// The only path from the bevel back to the controls. It is not called by the side checkboxes or
  /// the style, standard and edge combos.
  /// </summary>
  public void SetLabels()
  {
    TLMDBevel bevel = test.Bevel;
    edwo.Value = (byte)(bevel.WidthOuter);
    edwi.Value = (byte)(bevel.WidthInner);
    edbiw.Value = (byte)(bevel.BorderInnerWidth);
    edbiw2.Value = (byte)(bevel.BorderInnerWidth);
    edbiw3.Value = (byte)(bevel.BorderInnerWidth);
    edbw.Value = (byte)(bevel.BorderWidth);
    cmbb.SelectedColor = bevel.BorderColor;
    cmbb2.SelectedColor = bevel.BorderColor;
    cmbb3.SelectedColor = bevel.BorderColor;
    cmbL.SelectedColor = bevel.LightColor;
    cmbs.SelectedColor = bevel.ShadowColor;
    cmb.ItemIndex = (int)(bevel.StyleInner);
    cmb1.ItemIndex = (int)(bevel.StyleOuter);
    cmbEdge.ItemIndex = (int)(bevel.EdgeStyle);
    // Mode holds one value, so exactly one of the four radio buttons ends up checked.
    rbStandard.Checked = bevel.Mode == TLMDBevelMode.bmStandard;
    rbCustom.Checked = bevel.Mode == TLMDBevelMode.bmCustom;
    rbEdge.Checked = bevel.Mode == TLMDBevelMode.bmEdge;
    rbWindow.Checked = bevel.Mode == TLMDBevelMode.bmWindows;
    // Each checkbox shows whether its side's flag is set in BorderSides.
    cbLeft.Checked = (bevel.BorderSides & TLMDFrameSides.fsLeft) != 0;
    cbRight.Checked = (bevel.BorderSides & TLMDFrameSides.fsRight) != 0;
    cbTop.Checked = (bevel.BorderSides & TLMDFrameSides.fsTop) != 0;
    cbBottom.Checked = (bevel.BorderSides & TLMDFrameSides.fsBottom) != 0;
    cmbStandard.ItemIndex = (int)(bevel.StandardStyle);
  }
  static TLMDBevelEditorDlg()
  {
    // Runs the bevel unit's class constructor before this form class is used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBevel.Unit).TypeHandle);
  }
  public TLMDBevelEditorDlg(Component AOwner) : base (AOwner)
  {
  }
  /// <summary>
  /// Passes Dummy and Flags to the base form unchanged.
  /// </summary>
  public TLMDBevelEditorDlg(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((CreateFlags)0)] CreateFlags Flags) : base (AOwner, Dummy, Flags)
  {
  }
}
}//namespace
