/*
 * Converts a tile mode from the graphics namespace into a numeric code through one static lookup
 * method. The static constructor only calls an empty initializer, so loading the class does no
 * other work.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.TypInfo;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.Grids;
using Borland.Vcl.ExtCtrls;
using ZALNETOR;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseGraphicControl;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORShapeFill;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORCaption;
using ZALNETOR.Vcl.ZALNETORSimpleBevel;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORProcs;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORGradient;


namespace ZALNETOR.Vcl.ZALNETORShapeBase
{
	#region Register new Attributes
	#endregion

	public class Unit
	{
    #region Methods
    /// <summary>
    /// Maps each tile mode to its code: tmNone gives 0, tmCenter 8, tmStretch 16 and tmTile 32. Any
    /// value outside these four falls to the default and also gives 0, so such a value cannot be
    /// told apart from tmNone by the result alone.
    /// </summary>
    public static ushort ZALNETORTileMode2DSF(ZALNETOR.Vcl.ZALNETORGraph.TLMDTileMode tm)
    {
      switch (tm) {
        case ZALNETOR.Vcl.ZALNETORGraph.TLMDTileMode.tmNone : return 0;
        case ZALNETOR.Vcl.ZALNETORGraph.TLMDTileMode.tmCenter : return 8;
        case ZALNETOR.Vcl.ZALNETORGraph.TLMDTileMode.tmTile : return 32;
        case ZALNETOR.Vcl.ZALNETORGraph.TLMDTileMode.tmStretch : return 16;
        default: return 0;
      }
    }
	
    #endregion
    #region Unit Initialization
    static Unit()
    {
      InitializeShapeBase();
    }

    public static void InitializeShapeBase()
    {
    }
    #endregion
	}
}
