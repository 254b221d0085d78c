/*
 * Design-time property editors for the object inspector. Most of them declare paDialog so the
 * inspector offers an ellipsis button that calls Edit. File, help-file and date-format editors
 * edit a string. The 3D caption, glyph layout and bevel editors copy the current object into a
 * temporary one with Assign, run a dialog helper on it, and write it back with SetObjValue only
 * when the helper returns true; the temporary is freed in finally in every case. The nested Class
 * types are metaclass objects, each with one static Instance whose type handle points at the
 * enclosing editor.
 */
using System;
using System.ComponentModel;
using System.Reflection;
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
using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
using ZALNETOR.Vcl.ZALNETORCustom3DButton;
using ZALNETOR.Vcl.ZALNETORAssist;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.pZALNETORAboutDlg;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
using ZALNETOR.Vcl.pZALNETORPeCst;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using static ZALNETOR.Vcl.LMDCPGet.Unit;
using static ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit;
using static Borland.Vcl.Design.VCLEditors.Unit;

namespace ZALNETOR.Vcl.pZALNETORPe
{
  /// <summary>
  /// Implements a property editor which shows filename dialog to the user
  /// </summary>
  public class TLMDFileNameProperty : TStringProperty
  {
    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paDialog;

    /// <summary>
    /// Offers an open-file dialog that starts at the current value and stores the chosen path only
    /// if the user confirms.
    /// </summary>
    public override void Edit()
    {
      TOpenDialog Dlg;

      // The dialog has no owner, so the finally block is its only release.
      Dlg = new TOpenDialog(null);
      try
      {
        Dlg.Filter = Borland.Vcl.Consts.Unit.SDefaultFilter;
        // Hides the read-only checkbox, flags a differing extension, and accepts only a path and
        // file that already exist.
        Dlg.Options = Borland.Vcl.Dialogs.TOpenOptions.ofHideReadOnly | Borland.Vcl.Dialogs.TOpenOptions.ofExtensionDifferent | Borland.Vcl.Dialogs.TOpenOptions.ofPathMustExist | Borland.Vcl.Dialogs.TOpenOptions.ofFileMustExist;
        Dlg.FileName = base.GetStrValue();
        if (Dlg.Execute())
          base.SetStrValue(Dlg.FileName);
      }
      finally
      {
        Dlg.Free();
      }
    }

    public TLMDFileNameProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }
  // TLMDFileNameProperty

  /// <summary>
  /// Implements a property editor which shows the about dialog to the user
  /// </summary>
  public class TLMDAboutVarProperty : TStringProperty
  {
    /// <summary>
    /// The constructor records the outer editor's type handle, and the static constructor creates
    /// the single Instance the first time the class is used.
    /// </summary>
    public class TLMDAboutVarPropertyClass : Borland.Delphi.System.TClass
    {
      public static TLMDAboutVarPropertyClass Instance;

      public TLMDAboutVarPropertyClass()
      {
        FInstanceTypeHandle = typeof(TLMDAboutVarProperty).TypeHandle;
      }

      static TLMDAboutVarPropertyClass()
      {
        Instance = new TLMDAboutVarPropertyClass();
      }
    }

    /// <summary>
    /// paReadOnly stops typing in the value cell, so the about dialog is the only interaction.
    /// </summary>
    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paDialog | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paReadOnly;

    public override void Edit()
    {
      TLMDToolsAbout Dlg;

      Dlg = new TLMDToolsAbout(null);
      try
      {
        // The description is built from carriage-return-separated lines ending with the runtime
        // type name of the first selected component; for a component of type TLMDButton it reads
        // "Component: TLMDButton".
        Dlg.DescriptionLabel.Caption = "Component-Suite (international version)\rComponent: " + GetComponent(0).GetType().Name + "\r\r";
        Dlg.ShowModal();
      }
      finally
      {
        Dlg.Free();
      }
    }
    // Edit

    /// <summary>
    /// Returns the string IDS_ABOUT defined in the string resource as value
    /// </summary>
    public override string GetValue() => Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit), "ZALNETOR.Vcl.pZALNETORPeCst:IDS_About");

    public TLMDAboutVarProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }
  // TLMDAboutVarProperty

  /// <summary>
  /// Implements a property editor which shows file dialog and asks for a Help file
  /// to the user
  /// </summary>
  public class TLMDHelpFileNameProperty : TStringProperty
  {
    public class TLMDHelpFileNamePropertyClass : Borland.Delphi.System.TClass
    {
      public static TLMDHelpFileNamePropertyClass Instance;

      public TLMDHelpFileNamePropertyClass()
      {
        FInstanceTypeHandle = typeof(TLMDHelpFileNameProperty).TypeHandle;
      }

      static TLMDHelpFileNamePropertyClass()
      {
        Instance = new TLMDHelpFileNamePropertyClass();
      }
    }

    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paDialog;

    public override void Edit()
    {
      TOpenDialog Dlg;

      Dlg = new TOpenDialog(null);
      try
      {
        // Filter and title come from resource strings, and DefaultExt "hlp" is appended when the
        // user types a name without an extension.
        Dlg.Filter = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit), "ZALNETOR.Vcl.pZALNETORPeCst:IDS_HELPFILTER");
        Dlg.Title = Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.pZALNETORPeCst.Unit), "ZALNETOR.Vcl.pZALNETORPeCst:IDS_HELPTITLE");
        Dlg.Options = Borland.Vcl.Dialogs.TOpenOptions.ofHideReadOnly | Borland.Vcl.Dialogs.TOpenOptions.ofExtensionDifferent | Borland.Vcl.Dialogs.TOpenOptions.ofPathMustExist | Borland.Vcl.Dialogs.TOpenOptions.ofFileMustExist;
        Dlg.DefaultExt = "hlp";
        Dlg.FileName = base.GetStrValue();
        if (Dlg.Execute())
          base.SetStrValue(Dlg.FileName);
      }
      finally
      {
        Dlg.Free();
      }
    }
    // Edit

    public TLMDHelpFileNameProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }
  // TLMDHelpFileNameProperty

  /// <summary>
  /// Implements a property editor which shows the ZALNETOR 3D caption editor (for internal use only)
  /// </summary>
  public class TLMD3DProperty : TClassProperty,ICustomPropertyDrawing
  {
    public class TLMD3DPropertyClass : Borland.Delphi.System.TClass
    {
      public static TLMD3DPropertyClass Instance;

      public TLMD3DPropertyClass()
      {
        FInstanceTypeHandle = typeof(TLMD3DProperty).TypeHandle;
      }

      static TLMD3DPropertyClass()
      {
        Instance = new TLMD3DPropertyClass();
      }
    }

    /// <summary>
    /// The temporary caption isolates the dialog from the live property, so a cancelled dialog
    /// leaves the property unchanged.
    /// </summary>
    public override void Edit()
    {
      TLMD3DCaption Dlg;

      Dlg = new TLMD3DCaption();
      try
      {
        Dlg.Assign((base.GetObjValue() as TLMD3DCaption));
        if (LMDCPGetFont3D(Dlg))
          base.SetObjValue(Dlg);
      }
      finally
      {
        Dlg.Free();
      }
    }

    /// <summary>
    /// paSubProperties lets the inspector expand the object's own properties, and paMultiSelect
    /// keeps the editor available when several components are selected.
    /// </summary>
    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paSubProperties | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paDialog | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paMultiSelect;
 
    /// <summary>
    /// The cell is always cleared first; the summary from GetSetStr is drawn, inset one pixel, only
    /// when the value really is a TLMD3DCaption, and otherwise the cell stays blank.
    /// </summary>
    public void PropDrawValue(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
    {
      ACanvas.FillRect(ARect);
      if (base.GetObjValue() is TLMD3DCaption)
      {
        TLMD3DCaption aCaption;

        aCaption = (base.GetObjValue() as TLMD3DCaption);
        ACanvas.TextOut(ARect.Left + 1, ARect.Top + 1, aCaption.GetSetStr());
      }
    }

    /// <summary>
    /// Only the value column is custom drawn; the name column uses the default drawing.
    /// </summary>
    public void PropDrawName(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
    {
      DefaultPropertyDrawName(this, ACanvas, ARect);
    }

    public TLMD3DProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }
  // TLMD3DProperty

  /// <summary>
  /// Implements a property editor which shows the ZALNETOR glyph and text layout editor (for internal use only)
  /// </summary>
  public class TLMDTextAndGlyphProperty : TClassProperty
  {
    public class TLMDTextAndGlyphPropertyClass : Borland.Delphi.System.TClass
    {
      public static TLMDTextAndGlyphPropertyClass Instance;

      public TLMDTextAndGlyphPropertyClass()
      {
        FInstanceTypeHandle = typeof(TLMDTextAndGlyphProperty).TypeHandle;
      }

      static TLMDTextAndGlyphPropertyClass()
      {
        Instance = new TLMDTextAndGlyphPropertyClass();
      }
    }

    /// <summary>
    /// Same copy, edit and write-back sequence as the 3D caption editor, using the glyph and text
    /// layout dialog.
    /// </summary>
    public override void Edit()
    {
      TLMDGlyphTextLayout Dlg;

      Dlg = new TLMDGlyphTextLayout();
      try
      {
        Dlg.Assign((base.GetObjValue() as TLMDGlyphTextLayout));
        if (LMDCPGetGlyphTextLayout(Dlg))
          base.SetObjValue(Dlg);
      }
      finally
      {
        Dlg.Free();
      }
    }

    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paSubProperties | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paDialog | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paMultiSelect;

    public TLMDTextAndGlyphProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }
  // TLMDTextAndGlyphProperty

  /// <summary>
  /// Implements a property editor which shows the DateTime format editor
  /// </summary>
  public class TLMDDateTimeFormatProperty : TStringProperty
  {
    public class TLMDDateTimeFormatPropertyClass : Borland.Delphi.System.TClass
    {
      public static TLMDDateTimeFormatPropertyClass Instance;

      public TLMDDateTimeFormatPropertyClass()
      {
        FInstanceTypeHandle = typeof(TLMDDateTimeFormatProperty).TypeHandle;
      }

      static TLMDDateTimeFormatPropertyClass()
      {
        Instance = new TLMDDateTimeFormatPropertyClass();
      }
    }


    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paDialog;
 
    /// <summary>
    /// The string travels by ref through LMDCPGetDateTimeFormat and is stored only when the call
    /// returns true.
    /// </summary>
    public override void Edit()
    {
      string S;

      S = base.GetStrValue();
      if (LMDCPGetDateTimeFormat(ref S) )
        base.SetStrValue(S);
    }
    // Edit

    public TLMDDateTimeFormatProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }
  // TLMDDateTimeFormatProperty

  /// <summary>
  /// Implements a property editor which shows the Assistant pages to the user
  /// </summary>
  public class TLMDAssistPageProperty : TComponentProperty
  {
    /// <summary>
    /// paValueList makes the inspector show a drop-down filled by GetValues instead of a dialog.
    /// </summary>
    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paValueList;

    /// <summary>
    /// Lists the names of pages 0 to Count-1 of the first selected component, read as a TLMDAssist;
    /// when Count is 0 the drop-down is empty.
    /// </summary>
    public override void GetValues(Borland.Vcl.Classes.TGetStrProc Proc)
    {
      int i;
      TLMDAssist cmAss;

      cmAss = (GetComponent(0) as TLMDAssist);
      for (i = 0; i <= cmAss.Count - 1; i++)
        Proc(cmAss.get_Page(i).Name);
    }

    public TLMDAssistPageProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }
  // TLMDAssistPageProperty

  /// <summary>
  /// Implements a property editor which shows the ZALNETOR bevel editor (for internal use only)
  /// </summary>
  public class TLMDBevelProperty : TClassProperty, ICustomPropertyDrawing
  {
    public class TLMDBevelPropertyClass : Borland.Delphi.System.TClass
    {
      public static TLMDBevelPropertyClass Instance;

      public TLMDBevelPropertyClass()
      {
        FInstanceTypeHandle = typeof(TLMDBevelProperty).TypeHandle;
      }

      static TLMDBevelPropertyClass()
      {
        Instance = new TLMDBevelPropertyClass();
      }
    }

    /// <summary>
    /// Same sequence as the other object editors: copy the current bevel, run LMDCPGetBevel, and
    /// write it back only on true.
    /// </summary>
    public override void Edit()
    {
      TLMDBevel Dlg;

      Dlg = new TLMDBevel();
      try
      {
        Dlg.Assign((base.GetObjValue() as TLMDBevel));
        if (LMDCPGetBevel(Dlg))
          base.SetObjValue(Dlg);
      }
      finally
      {
        Dlg.Free();
      }
    }

    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paSubProperties | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paDialog | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paMultiSelect;

    /// <summary>
    /// Clears the cell and, when the value is a TLMDBevel, draws its GetSetStr summary one pixel in
    /// from the top-left corner.
    /// </summary>
    public void PropDrawValue(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
    {
      ACanvas.FillRect(ARect);
      if (base.GetObjValue() is TLMDBevel)
      {
        TLMDBevel aBevel;

        aBevel = (base.GetObjValue() as TLMDBevel);
        ACanvas.TextOut(ARect.Left + 1, ARect.Top + 1, aBevel.GetSetStr());
      }
    }

    public void PropDrawName(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
    {
      DefaultPropertyDrawName(this, ACanvas, ARect);
    }

    public TLMDBevelProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }

  public class TLMDBitmapStyleProperty : TEnumProperty
  {
    /// <summary>
    /// The ordinal is cast to TLMDBitmapStyle for the picker, and the returned style is stored as
    /// an ordinal unconditionally.
    /// </summary>
    public override void Edit()
    {
      SetOrdValue((int)LMDCPGetBitmapStyle((ZALNETORGraph.TLMDBitmapStyle)GetOrdValue()));
    }

    /// <summary>
    /// Combines a drop-down of enum names with the dialog button, and paRevertable allows the value
    /// to be reverted to its inherited state.
    /// </summary>
    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paValueList | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paDialog | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paMultiSelect | Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paRevertable;

    public TLMDBitmapStyleProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }

  public class TLMDButtonFaceProperty : TClassProperty
  {
    public class TLMDButtonFacePropertyClass : Borland.Delphi.System.TClass
    {
      public static TLMDButtonFacePropertyClass Instance;

      public TLMDButtonFacePropertyClass()
      {
        FInstanceTypeHandle = typeof(TLMDButtonFaceProperty).TypeHandle;
      }

      static TLMDButtonFacePropertyClass()
      {
        Instance = new TLMDButtonFacePropertyClass();
      }
    }

    /// <summary>
    /// Dispatches by the type of the first selected component: 3D buttons get the 3D face editor.
    /// Any other component is checked through RTTI for a class-typed published property named
    /// ButtonFaceImageList, and only then is that object passed as a TLMDCustomImageList to the
    /// face editor; otherwise Edit does nothing.
    /// </summary>
    public override void Edit()
    {
      Component aComponent;
      MemberInfo aPropInfo;

      aComponent = GetComponent(0) as Component;
      if (aComponent is TLMDCustom3DButton)
        LMDCPGetButtonFace3D(GetComponent(0) as TLMDCustom3DButton);
      else
      {
        aPropInfo = Borland.Vcl.TypInfo.Unit.GetPropInfo(Borland.Delphi.System.TObjectHelper.ClassInfo(aComponent), "ButtonFaceImageList");
        if ((aPropInfo != null) && (TTypeInfoHelper.Kind(TPropInfoHelper.PropType(aPropInfo)) == TTypeKind.tkClass))
          LMDCPGetButtonFaceMM(aComponent, (Borland.Vcl.TypInfo.Unit.GetObjectProp(GetComponent(0), aPropInfo, (ComponentClass)null) as TLMDCustomImageList));
      }
    }

    public override TPropertyAttributes GetAttributes() => Borland.Vcl.Design.DesignIntf.TPropertyAttributes.paDialog;

    public TLMDButtonFaceProperty([In] IDesigner ADesigner, int APropCount)
      : base(ADesigner, APropCount)
    {
    }
  }
}
