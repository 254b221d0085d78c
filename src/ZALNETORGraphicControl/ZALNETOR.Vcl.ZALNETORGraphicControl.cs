/*
 * Declares the graphic control module's Unit class, whose only member is an initializer with an
 * empty body.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
using ZALNETOR.Vcl.ZALNETORGraphicControl;

using System.Security.Permissions;

namespace ZALNETOR.Vcl.ZALNETORGraphicControl {
  public class Unit {
    /// <summary>
    /// Does no work, so calling it has no effect.
    /// </summary>
    public static void InitializeGraphicControlModule() {
    }
  }
}
