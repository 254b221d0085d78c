/*
 * Supplies design-time context-menu editors for shape, dialog, starter, edge, fill, form, display,
 * styler, hiding, hint and image-list components. Each editor numbers its verbs through
 * GetVerbCount and GetVerb, and ExecuteVerb dispatches on the same index to flip a Boolean
 * property, run a property-editing helper or apply fixed settings. Most verbs then call Modified
 * on the designer cast to IDesigner60, and a helper returning false ends the verb before that call
 * so nothing is reported. Each editor nests a factory whose static constructor builds one Instance
 * recording the editor's type handle, and each editor's static constructor runs pLMDCE.Unit's
 * class constructor, which owns the BoolStr table used to suffix toggle captions.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl.Windows;
using Borland.Vcl.Types;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Design.DesignWindows;
using Borland.Vcl.Design.DesignEditors;
using static ZALNETOR.Vcl.LMDCPGet.Unit;
using Borland.Vcl.Design.DesignIntf;
using ZALNETOR.Vcl.ZALNETORBaseShape;
using ZALNETOR.Vcl.ZALNETORBaseDialog;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Forms;
using ZALNETOR.Vcl.ZALNETORStarter;
using ZALNETOR.Vcl.ZALNETORDrawEdge;
using ZALNETOR.Vcl.ZALNETORFill;
using ZALNETOR.Vcl.ZALNETORFormA;
using ZALNETOR.Vcl.ZALNETORFormDisplay;
using ZALNETOR.Vcl.ZALNETORFormStyler;
using ZALNETOR.Vcl.pZALNETORHideNonVC;
using ZALNETOR.Vcl.ZALNETORHideNonVC;
using ZALNETOR.Vcl.ZALNETORCustomFormFill;
using ZALNETOR.Vcl.ZALNETORFormFill;
using ZALNETOR.Vcl.ZALNETORBack;
using ZALNETOR.Vcl.ZALNETORHint;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl.ZALNETORImageList;

namespace ZALNETOR.Vcl.pLMDCE {
  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> shapes.</para></summary>
  /// <remarks>
  /// <list type="bullet">
  /// <item><description>The component editors provide a context menu with useful functions for every shape component. Clicking on the color button <image url="..\..\Borland.Vcl.Design.DesignWindows.TColorButton.bmp"/> in a component editor will show the TPenDialog, TBrushDialog, TFontDialog, TGradientEdtDlg and TImageListDlg dialogs. So it's possible to change the current property values easy in the IDE.</description></item>
  /// </list>
  /// </remarks>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDCustomShapeComponentEditor: TComponentEditor {
    /// <summary>
    /// Factory object for this editor: its constructor stores the editor's type handle in
    /// FInstanceTypeHandle, and the static constructor creates the single shared Instance before
    /// any member of the factory is used.
    /// </summary>
    public class CustomShapeComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static CustomShapeComponentEditorFactory Instance;

        public CustomShapeComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDCustomShapeComponentEditor).TypeHandle;
        }

        static CustomShapeComponentEditorFactory()
        {
            Instance = new CustomShapeComponentEditorFactory();
        }
    }

    /// <summary>
    /// Verb indices follow GetVerb and GetVerbCount exactly, so a change to one switch must be
    /// mirrored in the other two. Helpers that return false stop the verb early and skip Modified;
    /// plain assignments and toggles fall through to it.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      var LocShape = (this.Component as TLMDBaseShape);
      switch (Index)
      {
        case 0:
          // The same Teeth test as GetVerb decides whether index 0 edits the teeth object or picks
          // a new shape value.
          if(((this.Component as TLMDBaseShape)).Teeth != null)
          {
            if(!LMDCPGetTeeth(LocShape.Teeth)) return;
          }
          else LocShape.Shape = LMDCPGetShape(LocShape.Shape);
          break;
        case 1:
          if(!LMDCPGetBrush(LocShape.Brush)) return;
          break;
        case 2:
          if(!LMDCPGetZALNETORCaption(LocShape.Caption,true)) return;
          break;
        case 3:
          if(!LMDCPGetShadow(LocShape.Shadow)) return;
          break;
        case 4:
          // Flipping Square also changes the caption GetVerb builds for index 4, because that
          // caption is read from the current value.
          LocShape.Square = !LocShape.Square;
          break;
        case 5:
          // Index 5 is mode dependent: in scmTeethFill mode it edits ShapeFill, otherwise it edits
          // the simple bevel; GetVerb applies the same test so the label matches the action.
          if(LocShape.Mode == TLMDShapeControlMode.scmTeethFill) 
          {
            if(!LMDCPGetShapeFill(((this.Component as TLMDBaseShape)).ShapeFill)) return;
          }
          else if(!LMDCPGetSimpleBevel(LocShape.Bevel)) return; 
          break;
        case 6:
          // Index 6 is only offered when GetVerbCount returns 7, that is in scmShapeFill mode.
          if(!LMDCPGetShapeFill(((this.Component as TLMDBaseShape)).ShapeFill)) return;
          break;
      }
      ((IDesigner60)Designer).Modified();
    }

    /// <summary>
    /// Captions for the shape menu; cases 0 and 5 read the component's current state, so the menu
    /// text can change between openings.
    /// </summary>
    public override string GetVerb (int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          if(((this.Component as TLMDBaseShape)).Teeth != null) Result = "Teeth"; else Result = "Shape";
          break;
        case 1:
          Result = "Brush";
          break;
        case 2:
          Result = "Caption";
          break;
        case 3:
          Result = "Shadow";
          break;
        case 4:
          // The Boolean picks entry 0 or 1 of BoolStr, which is converted from a short string and
          // appended; with Square true the caption is "Square" followed by BoolStr[1].
          Result = "Square" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDBaseShape)).Square ? 1: 0]);
          break;
        case 5:
          if(((this.Component as TLMDBaseShape)).Mode == TLMDShapeControlMode.scmTeethFill) Result = "ShapeFill";
          else Result = "Bevel";
          break;
        case 6:
          Result = "ShapeFill";
          break;
      }
      return Result;
    }

    /// <summary>
    /// Mode scmShapeFill gives 7 verbs, indices 0 to 6, with index 5 labelled "Bevel" and index 6
    /// "ShapeFill". Otherwise a non-null Teeth gives 5, so index 5 is hidden, and a null Teeth
    /// gives 6. For example, scmTeethFill mode with Teeth set shows only indices 0 to 4.
    /// </summary>
    public override int GetVerbCount() {
      var LocShape = (this.Component as TLMDBaseShape);
      if(LocShape.Mode == TLMDShapeControlMode.scmShapeFill) return 7;
      else if(LocShape.Teeth != null) return 5; else return 6;
    }
    
    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDCustomShapeComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    /// <summary>
    /// Forces pLMDCE.Unit's static initialization before this editor is used, so BoolStr and
    /// LMDCPGetColorCP's unit are ready when GetVerb or ExecuteVerb first touch them.
    /// </summary>
    static TLMDCustomShapeComponentEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> dialog components.</para></summary>
  /// <remarks>
  /// <list type="bullet">
  /// <item><description>The component editors provide a context menu with useful functions for every dialog component.</description></item>
  /// </list>
  /// </remarks>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDDlgEditor: TComponentEditor {
    /// <summary>
    /// Factory for the dialog editor; same pattern as the other nested factories, with the shared
    /// Instance created in the static constructor.
    /// </summary>
    public class DlgEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static DlgEditorFactory Instance;

        public DlgEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDDlgEditor).TypeHandle;
        }

        static DlgEditorFactory()
        {
            Instance = new DlgEditorFactory();
        }
    }

    /// <summary>
    /// Index 0 only runs the dialog as a preview and reports no modification. Index 1 edits the
    /// image list, list index and image index together.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      switch (Index)
      {
        case 0:
          (this.Component as TLMDBaseDialog).Execute();
          break;
        case 1:
          var LocDlg = (this.Component as TLMDBaseDialog);
          // Current values are copied into ushort locals because LMDCPGetIMLExt takes them by
          // reference in that type; the component is untouched until the helper returns true.
          ushort TmpIndex = (ushort)LocDlg.ListIndex;
          ushort TmpImgIndex = (ushort)LocDlg.ImageIndex;
          TLMDCustomImageList TmpList = LocDlg.ImageList;
          // The designer is passed so the helper can work with the form being designed; on false
          // the three locals are discarded and Modified is not called.
          if(pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer,ref TmpList, ref TmpIndex, ref TmpImgIndex))
          {
            LocDlg.ImageList = TmpList;
            LocDlg.ListIndex = TmpIndex;
            LocDlg.ImageIndex = TmpImgIndex;
            ((IDesigner60)Designer).Modified();
          }
          break;
      }
    }

    public override string GetVerb (int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          // The test-dialog caption is loaded as a resource string from pZALNETORPeCst.Unit rather
          // than written inline like the other captions.
          Result = Borland.Delphi.System.Unit.LoadResString(typeof(pZALNETORPeCst.Unit), pZALNETORPeCst.Unit.IDS_TESTDIALOG);
          break;
        case 1:
          Result = "ImageList";
          break;
      }
      return Result;
    }

    /// <summary>
    /// Fixed at two, matching the two cases handled in ExecuteVerb and GetVerb.
    /// </summary>
    public override int GetVerbCount() => 2;
    
    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDDlgEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    /// <summary>
    /// Runs pLMDCE.Unit's class constructor, as every editor here does, before this type is first
    /// used.
    /// </summary>
    static TLMDDlgEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> depend components.</para></summary>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDStarterEditor: TComponentEditor {
    /// <summary>
    /// Factory for the starter editor; the static constructor creates the single Instance bound to
    /// TLMDStarterEditor's type handle.
    /// </summary>
    public class TLMDStarterEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static TLMDStarterEditorFactory Instance;

        public TLMDStarterEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDStarterEditor).TypeHandle;
        }

        static TLMDStarterEditorFactory()
        {
            Instance = new TLMDStarterEditorFactory();
        }
    }

    /// <summary>
    /// Index 0 flips AutoStart; index 1 edits StartTime in place through LMDCPGetDateTime and
    /// leaves without Modified if that helper returns false.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      var LocStarter = (this.Component as TLMDStarter);
      switch (Index)
      {
        case 0:
          LocStarter.AutoStart = !LocStarter.AutoStart;
          break;
        case 1:
          if(!LMDCPGetDateTime(LocStarter.StartTime)) return;
          break;
      }
      ((IDesigner60)Designer).Modified();
    }

    public override string GetVerb(int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          // Caption reflects the current AutoStart value through BoolStr[0] or BoolStr[1].
          Result = "Autostart" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDStarter)).AutoStart ? 1: 0]);
          break;
        case 1:
          Result = "StartTime";
          break;
      }
      return Result;
    }

    public override int GetVerbCount() => 2;

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDStarterEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDStarterEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> shapes.</para></summary>
  /// <remarks>
  /// <list type="bullet">
  /// <item><description>The component editors provide a context menu with useful functions for every shape component. Clicking on the color button <image url="..\..\Borland.Vcl.Design.DesignWindows.TColorButton.bmp"/> in a component editor will show the TPenDialog, TBrushDialog, TFontDialog, TGradientEdtDlg and TImageListDlg dialogs. So it's possible to change the current property values easy in the IDE.</description></item>
  /// </list>
  /// </remarks>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDDrawEdgeComponentEditor: TComponentEditor {
    /// <summary>
    /// Factory for the edge editor; follows the same Instance pattern as the other factories.
    /// </summary>
    public class TLMDDrawEdgeComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static TLMDDrawEdgeComponentEditorFactory Instance;

        public TLMDDrawEdgeComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDDrawEdgeComponentEditor).TypeHandle;
        }

        static TLMDDrawEdgeComponentEditorFactory()
        {
            Instance = new TLMDDrawEdgeComponentEditorFactory();
        }
    }

    /// <summary>
    /// Index 0 flips Filled. Indices 1 and 2 share one case that turns the component into an etched
    /// edge line and then choose orientation from Index.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      var LocLine = (this.Component as TLMDDrawEdge);
      switch (Index)
      {
        case 0:
          LocLine.Filled = !LocLine.Filled;
          break;
        case 1:
        case 2:
          LocLine.Style = TLMDDrawEdgeStyle.esEdge;
          LocLine.EdgeStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDEdgeStyle.etEtched;
          // Only one dimension is forced to 3 pixels; for a horizontal line Width keeps its value,
          // and for a vertical line Height does.
          if(Index == 1) 
          {
            LocLine.FrameSides = ZALNETOR.Vcl.ZALNETORGraph.TLMDFrameSides.fsTop;
            LocLine.Height = 3;
          }
          else 
          {
            LocLine.FrameSides = ZALNETOR.Vcl.ZALNETORGraph.TLMDFrameSides.fsLeft;
            LocLine.Width = 3;
          }
          break;
      }
      ((IDesigner60)Designer).Modified();
    }

    public override string GetVerb(int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          // Caption shows the current Filled state using BoolStr.
          Result = "Filled" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDDrawEdge)).Filled ? 1: 0]);
          break;
        case 1:
          Result = "Horizontal Line";
          break;
        case 2:
          Result = "Vertical Line";
          break;
      }
      return Result;
    }

    /// <summary>
    /// Three verbs: the Filled toggle and the two line presets.
    /// </summary>
    public override int GetVerbCount() => 3;

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDDrawEdgeComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDDrawEdgeComponentEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> depend components.</para></summary>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDFillComponentEditor: TComponentEditor {
    /// <summary>
    /// Factory for the fill editor; its static Instance records TLMDFillComponentEditor's type
    /// handle.
    /// </summary>
    public class FillComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static FillComponentEditorFactory Instance;

        public FillComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDFillComponentEditor).TypeHandle;
        }

        static FillComponentEditorFactory()
        {
            Instance = new FillComponentEditorFactory();
        }
    }

    /// <summary>
    /// Cases 1 to 3 edit sub-objects in place and return early on false; cases 0 and 4 always reach
    /// Modified.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      var LocFill = (this.Component as TLMDFill);
      switch (Index)
      {
        case 0:
          ushort TmpIndex = (ushort)LocFill.ListIndex;
          ushort TmpImgIndex = (ushort)LocFill.ImageIndex;
          TLMDCustomImageList TmpList = LocFill.ImageList;
          // Unlike the dialog editor, a false result here only skips the write-back; execution
          // still breaks out of the switch and calls Modified.
          if(pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer,ref TmpList, ref TmpIndex, ref TmpImgIndex))
          {
            LocFill.ImageList = TmpList;
            LocFill.ListIndex = TmpIndex;
            LocFill.ImageIndex = TmpImgIndex;
          }
          break;
        case 1:
          if(!LMDCPGetFillObject(LocFill.FillObject)) return;
          break;
        case 2:
          if(!LMDCPGetBevel(LocFill.Bevel)) return;
          break;
        case 3:
          if(!LMDCPGetZALNETORCaption(LocFill.Caption,true)) return;
          break;
        case 4:
          // LMDCPGetColorCP takes the current color and returns the color to store; its result is
          // assigned unconditionally.
          LocFill.Color = pLMDCE.Unit.LMDCPGetColorCP(LocFill.Color);
          break;
      }
      ((IDesigner60)Designer).Modified();
    }

    public override string GetVerb (int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          Result = "ImageList";
          break;
        case 1:
          Result = "FillObject";
          break;
        case 2:
          Result = "Bevel";
          break;
        case 3:
          Result = "Caption";
          break;
        case 4:
          Result = "Color";
          break;
      }
      return Result;
    }

    /// <summary>
    /// Five verbs, indices 0 to 4 in the order listed by GetVerb.
    /// </summary>
    public override int GetVerbCount() => 5;

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDFillComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDFillComponentEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> skinned form components.</para></summary>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDFormFillComponentEditor: TComponentEditor {
    /// <summary>
    /// Factory for the form fill editor; the single Instance is created once in the static
    /// constructor.
    /// </summary>
    public class FormFillComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static FormFillComponentEditorFactory Instance;

        public FormFillComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDFormFillComponentEditor).TypeHandle;
        }

        static FormFillComponentEditorFactory()
        {
            Instance = new FormFillComponentEditorFactory();
        }
    }

    /// <summary>
    /// LocFill is typed as TLMDCustomFormFill and serves the DefaultFill and Enabled toggles. Index
    /// 0 depends on the concrete type, and index 3 exists only for TLMDFormFill.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      var LocFill = (this.Component as TLMDCustomFormFill);
      switch (Index)
      {
        case 0:
          // A TLMDFormFill edits its FillObject here; any other component is cast to TLMDBack and
          // gets the image-list picker instead, which matches GetVerb's "FillObject" or
          // "ImageList" label.
          if((this.Component) is TLMDFormFill)
          {
            if(!LMDCPGetFillObject((this.Component as TLMDFormFill).FillObject)) return;
          }
          else
          {
            var TmpFill = (this.Component as TLMDBack);
            ushort TmpIndex = (ushort)TmpFill.ListIndex;
            ushort TmpImgIndex = (ushort)TmpFill.ImageIndex;
            TLMDCustomImageList TmpList = TmpFill.ImageList;
            // On a false result the TLMDBack is left as it was, but Modified is still called after
            // the switch.
            if(pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer,ref TmpList, ref TmpIndex, ref TmpImgIndex))
            {
              TmpFill.ImageList = TmpList;
              TmpFill.ListIndex = TmpIndex;
              TmpFill.ImageIndex = TmpImgIndex;
            }
          }
          break;
        case 1:
          LocFill.DefaultFill = !LocFill.DefaultFill;
          break;
        case 2:
          LocFill.Enabled = !LocFill.Enabled;
          break;
        case 3:
          // Reached only when GetVerbCount returned 4, so the component is a TLMDFormFill here,
          // which also carries image-list properties.
          var TmpFill1 = (this.Component as TLMDFormFill);
          ushort TmpIndex1 = (ushort)TmpFill1.ListIndex;
          ushort TmpImgIndex1 = (ushort)TmpFill1.ImageIndex;
          TLMDCustomImageList TmpList1 = TmpFill1.ImageList;
          if(pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer,ref TmpList1, ref TmpIndex1, ref TmpImgIndex1))
          {
            TmpFill1.ImageList = TmpList1;
            TmpFill1.ListIndex = TmpIndex1;
            TmpFill1.ImageIndex = TmpImgIndex1;
          }
          break;
      }
      ((IDesigner60)Designer).Modified();
    }

    public override string GetVerb (int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          if((this.Component) is TLMDFormFill) Result = "FillObject"; else Result = "ImageList";
          break;
        case 1:
          Result = "DefaultFill" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDCustomFormFill)).DefaultFill ? 1: 0]);
          break;
        case 2:
          Result = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDCustomFormFill)).Enabled ? 1: 0]);
          break;
        case 3:
          Result = "ImageList";
          break;
      }
      return Result;
    }

    /// <summary>
    /// Starts at 3 verbs and adds the fourth, the second "ImageList" entry, only for TLMDFormFill;
    /// a TLMDBack therefore shows ImageList, DefaultFill and Enabled.
    /// </summary>
    public override int GetVerbCount() {
      int Result = 3;
      if((this.Component) is TLMDFormFill) Result++;
      return Result;
    }

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDFormFillComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDFormFillComponentEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> skinned form components.</para></summary>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDFormComponentEditor: TComponentEditor {
    /// <summary>
    /// Factory for the form editor; same single-Instance pattern as the other factories.
    /// </summary>
    public class FormComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static FormComponentEditorFactory Instance;

        public FormComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDFormComponentEditor).TypeHandle;
        }

        static FormComponentEditorFactory()
        {
            Instance = new FormComponentEditorFactory();
        }
    }

    /// <summary>
    /// The TLMDForm component supplies the settings, and the form that owns it supplies the current
    /// position and size. Index 1 toggles the component's own Enabled value, which GetVerb
    /// reports.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      var LocZALNETORForm = ((this.Component) as TLMDForm);
      // The owning form supplies the live bounds used by indices 2 to 4; it is read even for verbs
      // that don't need it.
      var LocForm = TComponentHelper.get_Owner(this.Component) as TForm;
      switch (Index)
      {
        case 0:
          LocZALNETORForm.AcceptFiles = !LocZALNETORForm.AcceptFiles;
          break;
        case 1:
          LocZALNETORForm.Enabled = !LocZALNETORForm.Enabled;
          break;
        case 2:
          // A minimized window ends the verb without storing anything or calling Modified, so
          // minimized bounds are never captured.
          if(LocForm.WindowState == TWindowState.wsMinimized) return;
          // The third and fourth arguments are the form's Width and Height; a form at 100,50 sized
          // 400 by 300 stores Rect(100, 50, 400, 300).
          LocZALNETORForm.SetMaximizedRect(Borland.Vcl.Types.Unit.Rect(LocForm.Left,LocForm.Top,LocForm.Width,LocForm.Height));
          break;
        case 3:
          if(LocForm.WindowState == TWindowState.wsMinimized) return;
          // Records the current form size as the tracking maximum; index 4 does the same for the
          // minimum.
          LocZALNETORForm.SetTrackMaxValues(Borland.Vcl.Types.Unit.Point(LocForm.Width,LocForm.Height));
          break;
        case 4:
          if(LocForm.WindowState == TWindowState.wsMinimized) return;
          LocZALNETORForm.SetTrackMinValues(Borland.Vcl.Types.Unit.Point(LocForm.Width,LocForm.Height));
          break;
        case 5:
          // Reset writes zero for the maximized rectangle and both tracking sizes, and it runs
          // regardless of the window state.
          LocZALNETORForm.SetMaximizedRect(Borland.Vcl.Types.Unit.Rect(0,0,0,0));
          LocZALNETORForm.SetTrackMaxValues(Borland.Vcl.Types.Unit.Point(0,0));
          LocZALNETORForm.SetTrackMinValues(Borland.Vcl.Types.Unit.Point(0,0));
          break;
      }
      ((IDesigner60)Designer).Modified();
    }

    public override string GetVerb (int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          Result = "AcceptFiles" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDForm)).AcceptFiles ? 1: 0]);
          break;
        case 1:
          Result = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDForm)).Enabled ? 1: 0]);
          break;
        case 2:
          Result = "Set maximized values";
          break;
        case 3:
          Result = "Set TrackMaxWidth + Height";
          break;
        case 4:
          Result = "Set TrackMinWidth + Height";
          break;
        case 5:
          Result = "Reset";
          break;
      }
      return Result;
    }

    /// <summary>
    /// Six verbs, indices 0 to 5, matching the GetVerb captions.
    /// </summary>
    public override int GetVerbCount() => 6;

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDFormComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDFormComponentEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> form display components.</para></summary>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDFormDisplayComponentEditor: TComponentEditor {
    /// <summary>
    /// Factory for the form display editor; its static constructor creates the one Instance.
    /// </summary>
    public class FormDisplayComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static FormDisplayComponentEditorFactory Instance;

        public FormDisplayComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDFormDisplayComponentEditor).TypeHandle;
        }

        static FormDisplayComponentEditorFactory()
        {
            Instance = new FormDisplayComponentEditorFactory();
        }
    }

    /// <summary>
    /// Index 0 edits the bevel and returns early on false; index 1 replaces the color; indices 2 to
    /// 4 flip Booleans whose state GetVerb shows.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      var LocDisplay = (this.Component as TLMDFormDisplay);
      switch (Index)
      {
        case 0:
          if(!LMDCPGetBevel(LocDisplay.Bevel)) return;
          break;
        case 1:
          LocDisplay.Color = pLMDCE.Unit.LMDCPGetColorCP(LocDisplay.Color);
          break;
        case 2:
          LocDisplay.Enabled = !LocDisplay.Enabled;
          break;
        case 3:
          LocDisplay.SaveResources = !LocDisplay.SaveResources;
          break;
        case 4:
          LocDisplay.UseResForms = !LocDisplay.UseResForms;
          break;
      }
      ((IDesigner60)Designer).Modified();
    }

    public override string GetVerb (int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          Result = "Bevel";
          break;
        case 1:
          Result = "Color";
          break;
        case 2:
          // Cases 2 to 4 append the current state of each Boolean through BoolStr.
          Result = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDFormDisplay)).Enabled ? 1: 0]);
          break;
        case 3:
          Result = "SaveResources" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDFormDisplay)).SaveResources ? 1: 0]);
          break;
        case 4:
          Result = "UseResForms" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDFormDisplay)).UseResForms ? 1: 0]);
          break;
      }
      return Result;
    }

    public override int GetVerbCount() => 5;

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDFormDisplayComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDFormDisplayComponentEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> form styler components.</para></summary>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDFormStylerComponentEditor: TComponentEditor {
    /// <summary>
    /// Factory for the form styler editor; the Instance holds TLMDFormStylerComponentEditor's type
    /// handle.
    /// </summary>
    public class FormStylerComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static FormStylerComponentEditorFactory Instance;

        public FormStylerComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDFormStylerComponentEditor).TypeHandle;
        }

        static FormStylerComponentEditorFactory()
        {
            Instance = new FormStylerComponentEditorFactory();
        }
    }

    /// <summary>
    /// Indices 0 to 2 toggle Enabled or edit the two font objects. Indices 3 to 7 each flip one
    /// flag in Options: the flag is tested through the enum, then the byte value is cleared with an
    /// inverted mask or set with the mask.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      var LocStyler = (this.Component as TLMDFormStyler);
      switch (Index)
      {
        case 0:
          LocStyler.Enabled = !LocStyler.Enabled;
          break;
        case 1:
          if(!LMDCPGetFont(LocStyler.Font)) return;
          break;
        case 2:
          if(!LMDCPGetFont3D(LocStyler.Font3D)) return;
          break;
        case 3:
          // Each literal mask is paired with the flag tested on the same line, so changing a
          // flag's value requires changing both. For example, a byte value of 3 with the flag set
          // becomes 3 & ~1 = 2.
          if((LocStyler.Options & TLMDFormStyleOptions.fsAdjustRect) != 0) LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options & ~1);
          else LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options | 1);
          break;
        case 4:
          if((LocStyler.Options & TLMDFormStyleOptions.fsUseDefaultFont) != 0) LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options & ~2);
          else LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options | 2);
          break;
        case 5:
          // Masks 1, 2, 8, 16 and 32 are used across indices 3 to 7; no verb here touches mask 4.
          if((LocStyler.Options & TLMDFormStyleOptions.fsInactiveGradient) != 0) LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options & ~8);
          else LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options | 8);
          break;
        case 6:
          if((LocStyler.Options & TLMDFormStyleOptions.fsDrawCaptionEvent) != 0) LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options & ~16);
          else LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options | 16);
          break;
        case 7:
          if((LocStyler.Options & TLMDFormStyleOptions.fsUseFormCaption) != 0) LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options & ~32);
          else LocStyler.Options = (ZALNETOR.Vcl.ZALNETORFormStyler.TLMDFormStyleOptions)((byte)LocStyler.Options | 32);
          break;
      }
      ((IDesigner60)Designer).Modified();
    }

    public override string GetVerb (int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          Result = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDFormStyler)).Enabled ? 1: 0]);
          break;
        case 1:
          Result = "Font";
          break;
        case 2:
          Result = "Font3D";
          break;
        case 3:
          // Cases 3 to 7 report each flag with the same bit test ExecuteVerb uses, so a label
          // always shows the state its verb will flip.
          Result = "AdjustRect" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[(((this.Component as TLMDFormStyler)).Options & TLMDFormStyleOptions.fsAdjustRect) != 0 ? 1: 0]);
          break;
        case 4:
          Result = "UseDefaultFont" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[(((this.Component as TLMDFormStyler)).Options & TLMDFormStyleOptions.fsUseDefaultFont) != 0 ? 1: 0]);
          break;
        case 5:
          Result = "InactiveGradient" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[(((this.Component as TLMDFormStyler)).Options & TLMDFormStyleOptions.fsInactiveGradient) != 0 ? 1: 0]);
          break;
        case 6:
          Result = "DrawCaptionEvent" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[(((this.Component as TLMDFormStyler)).Options & TLMDFormStyleOptions.fsDrawCaptionEvent) != 0 ? 1: 0]);
          break;
        case 7:
          Result = "UseFormCaption" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[(((this.Component as TLMDFormStyler)).Options & TLMDFormStyleOptions.fsUseFormCaption) != 0 ? 1: 0]);
          break;
      }
      return Result;
    }

    /// <summary>
    /// Eight verbs, indices 0 to 7.
    /// </summary>
    public override int GetVerbCount() => 8;

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDFormStylerComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDFormStylerComponentEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> depend components.</para></summary>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDHideNonVCEditor: TComponentEditor {
    /// <summary>
    /// Factory for the hide editor; the shared Instance is created in the static constructor.
    /// </summary>
    public class HideNonVCEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static HideNonVCEditorFactory Instance;

        public HideNonVCEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDHideNonVCEditor).TypeHandle;
        }

        static HideNonVCEditorFactory()
        {
            Instance = new HideNonVCEditorFactory();
        }
    }

    /// <summary>
    /// One form, kept in a unit-level field, serves every hide editor: it is created once with
    /// Application as owner and reused afterwards. Each call repoints it at this editor's Designer
    /// and component, then runs Initialize, Show and UpdateSelection in that order. Index is
    /// ignored, and Modified is not called here.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      if(pZALNETORHideNonVC.Unit.ZALNETORHideNonVCfrm == null) pZALNETORHideNonVC.Unit.ZALNETORHideNonVCfrm = new TLMDHideNonVCfrm(Borland.Vcl.Forms.Unit.Application);
      pZALNETORHideNonVC.Unit.ZALNETORHideNonVCfrm.Designer = Designer;
      pZALNETORHideNonVC.Unit.ZALNETORHideNonVCfrm.DComponent = (this.Component as TLMDHideNonVC);
      pZALNETORHideNonVC.Unit.ZALNETORHideNonVCfrm.Initialize();
      pZALNETORHideNonVC.Unit.ZALNETORHideNonVCfrm.Show();
      pZALNETORHideNonVC.Unit.ZALNETORHideNonVCfrm.UpdateSelection();
    }

    public override string GetVerb(int Index) {
      string Result = default(string);
      // Any index other than 0 leaves the result as the default null string.
      if(Index == 0) Result = "Editor";
      return Result;
    }

    public override int GetVerbCount() => 1;

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDHideNonVCEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDHideNonVCEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> hint components.</para></summary>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDHintComponentEditor: TComponentEditor {
    /// <summary>
    /// Factory for the hint editor; same single-Instance pattern as the other factories.
    /// </summary>
    public class HintComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static HintComponentEditorFactory Instance;

        public HintComponentEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDHintComponentEditor).TypeHandle;
        }

        static HintComponentEditorFactory()
        {
            Instance = new HintComponentEditorFactory();
        }
    }

    /// <summary>
    /// Bevel and the two font verbs edit sub-objects and return on false; Color and Enabled are
    /// assigned directly and always reach Modified.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      var LocHint = (this.Component as TLMDHint);
      switch (Index)
      {
        case 0:
          if(!LMDCPGetBevel(LocHint.Bevel)) return;
          break;
        case 1:
          LocHint.Color = pLMDCE.Unit.LMDCPGetColorCP(LocHint.Color);
          break;
        case 2:
          LocHint.Enabled = !LocHint.Enabled;
          break;
        case 3:
          if(!LMDCPGetFont(LocHint.Font)) return;
          break;
        case 4:
          if(!LMDCPGetFont3D(LocHint.Font3D)) return;
          break;
      }
      ((IDesigner60)Designer).Modified();
    }

    public override string GetVerb (int Index) {
      string Result = default(string);
      switch (Index)
      {
        case 0:
          Result = "Bevel";
          break;
        case 1:
          Result = "Color";
          break;
        case 2:
          // Only the Enabled caption carries a state suffix from BoolStr.
          Result = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(pLMDCE.Unit.BoolStr[((this.Component as TLMDHint)).Enabled ? 1: 0]);
          break;
        case 3:
          Result = "Font";
          break;
        case 4:
          Result = "Font3D";
          break;
      }
      return Result;
    }

    /// <summary>
    /// Five verbs, indices 0 to 4.
    /// </summary>
    public override int GetVerbCount() => 5;

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDHintComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDHintComponentEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }

  /// <summary><para>Contains package level classes, functions and procedures to provide the <b>IDE</b> component editors for <b>ZALNETOR</b> depend components.</para></summary>
  /// <category index="40">Package ZALNETORPkReg</category>
  public class TLMDImageListEditor: TComponentEditor {
    /// <summary>
    /// Factory for the image list editor; its static Instance records TLMDImageListEditor's type
    /// handle.
    /// </summary>
    public class ImageListEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
    {
        public static ImageListEditorFactory Instance;

        public ImageListEditorFactory()
        {
            FInstanceTypeHandle = typeof(TLMDImageListEditor).TypeHandle;
        }

        static ImageListEditorFactory()
        {
            Instance = new ImageListEditorFactory();
        }
    }

    /// <summary>
    /// The single verb ignores Index, and Modified is called only when LMDCPGetImageList reports a
    /// change by returning true.
    /// </summary>
    public override void ExecuteVerb(int Index) {
      if(pZALNETORDsgnCPGet.Unit.LMDCPGetImageList((this.Component as TLMDImageList))) ((IDesigner60)Designer).Modified();
    }

    /// <summary>
    /// Returns "Editor" for any index; GetVerbCount limits the menu to index 0.
    /// </summary>
    public override string GetVerb(int Index) => "Editor";

    public override int GetVerbCount() => 1;

    /// <summary>Class Constructor</summary>
    /// <param name="AComponent">Component the component editor operates on.</param>
    /// <param name="ADesigner">Requires an IDesigner interface to implement proper design functions.</param>
    public TLMDImageListEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner): base(AComponent, ADesigner) { }
    static TLMDImageListEditor() => RuntimeHelpers.RunClassConstructor(typeof(pLMDCE.Unit).TypeHandle);
  }
}
