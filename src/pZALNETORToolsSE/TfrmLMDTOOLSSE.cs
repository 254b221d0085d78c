/*
 * Declares a form that holds three labels, a button, a panel fill and a draw-edge control as
 * public fields, with no event handlers or logic of its own.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.Consts;
using Borland.Vcl.ImgList;
using Borland.Vcl.TypInfo;
using Borland.Vcl.Menus;
using Borland.Vcl.Types;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.VCLEditors;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORCustomContainer;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORTimer;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORButton;
using ZALNETOR.Vcl.ZALNETORPanelFill;
using ZALNETOR.Vcl.ZALNETORDrawEdge;

namespace ZALNETOR.Vcl.pZALNETORToolsSE
{
  public class TfrmLMDTOOLSSE : TForm
  {
    public TLMDSimpleLabel ZALNETORSimpleLabel1;
    public TLMDSimpleLabel ZALNETORSimpleLabel2;
    public TLMDSimpleLabel ZALNETORSimpleLabel3;
    public TLMDButton ZALNETORButton1;
    public TLMDPanelFill ZALNETORPanelFill1;
    public TLMDDrawEdge ZALNETORDrawEdge1;

    /// <summary>
    /// Both constructors only forward to TForm; the second passes the Dummy and CreateFlags
    /// arguments through unchanged.
    /// </summary>
    public TfrmLMDTOOLSSE(Component AOwner)
      : base(AOwner)
    {
    }
    
    public TfrmLMDTOOLSSE(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] CreateFlags a = default(CreateFlags))
      : base(AOwner, Dummy, a)
    {
    }
  }
}
