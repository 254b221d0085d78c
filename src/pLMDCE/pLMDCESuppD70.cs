/*
 * Supplies design-time context-menu editors for a set of visual controls. Each editor class
 * answers three calls that share one index scheme: GetVerbCount sets how many entries exist,
 * GetVerb gives the label for an index, and ExecuteVerb carries out that index. Most verbs either
 * open a helper dialog that edits a sub-object in place (font, 3D font, bevel, image list, string
 * list) or flip a boolean property. After that, Designer.Modified is called, unless a dialog
 * returned false and the method returned early. A nested factory in each editor keeps one static
 * Instance that carries the editor's type handle. The memo editor adds one verb on top of the edit
 * editor, and that verb's index is only known after GetVerbCount has run.
 */
using Borland.Studio.ToolsAPI;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Forms;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl.ZALNETORBackPanel;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORBaseLabel;
using ZALNETOR.Vcl.ZALNETORBrowseDlg;
using ZALNETOR.Vcl.LMDCPGet;
using ZALNETOR.Vcl.ZALNETORCustomButtonGroup;
using ZALNETOR.Vcl.ZALNETORCustomEdit;
using ZALNETOR.Vcl.ZALNETORCustomExtCombo;
using ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORCustomMemo;
using ZALNETOR.Vcl.ZALNETORCustomTrackBar;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORGroupBox;
using ZALNETOR.Vcl.ZALNETORInformationLabel;
using ZALNETOR.Vcl.ZALNETORScrollText;
using ZALNETOR.Vcl.ZALNETORSysIn;
using ZALNETOR.Vcl.intfZALNETORThemes;
using ZALNETOR.Vcl.pZALNETORDsgnCPGet;
using ZALNETOR.Vcl.pZALNETORPeCst;
using System;
using System.ComponentModel;

namespace ZALNETOR.Vcl.pLMDCE
{
    /// <summary>
    /// Editor for TLMDCustomButtonGroup with fourteen verb slots (0 to 13). Slots 9 and 12 are "-"
    /// entries and have no action in ExecuteVerb.
    /// </summary>
    public class TLMDCustomButtonGroupComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Factory for this editor. The instance constructor stores the editor's type handle in
        /// FInstanceTypeHandle, and the static constructor creates the single shared Instance the
        /// first time the class is used.
        /// </summary>
        public class TLMDCustomButtonGroupComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static TLMDCustomButtonGroupComponentEditorFactory Instance;

            public TLMDCustomButtonGroupComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDCustomButtonGroupComponentEditor).TypeHandle;
            }

            static TLMDCustomButtonGroupComponentEditorFactory()
            {
                Instance = new TLMDCustomButtonGroupComponentEditorFactory();
            }
        }

        /// <summary>
        /// Every case casts Component directly to TLMDCustomButtonGroup, so a component of another
        /// type makes that cast throw InvalidCastException. Dialog cases return before
        /// Designer.Modified when the dialog reports false. Toggle and assignment cases always
        /// reach it.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                {
                    ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup group = (ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component;
                    // The indices are narrowed to ushort so they can be passed by ref to
                    // LMDCPGetIMLExt. In C#'s default unchecked context a value outside 0..65535
                    // wraps, for example -1 becomes 65535.
                    ushort listIndex = (ushort)group.ListIndex;
                    ushort imageIndex = (ushort)group.ImageIndex;
                    ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList imageList = group.ImageList;
                    // The picker receives the current list, list index and image index together.
                    // They are written back as a set only when it returns true. Both branches
                    // break, so Designer.Modified runs even when nothing was chosen.
                    if (pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref imageList, ref listIndex, ref imageIndex))
                    {
                        group.ImageList = imageList;
                        group.ListIndex = listIndex;
                        group.ImageIndex = imageIndex;
                        break;
                    }
                    break;
                }
                case 1:
                {
                    ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup group = (ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component;
                    // Same picker flow as case 0, applied to the glyph image list. That list is
                    // read and written through the get_/set_ accessor methods, while the two
                    // indices use properties.
                    ushort listIndex = (ushort)group.GlyphListIndex;
                    ushort imageIndex = (ushort)group.GlyphImageIndex;
                    ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList imageList = group.get_GlyphImageList();
                    if (pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref imageList, ref listIndex, ref imageIndex))
                    {
                        group.set_GlyphImageList(imageList);
                        group.GlyphListIndex = listIndex;
                        group.GlyphImageIndex = imageIndex;
                    }
                    break;
                }
                case 2:
                    // LMDCPGetFont edits the component's Font object in place. A false result
                    // skips Designer.Modified.
                    if (!LMDCPGet.Unit.LMDCPGetFont(((ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component).Font))
                    {
                        return;
                    }
                    break;

                case 3:
                    // Same in-place pattern for the Font3D sub-object.
                    if (!LMDCPGet.Unit.LMDCPGetFont3D(((ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component).Font3D))
                    {
                        return;
                    }
                    break;

                case 4:
                {
                    ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup group = (ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component;
                    // The caption is replaced with whatever LMDCPGetCaption returns. There is no
                    // success check, so this case always reaches Designer.Modified.
                    group.Caption = pZALNETORDsgnCPGet.Unit.LMDCPGetCaption(group.Caption, -1);
                    break;
                }
                case 5:
                    if (!LMDCPGet.Unit.LMDCPGetFont(((ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component).CaptionFont))
                    {
                        return;
                    }
                    break;

                case 6:
                    if (!LMDCPGet.Unit.LMDCPGetFont3D(((ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component).CaptionFont3D))
                    {
                        return;
                    }
                    break;

                // Flips Transparent. GetVerb(7) reads the same property to build its label, so the
                // label and the stored value stay in step.
                case 7:
                    ((ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component).Transparent = !((ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component).Transparent;
                    break;

                case 8:
                {
                    // Builds a key such as "Form1.ButtonGroup1.Items" from the root's name and the
                    // component's name. The key serves both as the module name looked up below and
                    // as the second argument of the strings dialog.
                    string Text = TComponentHelper.get_Name(Designer.GetRoot()) + "." + TComponentHelper.get_Name(Component) + ".Items";
                    IOTAModule module = (BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices).FindModule(Text);
                    // If a module with that name is already open and has at least one file, its
                    // first file editor is shown instead of opening a dialog. Only when no such
                    // module exists is the Items list edited through LMDCPGetStrings, and a false
                    // result there returns early.
                    if ((module != null) && (module.ModuleFileCount > 0))
                    {
                        module.ModuleFileEditors(0).Show();
                    }
                    else if (!pZALNETORDsgnCPGet.Unit.LMDCPGetStrings(((ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup)Component).Items, Text))
                    {
                        return;
                    }
                    break;
                }
                // Forces the bevel into bmWindows mode. Index 9 is a "-" entry, so no case exists
                // for it.
                case 10:
                    (Component as ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup).Bevel.Mode = TLMDBevelMode.bmWindows;
                    break;

                // Flips CtlXP. GetVerb(11) appends the BoolStr entry for the current value.
                case 11:
                    (Component as ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup).CtlXP = !(Component as ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup).CtlXP;
                    break;

                case 13:
                {
                    // The owner is taken as a TCustomForm with an as-cast, which gives null when
                    // the owner is not a form. The result is passed on unchanged, together with
                    // this component's CtlXP value.
                    TCustomForm rThemedWinControl = TComponentHelper.get_Owner(Component) as TCustomForm;
                    intfZALNETORThemes.Unit.ZALNETORSetCtlXP(rThemedWinControl, (Component as ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup).CtlXP);
                    break;
                }
            }
            // Reached by every index that did not return early, including the "-" slots and any
            // index with no case.
            Designer.Modified();
        }

        /// <summary>
        /// Labels follow the ExecuteVerb indices. Toggle labels append BoolStr entry 1 when the
        /// property is true and entry 0 when it is false. An index outside 0..13 matches no case,
        /// so verb stays null and null is returned.
        /// </summary>
        public override string GetVerb(int Index)
        {
            string verb = null;
            switch (Index)
            {
                case 0:
                    return "ImageList";

                case 1:
                    return "GlyphImageList";

                case 2:
                    return "Font";

                case 3:
                    return "Font3D";

                case 4:
                    return "Caption";

                case 5:
                    return "CaptionFont";

                case 6:
                    return "CaptionFont3D";

                case 7:
                    return ("Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup).Transparent ? 1 : 0]));

                case 8:
                    return "Items";

                case 9:
                    return "-";

                case 10:
                    return "Make Bevel CtlXP compatible";

                case 11:
                    return ("CtlXP" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORCustomButtonGroup.TLMDCustomButtonGroup).CtlXP ? 1 : 0]));

                case 12:
                    return "-";

                case 13:
                    return "Form: Update CtlXP property";
            }
            return verb;
        }

        /// <summary>
        /// Fourteen slots, covering indices 0 to 13 as handled in GetVerb.
        /// </summary>
        public override int GetVerbCount() => 14;

        public TLMDCustomButtonGroupComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner) {
        }
    }

    /// <summary>
    /// Editor for TLMDGroupBox, following the button-group layout without the glyph, Font3D and
    /// Items verbs. It has twelve slots, and 7 and 10 are "-" entries.
    /// </summary>
    public class TLMDGroupBoxComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Same factory pattern: the type handle is set per instance, and one static Instance is
        /// created by the static constructor.
        /// </summary>
        public class TLMDGroupBoxComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static TLMDGroupBoxComponentEditorFactory Instance;

            public TLMDGroupBoxComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDGroupBoxComponentEditor).TypeHandle;
            }

            static TLMDGroupBoxComponentEditorFactory()
            {
                Instance = new TLMDGroupBoxComponentEditorFactory();
            }
        }

        /// <summary>
        /// Each case casts Component to TLMDGroupBox. Dialog cases return early on false; every
        /// other path ends in Designer.Modified.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                {
                    ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox groupBox = (ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox)Component;
                    ushort listIndex = (ushort)groupBox.ListIndex;
                    ushort imageIndex = (ushort)groupBox.ImageIndex;
                    ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList imageList = groupBox.ImageList;
                    // Picker result is applied to ImageList, ListIndex and ImageIndex together
                    // only on success. The same ushort narrowing as in the button-group editor
                    // applies to both indices.
                    if (pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref imageList, ref listIndex, ref imageIndex))
                    {
                        groupBox.ImageList = imageList;
                        groupBox.ListIndex = listIndex;
                        groupBox.ImageIndex = imageIndex;
                        break;
                    }
                    break;
                }
                case 1:
                    if (!LMDCPGet.Unit.LMDCPGetFont(((ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox)Component).Font))
                    {
                        return;
                    }
                    break;

                case 2:
                {
                    ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox groupBox = (ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox)Component;
                    // The caption returned by LMDCPGetCaption is assigned unconditionally.
                    groupBox.Caption = pZALNETORDsgnCPGet.Unit.LMDCPGetCaption(groupBox.Caption, -1);
                    break;
                }
                case 3:
                    if (!LMDCPGet.Unit.LMDCPGetFont(((ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox)Component).CaptionFont))
                    {
                        return;
                    }
                    break;

                case 4:
                    if (!LMDCPGet.Unit.LMDCPGetFont3D(((ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox)Component).CaptionFont3D))
                    {
                        return;
                    }
                    break;

                case 5:
                    ((ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox)Component).Transparent = !((ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox)Component).Transparent;
                    break;

                case 6:
                    // LMDCPGetBevel edits the Bevel sub-object in place. Returning false skips
                    // Designer.Modified.
                    if (!LMDCPGet.Unit.LMDCPGetBevel(((ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox)Component).Bevel))
                    {
                        return;
                    }
                    break;

                case 8:
                    (Component as ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox).Bevel.Mode = TLMDBevelMode.bmWindows;
                    break;
                case 9:
                    (Component as ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox).CtlXP = !(Component as ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox).CtlXP;
                    break;

                case 11:
                {
                    // The owning form, or null when the owner is not a TCustomForm, receives this
                    // group box's CtlXP value.
                    TCustomForm rThemedWinControl = TComponentHelper.get_Owner(Component) as TCustomForm;
                    intfZALNETORThemes.Unit.ZALNETORSetCtlXP(rThemedWinControl, (Component as ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox).CtlXP);
                    break;
                }
            }
            // Runs for all indices that did not return early, including 7, 10 and unknown indices.
            Designer.Modified();
        }

        /// <summary>
        /// Index 5 and index 9 build their labels from the live Transparent and CtlXP values. An
        /// unlisted index returns null.
        /// </summary>
        public override string GetVerb(int Index)
        {
            string verb = null;
            switch (Index)
            {
                case 0:
                    return "ImageList";

                case 1:
                    return "Font";

                case 2:
                    return "Caption";

                case 3:
                    return "CaptionFont";

                case 4:
                    return "CaptionFont3D";

                case 5:
                    return ("Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox).Transparent ? 1 : 0]));

                case 6:
                    return "Bevel";

                case 7:
                    return "-";

                case 8:
                    return "Make Bevel CtlXP compatible";

                case 9:
                    return ("CtlXP" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORGroupBox.TLMDGroupBox).CtlXP ? 1 : 0]));

                case 10:
                    return "-";

                case 11:
                    return "Form: Update CtlXP property";
            }
            return verb;
        }

        /// <summary>
        /// Twelve slots, indices 0 to 11.
        /// </summary>
        public override int GetVerbCount() => 12;

        public TLMDGroupBoxComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
        {
        }
    }
    /// <summary>
    /// Editor for TLMDBackPanel with four verbs and no "-" entries.
    /// </summary>
    public class TLMDBackPanelComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Factory holding the single static Instance for this editor's type handle.
        /// </summary>
        public class TLMDBackPanelComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static TLMDBackPanelComponentEditorFactory Instance;

            public TLMDBackPanelComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDBackPanelComponentEditor).TypeHandle;
            }

            static TLMDBackPanelComponentEditorFactory()
            {
                Instance = new TLMDBackPanelComponentEditorFactory();
            }
        }

        /// <summary>
        /// Each case casts Component to TLMDBackPanel. Only the font and bevel dialogs can return
        /// early.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                {
                    ZALNETOR.Vcl.ZALNETORBackPanel.TLMDBackPanel panel = (ZALNETOR.Vcl.ZALNETORBackPanel.TLMDBackPanel)Component;
                    ushort listIndex = (ushort)panel.ListIndex;
                    ushort imageIndex = (ushort)panel.ImageIndex;
                    ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList imageList = panel.ImageList;
                    // Same three-value image picker as the other editors. Values are written back
                    // only when it returns true.
                    if (pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref imageList, ref listIndex, ref imageIndex))
                    {
                        panel.ImageList = imageList;
                        panel.ListIndex = listIndex;
                        panel.ImageIndex = imageIndex;
                        break;
                    }
                    break;
                }
                case 1:
                    if (!LMDCPGet.Unit.LMDCPGetFont(((ZALNETOR.Vcl.ZALNETORBackPanel.TLMDBackPanel)Component).Font))
                    {
                        return;
                    }
                    break;

                case 2:
                    // Bevel dialog edits the panel's Bevel in place.
                    if (!LMDCPGet.Unit.LMDCPGetBevel(((ZALNETOR.Vcl.ZALNETORBackPanel.TLMDBackPanel)Component).Bevel))
                    {
                        return;
                    }
                    break;

                case 3:
                    ((ZALNETOR.Vcl.ZALNETORBackPanel.TLMDBackPanel)Component).Transparent = !((ZALNETOR.Vcl.ZALNETORBackPanel.TLMDBackPanel)Component).Transparent;
                    break;
            }
            // Reached after the image picker whether or not it succeeded, and after the
            // Transparent toggle.
            Designer.Modified();
        }

        /// <summary>
        /// Index 3 reflects the current Transparent value. Other indices outside 0..3 return null.
        /// </summary>
        public override string GetVerb(int Index)
        {
            string verb = null;
            switch (Index)
            {
                case 0:
                    return "ImageList";

                case 1:
                    return "Font";

                case 2:
                    return "Bevel";

                case 3:
                    return ("Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORBackPanel.TLMDBackPanel).Transparent ? 1 : 0]));
            }
            return verb;
        }

        /// <summary>
        /// Four verbs, indices 0 to 3.
        /// </summary>
        public override int GetVerbCount() => 4;

        public TLMDBackPanelComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
        {
        }
    }
    /// <summary>
    /// Editor for TLMDCustomTrackBar with six slots. ExecuteVerb has cases only for indices 0 to 2,
    /// so any other index goes straight to Designer.Modified.
    /// </summary>
    public class TLMDTrackBarComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Factory keeping one static Instance for the track bar editor's type handle.
        /// </summary>
        public class TrackBarComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static TrackBarComponentEditorFactory Instance;

            public TrackBarComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDTrackBarComponentEditor).TypeHandle;
            }

            static TrackBarComponentEditorFactory()
            {
                Instance = new TrackBarComponentEditorFactory();
            }
        }

        /// <summary>
        /// Each case casts Component to TLMDCustomTrackBar. Only the font dialog can return early.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                {
                    ZALNETOR.Vcl.ZALNETORCustomTrackBar.TLMDCustomTrackBar trackBar = (ZALNETOR.Vcl.ZALNETORCustomTrackBar.TLMDCustomTrackBar)Component;
                    ushort listIndex = (ushort)trackBar.ListIndex;
                    ushort imageIndex = (ushort)trackBar.ImageIndex;
                    ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList imageList = trackBar.ImageList;
                    // Image list, list index and image index are applied together, and only when
                    // the picker returns true.
                    if (pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref imageList, ref listIndex, ref imageIndex))
                    {
                        trackBar.ImageList = imageList;
                        trackBar.ListIndex = listIndex;
                        trackBar.ImageIndex = imageIndex;
                        break;
                    }
                    break;
                }
                case 1:
                    if (!LMDCPGet.Unit.LMDCPGetFont(((ZALNETOR.Vcl.ZALNETORCustomTrackBar.TLMDCustomTrackBar)Component).Font))
                    {
                        return;
                    }
                    break;

                case 2:
                    ((ZALNETOR.Vcl.ZALNETORCustomTrackBar.TLMDCustomTrackBar)Component).Transparent = !((ZALNETOR.Vcl.ZALNETORCustomTrackBar.TLMDCustomTrackBar)Component).Transparent;
                    break;
            }
            Designer.Modified();
        }

        /// <summary>
        /// Index 3 is a "-" entry. Indices 4 and 5 supply labels for which ExecuteVerb has no case.
        /// </summary>
        public override string GetVerb(int Index)
        {
            string verb = null;
            switch (Index)
            {
                case 0:
                    return "ImageList";

                case 1:
                    return "Font";

                case 2:
                    return ("Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORCustomTrackBar.TLMDCustomTrackBar).Transparent ? 1 : 0]));

                case 3:
                    return "-";

                case 4:
                    return "Save component";

                case 5:
                    return "Select template";
            }
            return verb;
        }

        /// <summary>
        /// Six slots, indices 0 to 5.
        /// </summary>
        public override int GetVerbCount() => 6;

        public TLMDTrackBarComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
        {
        }
    }
    /// <summary>
    /// Editor for TLMDScrollText with six verbs and no "-" entries.
    /// </summary>
    public class TLMDScrollTextComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Factory keeping one static Instance for the scroll text editor's type handle.
        /// </summary>
        public class ScrollTextComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static ScrollTextComponentEditorFactory Instance;

            public ScrollTextComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDScrollTextComponentEditor).TypeHandle;
            }

            static ScrollTextComponentEditorFactory()
            {
                Instance = new ScrollTextComponentEditorFactory();
            }
        }

        /// <summary>
        /// Each case casts Component to TLMDScrollText. Dialog cases return early on false, and
        /// toggles always reach Designer.Modified.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                    // Bevel is edited in place by LMDCPGetBevel.
                    if (!LMDCPGet.Unit.LMDCPGetBevel(((ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText)Component).Bevel))
                    {
                        return;
                    }
                    break;

                case 1:
                    if (!LMDCPGet.Unit.LMDCPGetFont(((ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText)Component).Font))
                    {
                        return;
                    }
                    break;

                case 2:
                    // Font3D sub-object edited in place.
                    if (!LMDCPGet.Unit.LMDCPGetFont3D(((ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText)Component).Font3D))
                    {
                        return;
                    }
                    break;

                case 3:
                    ((ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText)Component).Transparent = !((ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText)Component).Transparent;
                    break;

                // Flips Scroll. GetVerb(4) appends the BoolStr entry for its current value.
                case 4:
                    ((ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText)Component).Scroll = !((ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText)Component).Scroll;
                    break;

                case 5:
                {
                    // The key uses the suffix ".Ident", for example "Form1.ScrollText1.Ident",
                    // while the strings dialog below edits the Lines property.
                    string Text = TComponentHelper.get_Name(Designer.GetRoot()) + "." + TComponentHelper.get_Name(Component) + ".Ident";
                    IOTAModule module = (BorlandIDE.GetService(typeof(IOTAModuleServices)) as IOTAModuleServices).FindModule(Text);
                    // An open module with at least one file is shown and the case breaks to
                    // Designer.Modified. Otherwise the Lines dialog runs, and a false result
                    // returns early.
                    if ((module != null) && (module.ModuleFileCount > 0))
                    {
                        module.ModuleFileEditors(0).Show();
                        break;
                    }
                    if (!pZALNETORDsgnCPGet.Unit.LMDCPGetStrings(((ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText)Component).Lines, Text))
                    {
                        return;
                    }
                    break;
                }
            }
            Designer.Modified();
        }

        /// <summary>
        /// Returns labels directly. Any index outside 0..5 returns null.
        /// </summary>
        public override string GetVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                    return "Bevel";

                case 1:
                    return "Font";

                case 2:
                    return "Font3D";

                case 3:
                    return ("Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText).Transparent ? 1 : 0]));

                case 4:
                    return ("Scroll" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORScrollText.TLMDScrollText).Scroll ? 1 : 0]));

                case 5:
                    return "Lines";
            }
            return null;
        }

        /// <summary>
        /// Six verbs, indices 0 to 5.
        /// </summary>
        public override int GetVerbCount() => 6;

        public TLMDScrollTextComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
        {
        }
    }
    /// <summary>
    /// Editor for TLMDInformationLabel with eleven slots. Slot 6 is a "-" entry.
    /// </summary>
    public class TLMDInfoLabelComponentEditor : TComponentEditor
    {
        /// <summary>
        /// Factory keeping one static Instance for the info label editor's type handle.
        /// </summary>
        public class TLMDInfoLabelComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static TLMDInfoLabelComponentEditorFactory Instance;

            public TLMDInfoLabelComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDInfoLabelComponentEditor).TypeHandle;
            }

            static TLMDInfoLabelComponentEditorFactory()
            {
                Instance = new TLMDInfoLabelComponentEditorFactory();
            }
        }

        /// <summary>
        /// infoLabel comes from an as-cast and is null if Component is another type. Cases 2, 4 and
        /// 5 repeat the cast instead of using the local.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            ZALNETOR.Vcl.ZALNETORInformationLabel.TLMDInformationLabel infoLabel = Component as ZALNETOR.Vcl.ZALNETORInformationLabel.TLMDInformationLabel;
            switch (Index)
            {
                case 0:
                    // Flips Transparent, which GetVerb(0) reads back through TLMDBaseLabel.
                    infoLabel.Transparent = !infoLabel.Transparent;
                    break;

                case 1:
                    // Flips AutoSize, which GetVerb(1) reads back through TLMDBaseLabel.
                    infoLabel.AutoSize = !infoLabel.AutoSize;
                    break;

                case 2:
                    if (!LMDCPGet.Unit.LMDCPGetFont3D((Component as ZALNETOR.Vcl.ZALNETORInformationLabel.TLMDInformationLabel).Font3D))
                    {
                        return;
                    }
                    break;

                case 3:
                    if (!LMDCPGet.Unit.LMDCPGetFont(infoLabel.Font))
                    {
                        return;
                    }
                    break;

                case 4:
                    if (!LMDCPGet.Unit.LMDCPGetBevel((Component as ZALNETOR.Vcl.ZALNETORInformationLabel.TLMDInformationLabel).Bevel))
                    {
                        return;
                    }
                    break;

                // The current DateTimeFormat is copied into a local and passed by ref. The edited
                // string is written back only when LMDCPGetDateTimeFormat returns true; otherwise
                // the method returns and the property is untouched.
                case 5:
                {
                    string mFormat = (Component as ZALNETOR.Vcl.ZALNETORInformationLabel.TLMDInformationLabel).DateTimeFormat;
                    if (!LMDCPGet.Unit.LMDCPGetDateTimeFormat(ref mFormat))
                    {
                        return;
                    }
                    (Component as ZALNETOR.Vcl.ZALNETORInformationLabel.TLMDInformationLabel).DateTimeFormat = mFormat;
                    break;
                }
                // Indices 7 to 10 each set Info to one fixed TLMDInfoType value and always reach
                // Designer.Modified. Index 6 has no case.
                case 7:
                    infoLabel.Info = TLMDInfoType.itCurrentDateTime;
                    break;

                case 8:
                    infoLabel.Info = TLMDInfoType.itCapsLock;
                    break;

                case 9:
                    infoLabel.Info = TLMDInfoType.itNumLock;
                    break;

                case 10:
                    infoLabel.Info = TLMDInfoType.itScroll;
                    break;
            }
            Designer.Modified();
        }

        /// <summary>
        /// The two toggle labels cast Component to TLMDBaseLabel, while ExecuteVerb uses
        /// TLMDInformationLabel. Any index outside 0..10 returns null.
        /// </summary>
        public override string GetVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                    return ("Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDBaseLabel).Transparent ? 1 : 0]));

                case 1:
                    return ("AutoSize" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDBaseLabel).AutoSize ? 1 : 0]));

                case 2:
                    return "Font3D";

                case 3:
                    return "Font";

                case 4:
                    return "Bevel";

                case 5:
                    return "DateTime Format";

                case 6:
                    return "-";

                case 7:
                    return "show DateTime";

                case 8:
                    return "show Caps";

                case 9:
                    return "show Num";

                case 10:
                    return "show Scroll";

            }
            return null;
        }

        /// <summary>
        /// Eleven slots, indices 0 to 10.
        /// </summary>
        public override int GetVerbCount() => 11;

        public TLMDInfoLabelComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
        {
        }
    }
    /// <summary>
    /// Editor for TLMDBrowseDlg offering a single verb.
    /// </summary>
    public class TLMDBrowseDlgEditor : TComponentEditor
    {
        /// <summary>
        /// Factory keeping one static Instance for the browse dialog editor's type handle.
        /// </summary>
        public class BrowseDlgEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static BrowseDlgEditorFactory Instance;

            public BrowseDlgEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDBrowseDlgEditor).TypeHandle;
            }

            static BrowseDlgEditorFactory()
            {
                Instance = new BrowseDlgEditorFactory();
            }
        }

        /// <summary>
        /// Index is ignored: any index runs the dialog's Execute. Designer.Modified is called
        /// whatever Execute returns.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            (Component as ZALNETOR.Vcl.ZALNETORBrowseDlg.TLMDBrowseDlg).Execute();
            Designer.Modified();
        }

        /// <summary>
        /// The label comes from the IDS_TESTDIALOG resource string in pZALNETORPeCst, and it is the
        /// same for every index.
        /// </summary>
        public override string GetVerb(int Index) => Borland.Delphi.System.Unit.LoadResString(typeof(pZALNETORPeCst.Unit), "ZALNETOR.Vcl.pZALNETORPeCst:IDS_TESTDIALOG");

        public override int GetVerbCount() => 1;

        public TLMDBrowseDlgEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
        {
        }
    }
    /// <summary>
    /// Editor for edit controls, derived from TDefaultEditor so that verb 9 can use Edit(). The
    /// verbs on offer depend on the component's runtime type, through GetVerbCount.
    /// </summary>
    public class TLMDEditComponentEditor : TDefaultEditor
    {
        /// <summary>
        /// Factory keeping one static Instance for the edit editor's type handle.
        /// </summary>
        public class EditComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static EditComponentEditorFactory Instance;

            public EditComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDEditComponentEditor).TypeHandle;
            }

            static EditComponentEditorFactory()
            {
                Instance = new EditComponentEditorFactory();
            }
        }

        /// <summary>
        /// Starts from four verbs (0 to 3). A TLMDCustomEdit adds seven, giving 11 (0 to 10). A
        /// spin edit then adds two, giving 13 and exposing SpinBtnDiag at 12. A combo or browse
        /// edit instead removes two, so a custom-edit combo gets 9 (0 to 8). The else-if means the
        /// spin-edit and combo adjustments never both apply.
        /// </summary>
        public override int GetVerbCount()
        {
            int count = 4;
            if (Component is ZALNETOR.Vcl.ZALNETORCustomEdit.TLMDCustomEdit)
            {
                count += 7;
            }
            if (Component is ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit.TLMDCustomExtSpinEdit)
            {
                count += 2;
            }
            else if ((Component is ZALNETOR.Vcl.ZALNETORCustomExtCombo.TLMDCustomExtCombo) || (Component is ZALNETOR.Vcl.ZALNETORCustomBrowseEdit.TLMDCustomBrowseEdit))
            {
                count -= 2;
            }
            return count;
        }

        /// <summary>
        /// Indices 4 to 10 cast to TLMDCustomEdit and index 12 belongs to spin edits. GetVerbCount
        /// keeps those indices out of range for types that do not add them. Indices 6, 8 and 11 are
        /// "-" entries.
        /// </summary>
        public override string GetVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                    return ("Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORBaseEdit.TLMDBaseEdit).Transparent ? 1 : 0]));

                case 1:
                    return "Font3D";

                case 2:
                    return "Font";

                case 3:
                    return "Bevel";

                case 4:
                    return "CustomButtonsStyle";

                case 5:
                    return "CtlXP";

                case 6:
                    return "-";

                case 7:
                    return "Form: Update CtlXP property";

                case 8:
                    return "-";

                case 9:
                    return "CustomButtons";

                case 10:
                    return ("CustomButtonParentCtlXP" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETOR.Vcl.ZALNETORCustomEdit.TLMDCustomEdit).CustomButtonParentCtlXP ? 1 : 0]));

                case 11:
                    return "-";

                case 12:
                    return "SpinBtnDiag";
            }
            return null;
        }

        /// <summary>
        /// edit comes from an as-cast to TLMDBaseEdit and is used by the toggles, Font and the form
        /// update. Other cases cast again to their own type.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            ZALNETOR.Vcl.ZALNETORBaseEdit.TLMDBaseEdit edit = Component as ZALNETOR.Vcl.ZALNETORBaseEdit.TLMDBaseEdit;
            switch (Index)
            {
                case 0:
                    edit.Transparent = !edit.Transparent;
                    break;

                case 1:
                    // Font3D is edited in place. False returns before Designer.Modified.
                    if (!LMDCPGet.Unit.LMDCPGetFont3D((Component as ZALNETOR.Vcl.ZALNETORBaseEdit.TLMDBaseEdit).Font3D))
                    {
                        return;
                    }
                    break;

                case 2:
                    if (!LMDCPGet.Unit.LMDCPGetFont(edit.Font))
                    {
                        return;
                    }
                    break;

                case 3:
                    // Bevel is edited in place by the bevel dialog.
                    if (!LMDCPGet.Unit.LMDCPGetBevel((Component as ZALNETOR.Vcl.ZALNETORBaseEdit.TLMDBaseEdit).Bevel))
                    {
                        return;
                    }
                    break;

                // Opens a value picker for the property named "CustomButtonsStyle" on the
                // component taken as TLMDCustomEdit.
                case 4:
                    pZALNETORDsgnCPGet.Unit.LMDCPSelectValueDialog((Component as ZALNETOR.Vcl.ZALNETORCustomEdit.TLMDCustomEdit), "CustomButtonsStyle", false);
                    break;

                // Flips CtlXP. The label at index 5 is fixed and does not show the state.
                case 5:
                    edit.CtlXP = !edit.CtlXP;
                    break;

                // The owner of the edit is taken as a TCustomForm, or null if it is not one, and
                // receives the edit's CtlXP value.
                case 7:
                {
                    TCustomForm rThemedWinControl = TComponentHelper.get_Owner(edit) as TCustomForm;
                    intfZALNETORThemes.Unit.ZALNETORSetCtlXP(rThemedWinControl, edit.CtlXP);
                    break;
                }
                // Calls the inherited Edit(), which leads to the EditProperty override below
                // choosing the CustomButtons property.
                case 9:
                    Edit();
                    break;

                // Flips CustomButtonParentCtlXP. GetVerb(10) appends the BoolStr entry for its
                // current value.
                case 10:
                    (Component as ZALNETOR.Vcl.ZALNETORCustomEdit.TLMDCustomEdit).CustomButtonParentCtlXP = !(Component as ZALNETOR.Vcl.ZALNETORCustomEdit.TLMDCustomEdit).CustomButtonParentCtlXP;
                    break;

                // Only offered when GetVerbCount reaches 13, which happens only for a
                // TLMDCustomExtSpinEdit.
                case 12:
                    (Component as ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit.TLMDCustomExtSpinEdit).SpinBtnDiag = !(Component as ZALNETOR.Vcl.ZALNETORCustomExtSpinEdit.TLMDCustomExtSpinEdit).SpinBtnDiag;
                    break;
            }
            Designer.Modified();
        }

        /// <summary>
        /// Chooses which property Edit() opens. Only a property whose name equals "CustomButtons"
        /// under the case-insensitive CompareText is edited. Setting Continue to false then ends
        /// the search, and any other name is passed over.
        /// </summary>
        protected override void EditProperty(IProperty Prop, ref bool Continue)
        {
            string Name = Prop.GetName();
            if (Borland.Vcl.SysUtils.Unit.CompareText(Name, "CustomButtons") == 0)
            {
                Prop.Edit();
                Continue = false;
            }
        }

        public TLMDEditComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
        {
        }
    }
    /// <summary>
    /// Memo editor: reuses every edit-editor verb and appends a "Lines" verb after them when the
    /// component is not a data-bound control.
    /// </summary>
    public class TLMDMemoComponentEditor : TLMDEditComponentEditor
    {
        /// <summary>
        /// Factory keeping one static Instance for the memo editor's type handle.
        /// </summary>
        public class MemoComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
        {
            public static MemoComponentEditorFactory Instance;

            public MemoComponentEditorFactory()
            {
                FInstanceTypeHandle = typeof(TLMDMemoComponentEditor).TypeHandle;
            }

            static MemoComponentEditorFactory()
            {
                Instance = new MemoComponentEditorFactory();
            }
        }

        /// <summary>
        /// Index of the Lines verb, equal to the inherited verb count. It is set only by
        /// GetVerbCount, so GetVerb and ExecuteVerb find Lines only after GetVerbCount has run on
        /// this instance.
        /// </summary>
        internal int FOld;

        /// <summary>
        /// Index FOld edits the memo's lines. Every other index goes to the inherited ExecuteVerb,
        /// which makes its own Designer.Modified call.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            if (Index == FOld)
            {
                // The lines are copied into a temporary TStringList so that the dialog works on a
                // copy. Cancelling therefore leaves the memo unchanged.
                Borland.Vcl.Classes.TStringList SL = new Borland.Vcl.Classes.TStringList();
                try
                {
                    SL.Text = (Component as ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDCustomMemo).Lines.Text;
                    // Only a true result copies the edited list back with Assign and marks the
                    // designer modified. A false result changes nothing and skips
                    // Designer.Modified.
                    if (LMDCPGet.Unit.LMDCPGetStrings(SL))
                    {
                        (Component as ZALNETOR.Vcl.ZALNETORCustomMemo.TLMDCustomMemo).Lines.Assign(SL);
                        Designer.Modified();
                    }
                }
                finally
                {
                    // The temporary list is freed in finally, so it is released even if the dialog
                    // or Assign throws.
                    SL.Free();
                }
            }
            else
            {
                base.ExecuteVerb(Index);
            }
        }

        /// <summary>
        /// For example, a plain TLMDCustomEdit memo has a base count of 11, so FOld becomes 11 and
        /// the count becomes 12, with Lines at index 11. A data-bound memo keeps 11, and index FOld
        /// is never offered.
        /// </summary>
        public override int GetVerbCount()
        {
            int count = base.GetVerbCount();
            FOld = count;
            if (!Unit.LMDCPIsDBControl(Component))
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// The FOld check comes first, so at index 11 "Lines" replaces the "-" label that the base
        /// editor would give. All other indices use the base labels.
        /// </summary>
        public override string GetVerb(int Index)
        {
            if (Index == FOld)
            {
                return "Lines";
            }
            return base.GetVerb(Index);
        }

        public TLMDMemoComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
        {
        }
    }
}
