/*
 * Design-time component editors that add context-menu verbs to a set of VCL controls: assist
 * pages, bitmap lists, containers, graphic and custom buttons, color and font combo boxes, clocks
 * and image controls. Each editor works through GetVerbCount, GetVerb and ExecuteVerb over one
 * shared index range. GetVerbCount sizes the menu, GetVerb labels each index, and ExecuteVerb
 * opens a property dialog or toggles a boolean for the same index, then calls the designer's
 * Modified. Helpers that return a boolean make ExecuteVerb return before Modified when they return
 * false. Each editor has a nested factory whose static Instance carries the editor's type handle,
 * and some editors shift or remap the index by component type so one verb layout serves several
 * control classes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Forms;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using ZALNETOR.Vcl.ZALNETORAssist;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORBitmapList;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORCustom3DButton;
using ZALNETOR.Vcl.ZALNETORCustomSpeedButton;
using ZALNETOR.Vcl.LMDMMButton;
using ZALNETOR.Vcl.ZALNETORBaseGraphicButton;
using ZALNETOR.Vcl.ZALNETORColorComboBox;
using ZALNETOR.Vcl.ZALNETORFontComboBox;
using ZALNETOR.Vcl.ZALNETORClock;
using ZALNETOR.Vcl.ZALNETORCustomButton;
using ZALNETOR.Vcl.ZALNETORCustomLImage;
using ZALNETOR.Vcl.ZALNETORAniCtrl;
using ZALNETOR.Vcl.LMDLImage;
using ZALNETOR.Vcl.ZALNETORCustomLabel;

namespace ZALNETOR.Vcl
{
    namespace pLMDCE
    {

        /// <summary>
        /// Page navigation and page creation for a TLMDAssist, or for a TLMDAssistPage through its
        /// AssistControl. When the assist has one page or fewer, the menu shrinks to a single "New
        /// Page" verb. GetVerbCount records this in FInternal, and GetVerb and ExecuteVerb read
        /// that flag back.
        /// </summary>
        public class TLMDAssistComponentEditor : TComponentEditor
        {
            /// <summary>
            /// Factory for the editor: each instance stores the editor's type handle in
            /// FInstanceTypeHandle. The static constructor creates one shared Instance the first
            /// time the class is touched.
            /// </summary>
            public class AssistComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
            {
                public static AssistComponentEditorFactory Instance;

                public AssistComponentEditorFactory()
                {
                    FInstanceTypeHandle = typeof(TLMDAssistComponentEditor).TypeHandle;
                }

                static AssistComponentEditorFactory()
                {
                    Instance = new AssistComponentEditorFactory();
                }
            }

            /// <summary>
            /// Set by GetVerbCount: 1 means only the single "New Page" verb is shown, and 0 means
            /// all five verbs are shown. It must be refreshed by GetVerbCount before GetVerb or
            /// ExecuteVerb read it, otherwise a stale value would send index 0 to the wrong action.
            /// </summary>
            internal byte FInternal;
            /// <summary>
            /// Resolves the target assist control, maps the menu index to an action, runs it, marks
            /// the designer modified and selects the resulting active page. A component that is
            /// neither a TLMDAssist nor a TLMDAssistPage makes the method return without touching
            /// the designer.
            /// </summary>
            public override void ExecuteVerb(int Index)
            {
                TLMDAssist LDBox;
                if ((Component is TLMDAssist))
                    LDBox = Component as TLMDAssist;
                else
                {
                    // A page is edited through the assist control it belongs to, so navigation
                    // verbs on a selected page move within its owning control.
                    if ((Component is TLMDAssistPage))
                        LDBox = (Component as TLMDAssistPage).AssistControl;
                    else
                        return;
                }
                // In the one-verb menu the only index offered is 0, and here it is redirected to 4
                // so that it creates a page instead of navigating.
                if (FInternal == 1)
                    Index = 4;
                switch (Index)
                {
                    case 4:
                        // The new page is owned by the designer's root (the form or module being
                        // designed), so it is saved and freed with that root.
                        TLMDAssistPage LDTmpPage = new TLMDAssistPage((Designer as IDesigner60).GetRoot());
                        try
                        {
                            // UniqueName derives a name from the page's type name, which keeps the
                            // name unique within the root and prevents a duplicate-name error on
                            // assignment.
                            LDTmpPage.Name = (Designer as IDesigner60).UniqueName(LDTmpPage.GetType().Name);
                            LDTmpPage.AssistControl = LDBox;
                        }
                        catch (System.Exception)
                        {
                            // If naming or attaching fails, the half-built page is released here
                            // so no orphan component stays on the root, and the exception is
                            // rethrown to the IDE.
                            LDTmpPage.Free();
                            throw;
                        }
                        break;
                    case 0:
                        // Next wraps around: with Count 3 and active index 2, the last page, it
                        // goes to page 0; from index 1 it goes to page 2.
                        if (LDBox.ActivePage.PageIndex == LDBox.Count - 1)
                            LDBox.ActivePage = LDBox.get_Page(0);
                        else
                            LDBox.ActivePage = LDBox.get_Page(LDBox.ActivePage.PageIndex + 1);
                        break;
                    case 1:
                        // Previous wraps the other way: with Count 3 and active index 0 it goes to
                        // page 2, the last one; from index 2 it goes to page 1.
                        if (LDBox.ActivePage.PageIndex == 0)
                            LDBox.ActivePage = LDBox.get_Page(LDBox.Count - 1);
                        else
                            LDBox.ActivePage = LDBox.get_Page(LDBox.ActivePage.PageIndex - 1);
                        break;
                    case 2:
                        LDBox.FirstPage();
                        break;
                    case 3:
                        LDBox.LastPage();
                        break;
                }
                (Designer as IDesigner60).Modified();
                // After any verb, the active page (which may have just changed) is made the
                // designer's selection so the Object Inspector shows it; the step is skipped when
                // no page is active.
                if (LDBox.ActivePage != (TLMDAssistPage)null)
                    (Designer as IDesigner60).SelectComponent(LDBox.ActivePage);
            }
            /// <summary>
            /// Returns the caption for a verb index, with &amp; marking the accelerator key; any
            /// index outside 0 to 4 returns null.
            /// </summary>
            public override string GetVerb(int Index)
            {
                // Same remap as in ExecuteVerb, so in the one-verb menu index 0 is labelled "New
                // Page".
                if (FInternal == 1)
                    Index = 4;
                string LDResult = default(string);
                switch (Index)
                {
                    case 0:
                        LDResult = "Ne&xt Page";
                        break;
                    case 1:
                        LDResult = "&Previous Page";
                        break;
                    case 2:
                        LDResult = "&First Page";
                        break;
                    case 3:
                        LDResult = "&Last Page";
                        break;
                    case 4:
                        LDResult = "&New Page";
                        break;
                }
                return LDResult;
            }
            /// <summary>
            /// Decides the menu size and stores the result in FInternal for the other two methods.
            /// More than one page gives 5 verbs (indices 0 to 3 navigate, 4 adds a page); otherwise
            /// only 1 verb is shown.
            /// </summary>
            public override int GetVerbCount()
            {
                FInternal = 0;
                // Counts pages on the assist itself, or on a page's AssistControl; two or more
                // pages are needed before navigation verbs make sense.
                if ((Component is TLMDAssist) && (Component as TLMDAssist).Count > 1 || Component is TLMDAssistPage && (Component as TLMDAssistPage).AssistControl.Count > 1)
                    return 5;
                else
                {
                    FInternal = 1;
                    return 1;
                }
            }
            /// <summary>
            /// Forces the class constructor of Unit to run before this editor is used, so Unit's
            /// static members referenced by the editors are initialized.
            /// </summary>
            static TLMDAssistComponentEditor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
            }
            public TLMDAssistComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner)
                : base(AComponent, ADesigner)
            {
            }
        }
        /// <summary>
        /// A single verb that opens the bitmap-list editing dialog for a TLMDBitmapList.
        /// </summary>
        public class TLMDBitmapListEditor : TComponentEditor
        {
            /// <summary>
            /// Factory carrying this editor's type handle, with one shared static Instance.
            /// </summary>
            public class BitmapListEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
            {
                public static BitmapListEditorFactory Instance;

                public BitmapListEditorFactory()
                {
                    FInstanceTypeHandle = typeof(TLMDBitmapListEditor).TypeHandle;
                }

                static BitmapListEditorFactory()
                {
                    Instance = new BitmapListEditorFactory();
                }
            }

            /// <summary>
            /// Index is ignored because there is only one verb. The designer is marked modified
            /// only when the dialog helper returns true.
            /// </summary>
            public override void ExecuteVerb(int Index)
            {
                if (ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetBitmapList(Component as TLMDBitmapList))
                    (Designer as IDesigner60).Modified();
            }
            /// <summary>
            /// The same caption is returned for every index, which matches the single verb reported
            /// by GetVerbCount.
            /// </summary>
            public override string GetVerb(int Index)
            {
                return "BitmapList-Editor";
            }
            public override int GetVerbCount()
            {
                return 1;
            }
            /// <summary>
            /// Runs Unit's class constructor ahead of first use, as the other editors here do.
            /// </summary>
            static TLMDBitmapListEditor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
            }
            public TLMDBitmapListEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner)
                : base(AComponent, ADesigner)
            {
            }
        }

        /// <summary>
        /// Four verbs, each opening an editing dialog for one of the lists held by a
        /// TLMDContainerCtrl's Container: bitmaps, images, strings or waves.
        /// </summary>
        public class TLMDContainerComponentEditor : TComponentEditor
        {
            /// <summary>
            /// Factory carrying this editor's type handle, with one shared static Instance.
            /// </summary>
            public class ContainerComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
            {
                public static ContainerComponentEditorFactory Instance;

                public ContainerComponentEditorFactory()
                {
                    FInstanceTypeHandle = typeof(TLMDContainerComponentEditor).TypeHandle;
                }

                static ContainerComponentEditorFactory()
                {
                    Instance = new ContainerComponentEditorFactory();
                }
            }

            /// <summary>
            /// Each case passes one of the container's lists to its dialog helper and returns early
            /// on false, so Modified runs only after a change was accepted. An index with no case
            /// falls through straight to Modified.
            /// </summary>
            public override void ExecuteVerb(int Index)
            {
                TLMDContainerCtrl LDBox = Component as TLMDContainerCtrl;
                switch (Index)
                {
                    case 0:
                        if (!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetBitmapList(LDBox.Container.BitmapList))
                        {
                            return;
                        }
                        break;
                    case 1:
                        if (!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetImageList(LDBox.Container.ImageList))
                        {
                            return;
                        }
                        break;
                    case 2:
                        if (!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetStringList(LDBox.Container.StringList))
                        {
                            return;
                        }
                        break;
                    case 3:
                        if (!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetWaveList(LDBox.Container.WaveList))
                        {
                            return;
                        }
                        break;
                }
                (Designer as IDesigner60).Modified();
            }
            /// <summary>
            /// Captions line up with ExecuteVerb's cases 0 to 3; any other index returns null.
            /// </summary>
            public override string GetVerb(int Index)
            {
                string LDResult = default(string);
                switch (Index)
                {
                    case 0:
                        LDResult = "BitmapList";
                        break;
                    case 1:
                        LDResult = "ImageList";
                        break;
                    case 2:
                        LDResult = "StringList";
                        break;
                    case 3:
                        LDResult = "WaveList";
                        break;
                }
                return LDResult;
            }
            /// <summary>
            /// Fixed at four, one verb per container list.
            /// </summary>
            public override int GetVerbCount()
            {
                return 4;
            }
            /// <summary>
            /// Runs Unit's class constructor ahead of first use.
            /// </summary>
            static TLMDContainerComponentEditor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
            }
            public TLMDContainerComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner)
                : base(AComponent, ADesigner)
            {
            }
        }
        /// <summary>
        /// Verb menu for TLMDBaseGraphicButton and its subclasses. For TLMDCustom3DButton and
        /// TLMDMMButton an extra first verb for the button face is inserted, and speed buttons get
        /// extra CtlXP verbs at the end. Derived from TDefaultEditor, so verb 0 can call base.Edit
        /// to open the default event handler.
        /// </summary>
        public class TLMDBaseGraphicButtonComponentEditor : TDefaultEditor
        {
            /// <summary>
            /// Factory carrying this editor's type handle, with one shared static Instance.
            /// </summary>
            public class TLMDBaseGraphicButtonComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
            {
                public static TLMDBaseGraphicButtonComponentEditorFactory Instance;

                public TLMDBaseGraphicButtonComponentEditorFactory()
                {
                    FInstanceTypeHandle = typeof(TLMDBaseGraphicButtonComponentEditor).TypeHandle;
                }

                static TLMDBaseGraphicButtonComponentEditorFactory()
                {
                    Instance = new TLMDBaseGraphicButtonComponentEditorFactory();
                }
            }

            /// <summary>
            /// Shifts the index down by one for 3D and MM buttons, so their extra first verb lands
            /// on case -1 and every later verb lines up with the same case numbers used for plain
            /// buttons. GetVerb applies the same shift, which keeps captions and actions in step.
            /// </summary>
            public override void ExecuteVerb(int Index)
            {
                if (Component is TLMDCustom3DButton || Component is TLMDMMButton)
                    Index--;
                TLMDBaseGraphicButton LDBox = Component as TLMDBaseGraphicButton;
                TBitmap LDBitmap;
                ushort LDListIndex, LDImageIndex;
                TLMDCustomImageList LDImgList;
                switch (Index)
                {
                    case -1:
                        // For an MM button without a usable face image list (null or empty), the
                        // image-list picker is opened first so one can be chosen; otherwise the
                        // existing list is passed to the MM face editor. Other buttons reaching
                        // case -1 are 3D buttons and get the 3D face editor.
                        if (Component is TLMDMMButton)
                        {
                            if ((Component as TLMDMMButton).ButtonFaceImageList == null || (Component as TLMDMMButton).ButtonFaceImageList.Count == 0)
                            {
                                // The casts narrow the button's indices to ushort for the picker's
                                // ref parameters. In an unchecked context a negative index such as
                                // -1 becomes 65535.
                                LDListIndex = (ushort)LDBox.ListIndex;
                                LDImageIndex = (ushort)LDBox.ImageIndex;
                                LDImgList = (Component as TLMDMMButton).ButtonFaceImageList;
                                // Only the chosen list is written back to ButtonFaceImageList; the
                                // list and image indices returned by the picker are not applied to
                                // the button in this branch.
                                if (!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref LDImgList, ref LDListIndex, ref LDImageIndex))
                                    return;
                                (Component as TLMDMMButton).ButtonFaceImageList = LDImgList;
                            }
                            else
                                ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetButtonFaceMM(Component, (Component as TLMDMMButton).ButtonFaceImageList);
                        }
                        else
                            ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetButtonFace3D(Component as TLMDCustom3DButton);
                        break;
                    case 0:
                        // TDefaultEditor.Edit creates or jumps to the component's default event
                        // handler, here the OnClick handler named by the caption.
                        base.Edit();
                        break;
                    case 1:
                        // Edits a copy of the glyph: the bitmap is filled from Glyph, shown in the
                        // dialog and assigned back only on success. The finally block frees the
                        // copy on every path, including the early return.
                        LDBitmap = new TBitmap();
                        try
                        {
                            LDBitmap.Assign(LDBox.Glyph);
                            if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBitmap(LDBitmap))
                            {
                                return;
                            }
                            // Assigning the copy back goes through the Glyph property setter,
                            // which is expected to take its own copy, since the local bitmap is
                            // freed right after.
                            LDBox.Glyph = LDBitmap;
                        }
                        finally
                        {
                            LDBitmap.Free();
                        }
                        break;
                    case 2:
                        {
                            // Reads the current list and indices, lets the picker change all
                            // three, and writes them back only when it returns true. The values
                            // are written back as ListIndex, ImageIndex, then ImageList.
                            LDListIndex = (ushort)LDBox.ListIndex;
                            LDImageIndex = (ushort)LDBox.ImageIndex;
                            LDImgList = LDBox.ImageList;
                            if (!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref LDImgList, ref LDListIndex, ref LDImageIndex))
                                return;
                            LDBox.ListIndex = LDListIndex;
                            LDBox.ImageIndex = LDImageIndex;
                            LDBox.ImageList = LDImgList;
                        }
                        break;
                    case 3:
                        // The caption helper returns the string to store, so this verb always
                        // assigns a value and always marks the designer modified.
                        LDBox.Caption = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetCaption(LDBox.Caption, -1);
                        break;
                    case 4:
                        // The layout object is edited in place by the dialog helper; false skips
                        // Modified.
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetButtonLayout(LDBox.ButtonLayout))
                        {
                            return;
                        }
                        break;
                    case 5:
                        // The color picker returns the color to use, taking the current color as
                        // its starting value.
                        LDBox.Color = Unit.LMDCPGetColorCP(LDBox.Color);
                        break;
                    case 6:
                        // Toggle verbs flip the boolean directly. GetVerb appends a BoolStr entry
                        // to the caption so the menu reflects the current state.
                        LDBox.Enabled = !LDBox.Enabled;
                        break;
                    case 7:
                        LDBox.EnterColor = Unit.LMDCPGetColorCP(LDBox.EnterColor);
                        break;
                    case 8:
                        LDBox.EnterColorChange = !LDBox.EnterColorChange;
                        break;
                    case 9:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont(LDBox.Font))
                        {
                            return;
                        }
                        break;
                    case 10:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFontFx(LDBox.FontFX))
                        {
                            return;
                        }
                        break;
                    case 11:
                        // Opens a value-selection dialog for the property named "ButtonStyle" on
                        // this component.
                        ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPSelectValueDialog(Component, "ButtonStyle", false);
                        break;
                    case 12:
                        (Component as TLMDCustomSpeedButton).CtlXP = !(Component as TLMDCustomSpeedButton).CtlXP;
                        break;
                    case 14:
                        // Pushes this button's CtlXP value to the form that owns it via
                        // ZALNETORSetCtlXP. Index 13 is a separator in GetVerb and has no case
                        // here.
                        ZALNETOR.Vcl.intfZALNETORThemes.Unit.ZALNETORSetCtlXP(TComponentHelper.get_Owner(LDBox) as TCustomForm, (Component as TLMDCustomSpeedButton).CtlXP);
                        break;
                }
                (Designer as IDesigner60).Modified();
            }
            /// <summary>
            /// Applies the same one-step shift as ExecuteVerb, so each caption matches the action
            /// run for that menu position.
            /// </summary>
            public override string GetVerb(int Index)
            {
                if (Component is TLMDCustom3DButton || Component is TLMDMMButton)
                    Index--;
                string LDResult = default(string);
                switch (Index)
                {
                    case -1:
                        // For MM buttons the caption is "Select ButtonFace" while no face image
                        // list is set or the list is empty, and "ButtonFace" once one exists, in
                        // step with the branch ExecuteVerb will take.
                        if (Component is TLMDMMButton)
                        {
                            LDResult = "ButtonFace";
                            if ((Component as TLMDMMButton).ButtonFaceImageList == null || (Component as TLMDMMButton).ButtonFaceImageList.Count == 0)
                                LDResult = "Select " + LDResult;
                            else
                                LDResult = "ButtonFace";
                        }
                        else
                            LDResult = "Button-Editor";
                        break;
                    case 0:
                        LDResult = "OnClick...";
                        break;
                    case 1:
                        LDResult = "Glyph";
                        break;
                    case 2:
                        LDResult = "Select Glyph";
                        break;
                    case 3:
                        LDResult = "Caption";
                        break;
                    case 4:
                        LDResult = "ButtonLayout";
                        break;
                    case 5:
                        LDResult = "Color";
                        break;
                    case 6:
                        // BoolStr is indexed with 1 for true and 0 for false, and the entry is
                        // converted from a short string and appended to the verb name.
                        LDResult = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDBaseGraphicButton).Enabled ? 1 : 0]);
                        break;
                    case 7:
                        LDResult = "EnterColor";
                        break;
                    case 8:
                        LDResult = "EnterColorChange" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDBaseGraphicButton).EnterColorChange ? 1 : 0]);
                        break;
                    case 9:
                        LDResult = "Font";
                        break;
                    case 10:
                        LDResult = "FontFX";
                        break;
                    case 11:
                        LDResult = "ButtonStyle";
                        break;
                    case 12:
                        LDResult = "CtlXP" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDCustomSpeedButton).CtlXP ? 1 : 0]);
                        break;
                    case 13:
                        // A caption of "-" is shown as a separator line, which is why ExecuteVerb
                        // has no case 13.
                        LDResult = "-";
                        break;
                    case 14:
                        LDResult = "Form: Update CtlXP property";
                        break;
                }
                return LDResult;
            }
            /// <summary>
            /// Builds the count from type checks. Example: a plain graphic button has 11 verbs
            /// (indices 0 to 10). A 3D or MM button has 12, shifted to cases -1 to 10. A speed
            /// button has 15, adding CtlXP, the separator and the form update at 11 to 14.
            /// </summary>
            public override int GetVerbCount()
            {
                int LDResult = 11;
                if ((Component is TLMDCustom3DButton) || (Component is TLMDMMButton))
                    LDResult++;
                if (Component is TLMDCustomSpeedButton)
                    LDResult += 4;
                return LDResult;
            }
            /// <summary>
            /// Runs Unit's class constructor ahead of first use.
            /// </summary>
            static TLMDBaseGraphicButtonComponentEditor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
            }
            public TLMDBaseGraphicButtonComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner)
                : base(AComponent, ADesigner)
            {
            }
        }
        /// <summary>
        /// Three verbs for TLMDColorComboBox: color, enabled toggle and font.
        /// </summary>
        public class TLMDColorComboBoxComponentEditor : TComponentEditor
        {
            /// <summary>
            /// Factory carrying this editor's type handle, with one shared static Instance.
            /// </summary>
            public class ColorComboBoxComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
            {
                public static ColorComboBoxComponentEditorFactory Instance;

                public ColorComboBoxComponentEditorFactory()
                {
                    FInstanceTypeHandle = typeof(TLMDColorComboBoxComponentEditor).TypeHandle;
                }

                static ColorComboBoxComponentEditorFactory()
                {
                    Instance = new ColorComboBoxComponentEditorFactory();
                }
            }

            /// <summary>
            /// Color and Enabled always end in Modified. The font dialog returns early when its
            /// helper returns false, and an index with no case still reaches Modified.
            /// </summary>
            public override void ExecuteVerb(int Index)
            {
                TLMDColorComboBox LDBox = Component as TLMDColorComboBox;
                switch (Index)
                {
                    case 0:
                        LDBox.Color = Unit.LMDCPGetColorCP(LDBox.Color);
                        break;
                    case 1:
                        LDBox.Enabled = !LDBox.Enabled;
                        break;
                    case 2:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont(LDBox.Font))
                        {
                            return;
                        }
                        break;
                }
                (Designer as IDesigner60).Modified();
            }
            public override string GetVerb(int Index)
            {
                string LDResult = default(string);
                switch (Index)
                {
                    case 0:
                        LDResult = "Color";
                        break;
                    case 1:
                        // Appends the BoolStr entry for the current Enabled state, indexed 1 for
                        // true and 0 for false.
                        LDResult = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDColorComboBox).Enabled ? 1 : 0]);
                        break;
                    case 2:
                        LDResult = "Font";
                        break;
                }
                return LDResult;
            }
            public override int GetVerbCount()
            {
                return 3;
            }
            /// <summary>
            /// Runs Unit's class constructor ahead of first use.
            /// </summary>
            static TLMDColorComboBoxComponentEditor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
            }
            public TLMDColorComboBoxComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner)
                : base(AComponent, ADesigner)
            {
            }
        }
        /// <summary>
        /// Three verbs for TLMDFontComboBox: enabled toggle, font and a value dialog for its
        /// Options property.
        /// </summary>
        public class TLMDFontComboBoxComponentEditor : TComponentEditor
        {
            /// <summary>
            /// Factory carrying this editor's type handle, with one shared static Instance.
            /// </summary>
            public class FontComboBoxComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
            {
                public static FontComboBoxComponentEditorFactory Instance;

                public FontComboBoxComponentEditorFactory()
                {
                    FInstanceTypeHandle = typeof(TLMDFontComboBoxComponentEditor).TypeHandle;
                }

                static FontComboBoxComponentEditorFactory()
                {
                    Instance = new FontComboBoxComponentEditorFactory();
                }
            }

            /// <summary>
            /// The font dialog's false result skips Modified. The Options dialog's result is not
            /// checked, so Modified is called after it regardless.
            /// </summary>
            public override void ExecuteVerb(int Index)
            {
                TLMDFontComboBox LDBox = Component as TLMDFontComboBox;
                switch (Index)
                {
                    case 0:
                        LDBox.Enabled = !LDBox.Enabled;
                        break;
                    case 1:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont(LDBox.Font))
                        {
                            return;
                        }
                        break;
                    case 2:
                        // Opens the value-selection dialog for the property named "Options" on the
                        // combo box.
                        ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPSelectValueDialog(Component, "Options", false);
                        break;
                }
                (Designer as IDesigner60).Modified();
            }
            public override string GetVerb(int Index)
            {
                string LDResult = default(string);
                switch (Index)
                {
                    case 0:
                        LDResult = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDFontComboBox).Enabled ? 1 : 0]);
                        break;
                    case 1:
                        LDResult = "Font";
                        break;
                    case 2:
                        LDResult = "Options";
                        break;
                }
                return LDResult;
            }
            public override int GetVerbCount()
            {
                return 3;
            }
            /// <summary>
            /// Runs Unit's class constructor ahead of first use.
            /// </summary>
            static TLMDFontComboBoxComponentEditor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
            }
            public TLMDFontComboBoxComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner)
                : base(AComponent, ADesigner)
            {
            }
        }

        /// <summary>
        /// Verbs for TLMDClock: bevel and digital display dialogs, a DigitalOnly toggle and a
        /// custom date-time format dialog.
        /// </summary>
        public class TLMDClockComponentEditor : TComponentEditor
        {
            /// <summary>
            /// Factory carrying this editor's type handle, with one shared static Instance.
            /// </summary>
            public class ClockComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
            {
                public static ClockComponentEditorFactory Instance;

                public ClockComponentEditorFactory()
                {
                    FInstanceTypeHandle = typeof(TLMDClockComponentEditor).TypeHandle;
                }

                static ClockComponentEditorFactory()
                {
                    Instance = new ClockComponentEditorFactory();
                }
            }

            /// <summary>
            /// Bevel and Digital are edited in place by their dialog helpers. The format verb
            /// copies the string into a local, lets the dialog change it by ref and assigns it back
            /// only on true.
            /// </summary>
            public override void ExecuteVerb(int Index)
            {
                TLMDClock LDBox = Component as TLMDClock;
                switch (Index)
                {
                    case 0:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel(LDBox.Bevel))
                        {
                            return;
                        }
                        break;
                    case 1:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetLED(LDBox.Digital))
                        {
                            return;
                        }
                        break;
                    case 2:
                        LDBox.DigitalOnly = !LDBox.DigitalOnly;
                        break;
                    case 3:
                        {
                            // A string property cannot be passed by ref, so the value goes through
                            // a local and is written back after a successful dialog.
                            string LDFormat = LDBox.CustomDateTimeFormat;
                            if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetDateTimeFormat(ref LDFormat))
                                return;
                            LDBox.CustomDateTimeFormat = LDFormat;
                        }
                        break;
                }
                (Designer as IDesigner60).Modified();
            }
            public override string GetVerb(int Index)
            {
                string LDResult = default(string);
                switch (Index)
                {
                    case 0:
                        LDResult = "Bevel";
                        break;
                    case 1:
                        LDResult = "Digital";
                        break;
                    case 2:
                        // Appends the BoolStr entry for DigitalOnly, indexed 1 for true and 0 for
                        // false.
                        LDResult = "DigitalOnly" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDClock).DigitalOnly ? 1 : 0]);
                        break;
                    case 3:
                        LDResult = "CustomDateTimeFormat";
                        break;
                }
                return LDResult;
            }
            /// <summary>
            /// Starts from the four clock verbs and adds one when the component is also a
            /// TLMDCustomLabel.
            /// </summary>
            public override int GetVerbCount()
            {
                int LDResult = 4;
                if ((Component is TLMDCustomLabel))
                    LDResult++;
                return LDResult;
            }
            /// <summary>
            /// Runs Unit's class constructor ahead of first use.
            /// </summary>
            static TLMDClockComponentEditor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
            }
            public TLMDClockComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner)
                : base(AComponent, ADesigner)
            {
            }
        }
        /// <summary>
        /// Thirteen-verb menu for TLMDCustomButton, derived from TDefaultEditor so verb 0 opens the
        /// default event handler. It covers glyph, image list, style, caption, layout, color,
        /// enabled, font, font effects and CtlXP, with a separator and a form-wide CtlXP update at
        /// the end.
        /// </summary>
        public class TLMDCustomButtonComponentEditor : TDefaultEditor
        {
            /// <summary>
            /// Factory carrying this editor's type handle, with one shared static Instance.
            /// </summary>
            public class TLMDCustomButtonComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
            {
                public static TLMDCustomButtonComponentEditorFactory Instance;

                public TLMDCustomButtonComponentEditorFactory()
                {
                    FInstanceTypeHandle = typeof(TLMDCustomButtonComponentEditor).TypeHandle;
                }

                static TLMDCustomButtonComponentEditorFactory()
                {
                    Instance = new TLMDCustomButtonComponentEditorFactory();
                }
            }

            /// <summary>
            /// Indices here are not shifted, unlike the graphic-button editor, so case numbers
            /// match GetVerb directly. Early returns on false dialog results skip Modified.
            /// </summary>
            public override void ExecuteVerb(int Index)
            {
                TLMDCustomButton LDBox = Component as TLMDCustomButton;
                switch (Index)
                {
                    case 0:
                        base.Edit();
                        break;
                    case 1:
                        // Works on a copy of the glyph that is assigned back only on success; the
                        // finally block frees it on every path.
                        TBitmap LDBitmap = new TBitmap();
                        try
                        {
                            LDBitmap.Assign(LDBox.Glyph);
                            if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBitmap(LDBitmap))
                            {
                                return;
                            }
                            LDBox.Glyph = LDBitmap;
                        }
                        finally
                        {
                            LDBitmap.Free();
                        }
                        break;
                    case 2:
                        {
                            // Indices are narrowed to ushort for the picker's ref parameters. The
                            // results are written back as ImageList, ListIndex, then ImageIndex,
                            // and only when the picker returns true.
                            ushort LDListIndex = (ushort)LDBox.ListIndex;
                            ushort LDImageIndex = (ushort)LDBox.ImageIndex;
                            TLMDCustomImageList LDImgList = LDBox.ImageList;
                            if (!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref LDImgList, ref LDListIndex, ref LDImageIndex))
                                return;
                            LDBox.ImageList = LDImgList;
                            LDBox.ListIndex = LDListIndex;
                            LDBox.ImageIndex = LDImageIndex;
                        }
                        break;
                    case 3:
                        ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPSelectValueDialog(Component, "ButtonStyle", false);
                        break;
                    case 4:
                        LDBox.Caption = ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetCaption(LDBox.Caption, -1);
                        break;
                    case 5:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetButtonLayout(LDBox.ButtonLayout))
                        {
                            return;
                        }
                        break;
                    case 6:
                        LDBox.Color = Unit.LMDCPGetColorCP(LDBox.Color);
                        break;
                    case 7:
                        LDBox.Enabled = !LDBox.Enabled;
                        break;
                    case 8:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont(LDBox.Font))
                        {
                            return;
                        }
                        break;
                    case 9:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFontFx(LDBox.FontFX))
                        {
                            return;
                        }
                        break;
                    case 10:
                        LDBox.CtlXP = !LDBox.CtlXP;
                        break;
                    // Applies this button's CtlXP value to its owning form. Index 11 is the "-"
                    // separator and has no action, so it goes straight to Modified.
                    case 12:
                        ZALNETOR.Vcl.intfZALNETORThemes.Unit.ZALNETORSetCtlXP(TComponentHelper.get_Owner(LDBox) as TCustomForm, LDBox.CtlXP);
                        break;
                }
                (Designer as IDesigner60).Modified();
            }
            public override string GetVerb(int Index)
            {
                string LDResult = default(string);
                switch (Index)
                {
                    case 0:
                        LDResult = "OnClick...";
                        break;
                    case 1:
                        LDResult = "Glyph";
                        break;
                    case 2:
                        LDResult = "SelectImage";
                        break;
                    case 3:
                        LDResult = "ButtonStyle";
                        break;
                    case 4:
                        LDResult = "Caption";
                        break;
                    case 5:
                        LDResult = "ButtonLayout";
                        break;
                    case 6:
                        LDResult = "Color";
                        break;
                    case 7:
                        LDResult = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDCustomButton).Enabled ? 1 : 0]);
                        break;
                    case 8:
                        LDResult = "Font";
                        break;
                    case 9:
                        LDResult = "FontFX";
                        break;
                    case 10:
                        LDResult = "CtlXP" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDCustomButton).CtlXP ? 1 : 0]);
                        break;
                    case 11:
                        LDResult = "-";
                        break;
                    case 12:
                        LDResult = "Form: Update CtlXP property";
                        break;
                }
                return LDResult;
            }
            /// <summary>
            /// Fixed at 13, matching captions 0 to 12 in GetVerb.
            /// </summary>
            public override int GetVerbCount()
            {
                return 13;
            }
            /// <summary>
            /// Runs Unit's class constructor ahead of first use.
            /// </summary>
            static TLMDCustomButtonComponentEditor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
            }
            public TLMDCustomButtonComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner)
                : base(AComponent, ADesigner)
            {
            }
        }
        /// <summary>
        /// Verbs for TLMDCustomLImage: image-list selection, bevel, color, transparency and bitmap
        /// style, plus an Animate toggle when the component is a TLMDAniCtrl.
        /// </summary>
        public class TLMDCustomLImageComponentEditor : TComponentEditor
        {
            /// <summary>
            /// Factory carrying this editor's type handle, with one shared static Instance.
            /// </summary>
            public class CustomLImageComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
            {
                public static CustomLImageComponentEditorFactory Instance;

                public CustomLImageComponentEditorFactory()
                {
                    FInstanceTypeHandle = typeof(TLMDCustomLImageComponentEditor).TypeHandle;
                }

                static CustomLImageComponentEditorFactory()
                {
                    Instance = new CustomLImageComponentEditorFactory();
                }
            }

            /// <summary>
            /// Case 0 picks an image list and indices, case 4 replaces Style with the dialog's
            /// result, and the other cases edit in place or toggle. A false result from a boolean
            /// helper skips Modified.
            /// </summary>
            public override void ExecuteVerb(int Index)
            {
                TLMDCustomLImage LDBox = Component as TLMDCustomLImage;
                switch (Index)
                {
                    case 0:
                        ushort LDListIndex = (ushort)LDBox.ListIndex;
                        ushort LDImageIndex;
                        TLMDCustomImageList LDImgList = LDBox.ImageList;
                        // For TLMDAniCtrl the picker starts at image 0 and its chosen image index
                        // is not written back; only the list and list index are applied.
                        if ((Component is TLMDAniCtrl))
                            LDImageIndex = 0;
                        else
                            LDImageIndex = (ushort)LDBox.ImageIndex;
                        if (!ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref LDImgList, ref LDListIndex, ref LDImageIndex))
                            return;
                        LDBox.ImageList = LDImgList;
                        LDBox.ListIndex = LDListIndex;
                        LDBox.ImageList = LDImgList;
                        if (!(Component is TLMDAniCtrl))
                            LDBox.ImageIndex = LDImageIndex;
                        break;
                    case 1:
                        if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel(LDBox.Bevel))
                        {
                            return;
                        }
                        break;
                    case 2:
                        LDBox.Color = Unit.LMDCPGetColorCP(LDBox.Color);
                        break;
                    case 3:
                        LDBox.Transparent = !LDBox.Transparent;
                        break;
                    case 4:
                        // The style helper returns the value to store, so this verb always assigns
                        // and always marks the designer modified.
                        LDBox.Style = ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBitmapStyle(LDBox.Style);
                        break;
                    case 5:
                        (Component as TLMDAniCtrl).Animate = !(Component as TLMDAniCtrl).Animate;
                        break;
                }
                (Designer as IDesigner60).Modified();
            }
            public override string GetVerb(int Index)
            {
                string LDResult = default(string);
                switch (Index)
                {
                    case 0:
                        LDResult = "ImageList";
                        break;
                    case 1:
                        LDResult = "Bevel";
                        break;
                    case 2:
                        LDResult = "Color";
                        break;
                    case 3:
                        LDResult = "Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDCustomLImage).Transparent ? 1 : 0]);
                        break;
                    case 4:
                        LDResult = "Style";
                        break;
                    case 5:
                        // Built only when index 5 is shown, which GetVerbCount limits to
                        // TLMDAniCtrl components.
                        LDResult = "Animate" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as TLMDAniCtrl).Animate ? 1 : 0]);
                        break;
                }
                return LDResult;
            }
            /// <summary>
            /// Five verbs for any TLMDCustomLImage, and a sixth (Animate) when the component is a
            /// TLMDAniCtrl.
            /// </summary>
            public override int GetVerbCount()
            {
                int LDResult = 5;
                if ((Component is TLMDAniCtrl))
                    LDResult++;
                return LDResult;
            }
            /// <summary>
            /// Runs Unit's class constructor ahead of first use.
            /// </summary>
            static TLMDCustomLImageComponentEditor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
            }
            public TLMDCustomLImageComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner)
                : base(AComponent, ADesigner)
            {
            }
        }
    }
}
