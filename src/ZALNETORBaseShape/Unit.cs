/*
 * Declares a static class whose static constructor calls an empty initialization method, so first
 * use of the class runs no setup of its own; the using list only brings namespaces into scope.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.Grids;
using ZALNETOR;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORCaption;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
using ZALNETOR.Vcl.ZALNETORGradient;
using ZALNETOR.Vcl.ZALNETORSimpleBevel;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORShapeFill;
using ZALNETOR.Vcl.ZALNETORPointList;
using ZALNETOR.Vcl.ZALNETORTeeth;
using ZALNETOR.Vcl.ZALNETORShape;


namespace ZALNETOR.Vcl.ZALNETORBaseShape
{
	#region Register new Attributes
	#endregion

	public class Unit
	{
    #region Unit Initialization
    /// <summary>
    /// Runs once, before the first access to any static member of Unit, and only forwards to
    /// InitializeBaseShape, whose body is empty.
    /// </summary>
    static Unit()
    {
      InitializeBaseShape();
    }

    public static void InitializeBaseShape()
    {
    }
    #endregion
	}
}
