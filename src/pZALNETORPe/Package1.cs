/*
 * Design-time property editors that connect the package's dialogs to the IDE's Object Inspector.
 * Most editors for object-valued properties copy the current value into a temporary instance and
 * let a dialog change the copy. They write the copy back with SetObjValue only on success and free
 * it in a finally block. The date list and point list editors pass the live object instead, and
 * the memo lines editor copies only its text. String editors read with GetStrValue, show a modal
 * dialog and store the result with SetStrValue.
 */
namespace ZALNETOR.Vcl.pZALNETORPe
{
   using System;
   using System.Drawing;
   using System.Windows.Forms;
   using System.ComponentModel;
   using Borland.Delphi;
   using Borland.Delphi.System;
   using Borland.Vcl;
   using Borland.Vcl.Classes;
   using Borland.Vcl.Consts;
   using Borland.Vcl.Forms;
   using Borland.Vcl.Messages;
   using Borland.Vcl.SysUtils;
   using Borland.Vcl.Windows;
   using Borland.Studio.ToolsAPI;
   using Borland.Vcl.Design;
   using Borland.Vcl.Design.VCLEditors;
   using Borland.Vcl.Design.DesignIntf;
   using Borland.Vcl.Design.DesignEditors;

   using ZALNETOR.Vcl.LMDCPGet;
   using ZALNETOR.Vcl.pZALNETORWaveEditorDlg;
#region class TLMDShapeFillProperty

   public class TLMDShapeFillProperty : TClassProperty, ICustomPropertyDrawing
   {
      /// <summary>
      /// Class-reference object for the editor: the constructor records the editor's type handle,
      /// and the static constructor builds the single shared Instance the first time the nested
      /// type is used. The same shape repeats in most editors below.
      /// </summary>
      public class TLMDShapeFillPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDShapeFillPropertyClass Instance;

         public TLMDShapeFillPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDShapeFillProperty).TypeHandle;
         }

         static TLMDShapeFillPropertyClass()
         {
            Instance = new TLMDShapeFillPropertyClass();
         }
      }

      /// <summary>
      /// Edits a copy, so cancelling the dialog leaves the component's fill unchanged. The copy is
      /// freed in every case, including after SetObjValue has been called with it.
      /// </summary>
      public override void Edit()
      {
         ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill vZALNETORShapeFill;

         vZALNETORShapeFill = new ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill();

         try
         {
            // The as cast yields null when the property holds some other type, so Assign receives
            // null in that case.
            vZALNETORShapeFill.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill);

            if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetShapeFill(vZALNETORShapeFill))
               SetObjValue(vZALNETORShapeFill);
         }
         finally
         {
            vZALNETORShapeFill.Free();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         // paDialog shows the ellipsis button that calls Edit, and paSubProperties lets the
         // property expand into its own fields. paMultiSelect keeps the editor available when
         // several components are selected.
         return TPropertyAttributes.paDialog | TPropertyAttributes.paSubProperties | TPropertyAttributes.paMultiSelect;
      }

      /// <summary>
      /// Custom drawing for the value column: the rectangle is cleared first, then text is drawn
      /// only for a shape fill value. Any other value leaves a blank cell.
      /// </summary>
      public void PropDrawValue(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
      {
         ACanvas.FillRect(ARect);

         if (GetObjValue() is ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill)
         {
            ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill vZALNETORShapeFill = GetObjValue() as ZALNETOR.Vcl.ZALNETORShapeFill.TLMDShapeFill;
            // Text starts one pixel in from the cell's left and top edges.
            ACanvas.TextOut(ARect.Left + 1, ARect.Top + 1, vZALNETORShapeFill.GetSetStr());
         }
      }

      public void PropDrawName(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect, bool ASelected)
      {
         // The name column uses the default drawing; only the value column is customised.
         Borland.Vcl.Design.VCLEditors.Unit.DefaultPropertyDrawName(this, ACanvas, ARect);
      }

      public TLMDShapeFillProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDSimpleBevelProperty

   public class TLMDSimpleBevelProperty : TClassProperty
   {
      public class TLMDSimpleBevelPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDSimpleBevelPropertyClass Instance;

         public TLMDSimpleBevelPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDSimpleBevelProperty).TypeHandle;
         }

         static TLMDSimpleBevelPropertyClass()
         {
            Instance = new TLMDSimpleBevelPropertyClass();
         }
      }

      /// <summary>
      /// Same copy, edit, commit and free sequence as the shape fill editor, applied to a simple
      /// bevel.
      /// </summary>
      public override void Edit()
      {
         ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel vZALNETORSimpleBevel;

         vZALNETORSimpleBevel = new ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel();

         try
         {
            vZALNETORSimpleBevel.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel);

            if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetSimpleBevel(vZALNETORSimpleBevel))
               SetObjValue(vZALNETORSimpleBevel);
         }
         finally
         {
            vZALNETORSimpleBevel.Free();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog | TPropertyAttributes.paSubProperties | TPropertyAttributes.paMultiSelect;
      }

      public TLMDSimpleBevelProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDSmallBarProperty

   public class TLMDSmallBarProperty : TClassProperty
   {
      public class TLMDSmallBarPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDSmallBarPropertyClass Instance;

         public TLMDSmallBarPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDSmallBarProperty).TypeHandle;
         }

         static TLMDSmallBarPropertyClass()
         {
            Instance = new TLMDSmallBarPropertyClass();
         }
      }

      /// <summary>
      /// Same copy-based editing as the other class editors, here for a small bar value.
      /// </summary>
      public override void Edit()
      {
         ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar vZALNETORSmallBar;

         vZALNETORSmallBar = new ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar();

         try
         {
            vZALNETORSmallBar.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar);

            if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetSmallBar(vZALNETORSmallBar))
               SetObjValue(vZALNETORSmallBar);
         }
         finally
         {
            vZALNETORSmallBar.Free();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog | TPropertyAttributes.paSubProperties | TPropertyAttributes.paMultiSelect;
      }

      public TLMDSmallBarProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDTeethProperty

   public class TLMDTeethProperty : TClassProperty
   {
      public class TLMDTeethPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDTeethPropertyClass Instance;

         public TLMDTeethPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDTeethProperty).TypeHandle;
         }

         static TLMDTeethPropertyClass()
         {
            Instance = new TLMDTeethPropertyClass();
         }
      }

      /// <summary>
      /// Copy-based edit of the teeth setting; the stored value changes only when the dialog
      /// reports success.
      /// </summary>
      public override void Edit()
      {
         ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeeth vZALNETORTeeth;

         vZALNETORTeeth = new ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeeth();

         try
         {
            vZALNETORTeeth.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeeth);

            if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetTeeth(vZALNETORTeeth))
               SetObjValue(vZALNETORTeeth);
         }
         finally
         {
            vZALNETORTeeth.Free();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog | TPropertyAttributes.paSubProperties | TPropertyAttributes.paMultiSelect;
      }

      public TLMDTeethProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDTransparentProperty

   public class TLMDTransparentProperty : TClassProperty
   {
      public class TLMDTransparentPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDTransparentPropertyClass Instance;

         public TLMDTransparentPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDTransparentProperty).TypeHandle;
         }

         static TLMDTransparentPropertyClass()
         {
            Instance = new TLMDTransparentPropertyClass();
         }
      }

      /// <summary>
      /// Copy-based edit of the transparency setting, in the same sequence.
      /// </summary>
      public override void Edit()
      {
         ZALNETOR.Vcl.ZALNETORTransparent.TLMDTransparent vZALNETORTransparent;

         vZALNETORTransparent = new ZALNETOR.Vcl.ZALNETORTransparent.TLMDTransparent();

         try
         {
            vZALNETORTransparent.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORTransparent.TLMDTransparent);

            if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetTransparent(vZALNETORTransparent))
               SetObjValue(vZALNETORTransparent);
         }
         finally
         {
            vZALNETORTransparent.Free();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog | TPropertyAttributes.paSubProperties | TPropertyAttributes.paMultiSelect;
      }

      public TLMDTransparentProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDWaveProperty

   /// <summary>
   /// Derives from the plain property editor rather than the class property editor, so no
   /// sub-properties are offered. GetValue below supplies the text shown in the Inspector.
   /// </summary>
   public class TLMDWaveProperty : TPropertyEditor
   {
      public class TLMDWavePropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDWavePropertyClass Instance;

         public TLMDWavePropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDWaveProperty).TypeHandle;
         }

         static TLMDWavePropertyClass()
         {
            Instance = new TLMDWavePropertyClass();
         }
      }

      /// <summary>
      /// The dialog receives the live wave object, not a copy. SetLabels is called after Wave is
      /// assigned and before the dialog is shown.
      /// </summary>
      public override void Edit()
      {
         TLMDWaveEditorDlg vWaveEditorDlg;

         vWaveEditorDlg = new TLMDWaveEditorDlg(null);

         try
         {
            vWaveEditorDlg.Wave = GetObjValue() as ZALNETOR.Vcl.ZALNETORWave.TLMDWave;
            vWaveEditorDlg.SetLabels();

            // Only an OK result writes the dialog's Wave back; any other modal result leaves the
            // property as it was. The dialog is freed either way.
            if (vWaveEditorDlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
               SetObjValue(vWaveEditorDlg.Wave);
         }
         finally
         {
            vWaveEditorDlg.Free();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         // No paSubProperties here, unlike the class editors above.
         return TPropertyAttributes.paDialog | TPropertyAttributes.paMultiSelect;
      }

      public override string GetValue()
      {
         ZALNETOR.Vcl.ZALNETORWave.TLMDWave vZALNETORWave;

         vZALNETORWave = GetObjValue() as ZALNETOR.Vcl.ZALNETORWave.TLMDWave;

         // An empty wave shows the standard none text; otherwise the text is the object's class
         // name in parentheses.
         if (vZALNETORWave.Empty)
            return Borland.Vcl.Consts.Unit.srNone;
         else
            return "(" + ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ClassName(vZALNETORWave as object) + ")" as string;
      }

      public TLMDWaveProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDDateTimeProperty

   public class TLMDDateTimeProperty : TClassProperty
   {
      public class TLMDDateTimePropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDDateTimePropertyClass Instance;

         public TLMDDateTimePropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDDateTimeProperty).TypeHandle;
         }

         static TLMDDateTimePropertyClass()
         {
            Instance = new TLMDDateTimePropertyClass();
         }
      }

      /// <summary>
      /// Copy-based edit of a date-time value, in the same sequence as the shape fill editor.
      /// </summary>
      public override void Edit()
      {
         ZALNETOR.Vcl.ZALNETORDateTime.TLMDDateTime vZALNETORDateTime;

         vZALNETORDateTime = new ZALNETOR.Vcl.ZALNETORDateTime.TLMDDateTime();

         try
         {
            vZALNETORDateTime.Assign(GetObjValue() as ZALNETOR.Vcl.ZALNETORDateTime.TLMDDateTime);

            if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetDateTime(vZALNETORDateTime))
               SetObjValue(vZALNETORDateTime);
         }
         finally
         {
            vZALNETORDateTime.Free();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog | TPropertyAttributes.paSubProperties | TPropertyAttributes.paMultiSelect;
      }

      public TLMDDateTimeProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDDateListProperty

   public class TLMDDateListProperty : TClassProperty
   {
      public override void Edit()
      {
         ZALNETOR.Vcl.ZALNETORDateL.TLMDDateList DateList;

         // No copy is made: the dialog gets the component's own list, and the same object is
         // passed back to SetObjValue when the dialog reports success.
         DateList = GetObjValue() as ZALNETOR.Vcl.ZALNETORDateL.TLMDDateList;

         if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetDateList(DateList))
            SetObjValue(DateList);
      }

      public override TPropertyAttributes GetAttributes()
      {
         // Only the ellipsis button is offered. Without paMultiSelect, the editor is unavailable
         // when several components are selected.
         return TPropertyAttributes.paDialog;
      }

      public TLMDDateListProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDFilterProperty

   public class TLMDFilterProperty : TClassProperty
   {
      public override void Edit()
      {
         string vFilter;

         // The filter is read as a string and edited in a dialog owned by the application. The
         // using block disposes the dialog whether or not the user confirms.
         vFilter = GetStrValue();

         using (ZALNETOR.Vcl.pZALNETORFilterPropertyEditorDlg.TLMDFilterPropsDlg vDlg =
            new ZALNETOR.Vcl.pZALNETORFilterPropertyEditorDlg.TLMDFilterPropsDlg(Borland.Vcl.Forms.Unit.Application))
         {
            vDlg.Filter = vFilter;

            // Only OK stores the edited filter.
            if (vDlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
               SetStrValue(vDlg.Filter);
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog;
      }

      public TLMDFilterProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDMemoLinesProperty

   public class TLMDMemoLinesProperty : TClassProperty
   {
      public class TLMDMemoLinesPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDMemoLinesPropertyClass Instance;

         public TLMDMemoLinesPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDMemoLinesProperty).TypeHandle;
         }

         static TLMDMemoLinesPropertyClass()
         {
            Instance = new TLMDMemoLinesPropertyClass();
         }
      }

      public override void Edit()
      {
         // The memo's text is copied into a temporary string list for the dialog. On success the
         // text is assigned straight back to the component's memo strings instead of going through
         // SetObjValue.
         using (Borland.Vcl.Classes.TStringList vStringList = new Borland.Vcl.Classes.TStringList())
         {
            vStringList.Text = (GetObjValue() as ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMemoStrings).Text;

            if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetStrings(vStringList))
               (GetObjValue() as ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDMemoStrings).Text = vStringList.Text;
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog;
      }

      public TLMDMemoLinesProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDMaskProperty

   public class TLMDMaskProperty : TStringProperty
   {
      public class TLMDMaskPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDMaskPropertyClass Instance;

         public TLMDMaskPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDMaskProperty).TypeHandle;
         }

         static TLMDMaskPropertyClass()
         {
            Instance = new TLMDMaskPropertyClass();
         }
      }

      /// <summary>
      /// The mask edit box is pre-filled with the current mask; its text is stored only when the
      /// dialog closes with OK.
      /// </summary>
      public override void Edit()
      {
         string vMask;

         vMask = GetStrValue();

         using (ZALNETOR.Vcl.pZALNETORMaskEditorDlg.TLMDfrmMaskEditDlg vEditDlg =
            new ZALNETOR.Vcl.pZALNETORMaskEditorDlg.TLMDfrmMaskEditDlg(Borland.Vcl.Forms.Unit.Application))
         {
            vEditDlg.MaskEdit.Text = vMask;

            if (vEditDlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
               SetStrValue(vEditDlg.MaskEdit.Text);
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog;
      }

      public TLMDMaskProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDPointListProperty

   public class TLMDPointListProperty : TClassProperty
   {
      public class TLMDPointListPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDPointListPropertyClass Instance;

         public TLMDPointListPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDPointListProperty).TypeHandle;
         }

         static TLMDPointListPropertyClass()
         {
            Instance = new TLMDPointListPropertyClass();
         }
      }

      public override void Edit()
      {
         ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList vPointList;

         // Passes the live point list, like the date list editor, and writes the same object back
         // on success.
         vPointList = GetObjValue() as ZALNETOR.Vcl.ZALNETORPointList.TLMDPointList;

         if (ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetPointList(vPointList))
            SetObjValue(vPointList);
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog;
      }

      public TLMDPointListProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDStringListProperty

   public class TLMDStringListProperty : TClassProperty
   {
      public class TLMDStringListPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDStringListPropertyClass Instance;

         public TLMDStringListPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDStringListProperty).TypeHandle;
         }

         static TLMDStringListPropertyClass()
         {
            Instance = new TLMDStringListPropertyClass();
         }
      }

      public override void Edit()
      {
         Borland.Vcl.Classes.TStringList vStringList;
         string vL;
         IOTAModule qq;

         // Builds a dotted key from the designer root's name, the first selected component's name
         // and the property name. For example, root Form1, component Memo1 and property Lines give
         // Form1.Memo1.Lines. Only component 0 is used, even if more are selected.
         vL = Borland.Vcl.Classes.TComponentHelper.get_Name(((IDesigner60)Designer).GetRoot()) + "." +
            Borland.Vcl.Classes.TComponentHelper.get_Name(GetComponent(0) as System.ComponentModel.Component) + "." +
            GetName();
         // Asks the IDE module services for a module with that key. When one exists with at least
         // one file, its first file editor is shown instead of the dialog.
         qq = (BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices).FindModule(vL);

         if (qq != null && qq.ModuleFileCount > 0)
            qq.ModuleFileEditors(0).Show();
         else
         {
            using (vStringList = new Borland.Vcl.Classes.TStringList())
            {
               // Otherwise the strings are copied into a temporary list and passed to the dialog
               // together with the key. The list is stored with SetObjValue only on success and
               // disposed afterwards.
               vStringList.Assign(GetObjValue() as TStrings);

               if (ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetStrings(vStringList, vL))
                  SetObjValue(vStringList);
            }
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog;
      }

      public TLMDStringListProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDSpecialEdition

   public class TLMDSpecialEdition : TClassProperty
   {
      public class TLMDSpecialEditionClass : Borland.Delphi.System.TClass
      {
         public static TLMDSpecialEditionClass Instance;

         public TLMDSpecialEditionClass()
         {
            FInstanceTypeHandle = typeof(TLMDSpecialEdition).TypeHandle;
         }

         static TLMDSpecialEditionClass()
         {
            Instance = new TLMDSpecialEditionClass();
         }
      }

      public override void Edit()
      {
         // Only shows the dialog: the property value is neither read nor written, and the modal
         // result is ignored.
         using (ZALNETOR.Vcl.pZALNETORToolsSE.TfrmLMDTOOLSSE vsecDlg = new ZALNETOR.Vcl.pZALNETORToolsSE.TfrmLMDTOOLSSE(Borland.Vcl.Forms.Unit.Application))
            vsecDlg.ShowModal();
      }

      public void PropDrawValue(Borland.Vcl.Graphics.TCanvas ACanvas, Borland.Vcl.Types.TRect ARect,
         bool ASelected)
      {
         ACanvas.FillRect(ARect);

         // The fixed text is drawn only when the value is a font; other values leave the cleared
         // cell blank.
         if (GetObjValue() is Borland.Vcl.Graphics.TFont)
         {
            string vS = "Not available";

            ACanvas.TextOut(ARect.Left + 1, ARect.Top + 1, vS);
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog;
      }

      public TLMDSpecialEdition(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion
   //-------------------------------------------------------------------------

#region class TLMDHintProperty

   public class TLMDHintProperty : TStringProperty
   {
      public class TLMDHintPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDHintPropertyClass Instance;

         public TLMDHintPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDHintProperty).TypeHandle;
         }

         static TLMDHintPropertyClass()
         {
            Instance = new TLMDHintPropertyClass();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         // paRevertable lets the Inspector offer reverting the hint to its original value.
         return TPropertyAttributes.paDialog |
            TPropertyAttributes.paRevertable |
            TPropertyAttributes.paMultiSelect;
      }

      public override void Edit()
      {
         string vValue;

         using (TLMDStrEditorDlg vDlg = new TLMDStrEditorDlg(null))
         {

            // A hint is stored as a short part and an optional long part joined by a bar; the
            // dialog edits the two parts separately.
            vValue = GetStrValue();

            vDlg.Caption = "Hint-Editor";
            vDlg.ShortHintLabel.Caption = "&ShortHint:";
            // The memo is given a fixed height of 126 and the long hint box is made visible, so
            // the shared string dialog shows its hint layout.
            vDlg.str.Height = 126;
            vDlg.LongHintEdit.Visible = true;

            vDlg.str.Text = Borland.Vcl.Controls.Unit.GetShortHint(vValue);

            // The long part is filled only when a bar is present, because the long hint of a
            // bar-free string is the whole string and would duplicate the short part. For example,
            // Save|Saves the file splits into Save and Saves the file, while plain Save leaves the
            // long box empty.
            if (Borland.Delphi.System.Unit.Pos("|", vValue) > 0)
               vDlg.LongHintEdit.Text = Borland.Vcl.Controls.Unit.GetLongHint(vValue);

            // Selects the whole short hint so typing replaces it; a null text counts as length 0.
            vDlg.str.SelStart = 0;
            vDlg.str.SelLength = vDlg.str.Text?.Length ?? 0;

            if (vDlg.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
            {
               // A long part that is blank after trimming is dropped, and only the short part is
               // stored. Otherwise the two parts are joined with a bar, keeping the long part
               // untrimmed: Save and Saves the file become Save|Saves the file.
               if (!string.IsNullOrEmpty(Borland.Vcl.SysUtils.Unit.Trim(vDlg.LongHintEdit.Text)))
                  SetStrValue(vDlg.str.Text + "|" + vDlg.LongHintEdit.Text);
               else
                  SetStrValue(vDlg.str.Text);
            }
         }
      }

      public TLMDHintProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion
   //-------------------------------------------------------------------------

#region class TLMDStrEditorDlg

   internal class TLMDStrEditorDlg : TForm
   {
      public Borland.Vcl.StdCtrls.TLabel ShortHintLabel;
      /// <summary>
      /// Holds the short hint text in the hint editor.
      /// </summary>
      public Borland.Vcl.StdCtrls.TMemo str;
      public Borland.Vcl.StdCtrls.TLabel Label2;
      public Borland.Vcl.ExtCtrls.TBevel Bevel1;
      /// <summary>
      /// Holds the long hint text; the hint editor makes it visible and reads it back.
      /// </summary>
      public Borland.Vcl.StdCtrls.TEdit LongHintEdit;
      public Borland.Vcl.StdCtrls.TLabel LongHintLabel;
      public Borland.Vcl.StdCtrls.TButton OkButton;
      public Borland.Vcl.StdCtrls.TButton cancel;
      public Borland.Vcl.StdCtrls.TButton beditor;

      public TLMDStrEditorDlg(System.ComponentModel.Component AOwner) : base(AOwner) { }

      public TLMDStrEditorDlg(System.ComponentModel.Component AOwner, int Dummy = 0, CreateFlags a = 0) : base(AOwner, Dummy, a) { }
   }
#endregion
   //-------------------------------------------------------------------------

#region class TLMDStringProperty

   public class TLMDStringProperty : Borland.Vcl.Design.DesignEditors.TStringProperty
   {
      public class TLMDStringPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDStringPropertyClass Instance;

         public TLMDStringPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDStringProperty).TypeHandle;
         }

         static TLMDStringPropertyClass()
         {
            Instance = new TLMDStringPropertyClass();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         return TPropertyAttributes.paDialog |
            TPropertyAttributes.paRevertable |
            TPropertyAttributes.paMultiSelect;
      }

      /// <summary>
      /// Whatever LMDCPGetCaption returns is written back, with no separate OK check here. The
      /// current value and Int32.MaxValue are passed as its arguments.
      /// </summary>
      public override void Edit()
      {
         SetStrValue(ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetCaption(GetStrValue(), Int32.MaxValue));
      }

      public TLMDStringProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

#region class TLMDStdCaptionProperty

   public class TLMDStdCaptionProperty : TLMDStringProperty
   {
      public class TLMDStdCaptionPropertyClass : Borland.Delphi.System.TClass
      {
         public static TLMDStdCaptionPropertyClass Instance;

         public TLMDStdCaptionPropertyClass()
         {
            FInstanceTypeHandle = typeof(TLMDStdCaptionProperty).TypeHandle;
         }

         static TLMDStdCaptionPropertyClass()
         {
            Instance = new TLMDStdCaptionPropertyClass();
         }
      }

      public override TPropertyAttributes GetAttributes()
      {
         // Inherits Edit from the string editor and adds paAutoUpdate, which makes the Inspector
         // apply the caption as it is typed.
         return TPropertyAttributes.paDialog |
            TPropertyAttributes.paMultiSelect |
            TPropertyAttributes.paAutoUpdate |
            TPropertyAttributes.paRevertable;
      }

      public TLMDStdCaptionProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
   }
#endregion

}
