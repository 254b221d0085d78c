/*
 * A VCL group box that lays its child button controls out in a grid, works out one value from
 * their checked states, and passes glyph, font, focus and help settings down to them. Buttons join
 * through RegisterButton, which routes each button's click or change to ButtonClick. ButtonClick
 * recomputes FResult, which is the clicked index for radio groups and a bitmask for other groups,
 * and then raises OnChange. Edits to the item list, the layout object or the glyph image list call
 * the abstract UpdateButtons so a subclass can rebuild the buttons. Size, font, column and spacing
 * changes call ArrangeButtons. FReading is set during ReadState and suppresses layout and item
 * handling while properties stream in; Loaded then builds the buttons once.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomButtonGroup {
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Messages;
    using Borland.Vcl.SysUtils;
    using ZALNETOR.Vcl;
    using ZALNETOR.Vcl.ZALNETOR3DCaption;
    using ZALNETOR.Vcl.ZALNETORBase;
    using ZALNETOR.Vcl.ZALNETORBaseController;
    using ZALNETOR.Vcl.ZALNETORBevel;
    using ZALNETOR.Vcl.ZALNETORButtonControl;
    using ZALNETOR.Vcl.ZALNETORCont;
    using ZALNETOR.Vcl.ZALNETORCustomCheckBox;
    using ZALNETOR.Vcl.ZALNETORCustomCheckGroup;
    using ZALNETOR.Vcl.ZALNETORCustomGroupBox;
    using ZALNETOR.Vcl.ZALNETORCustomImageList;
    using ZALNETOR.Vcl.ZALNETORCustomRadioGroup;
    using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORProcs;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public abstract class TLMDCustomButtonGroup : TLMDCustomGroupBox {
        /// <summary>
        /// Class reference object for the group type: the constructor records the type handle, and
        /// the static constructor creates the single Instance.
        /// </summary>
        public class TLMDCustomButtonGroupFactory : Borland.Delphi.System.ComponentClass
        {
            public static TLMDCustomButtonGroupFactory Instance;

            public TLMDCustomButtonGroupFactory()
            {
                FInstanceTypeHandle = typeof(TLMDCustomButtonGroup).TypeHandle;
            }

            static TLMDCustomButtonGroupFactory()
            {
                Instance = new TLMDCustomButtonGroupFactory();
                // Forces the group type's static constructor to run as soon as the factory is
                // first touched.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomButtonGroup).TypeHandle);
            }
        }

        /// <summary>
        /// Bit tested against ComponentState so that button rebuilds and propagation are skipped
        /// while the component is still streaming in.
        /// </summary>
        private const int csLoadingState = 1;
        /// <summary>
        /// Bit tested against ComponentState; the focus setters refresh glyphs only when this bit
        /// is clear, that is, outside design mode.
        /// </summary>
        private const int csDesigningState = 16;
        private const int DefaultControlStyle = 224;
        private const int CM_ENABLEDCHANGED = 45068;
        private const int CM_FONTCHANGED = 45070;
        /// <summary>
        /// The standard Windows size message, routed to WMSize so that every resize re-lays out the
        /// buttons.
        /// </summary>
        private const int WM_SIZE = 5;

        // TLMDCustomButtonGroup
        internal int FItemHeight;
        // TLMDCustomButtonGroup
        internal int FitemOffset;
        // TLMDCustomButtonGroup
        internal int FColumns;
        // TLMDCustomButtonGroup
        internal bool FFlatGlyphs;
        // TLMDCustomButtonGroup
        internal bool FGlyphFlat;
        // TLMDCustomButtonGroup
        internal bool FUseBitmap;
        // TLMDCustomButtonGroup
        internal bool FUseFocusColor;
        // TLMDCustomButtonGroup
        internal bool FReadOnly;
        // TLMDCustomButtonGroup
        internal TLMDGlyphTextFocusStyle FFocusStyle;
        // TLMDCustomButtonGroup
        internal TColor FFocusColor;
        // TLMDCustomButtonGroup
        internal TLMDChildBtnClick FOnChange;
        // TLMDCustomButtonGroup
        internal int FGlyphListIndex;
        // TLMDCustomButtonGroup
        internal TLMDChangeLink FGlyphChangeLink;
        // TLMDCustomButtonGroup
        internal bool FIgnoreItemCount;
        // TLMDCustomButtonGroup
        protected internal bool FUpdating;
        // TLMDCustomButtonGroup
        protected internal bool FGlyphTransparent;
        // TLMDCustomButtonGroup
        protected internal bool FReading;
        // TLMDCustomButtonGroup
        protected internal int FResult;
        // TLMDCustomButtonGroup
        protected internal TList FButtons;
        // TLMDCustomButtonGroup
        protected internal int FGlyphIndex;
        // TLMDCustomButtonGroup
        protected internal TStringList FItems;
        // TLMDCustomButtonGroup
        protected internal byte FGlyphSize;
        // TLMDCustomButtonGroup
        protected internal TColor FTransparentColor;
        // TLMDCustomButtonGroup
        protected internal TLMDChildHelpContextID FID;
        // TLMDCustomButtonGroup
        protected internal TLMDCustomImageList FGlyphImageList;
        // TLMDCustomButtonGroup
        protected internal TLMDGlyphTextLayout FBtnAlignment;

        // TLMDCustomButtonGroup
        protected internal abstract void SetButtonCount(int aValue);

        // TLMDCustomButtonGroup
        protected internal abstract void UpdateButtons();

        // TLMDCustomButtonGroup
        internal void SetGlyphImageList(TLMDCustomImageList aValue) {
            // Unregister from the old list before replacing it, so that its later changes stop
            // calling GetIMLGlyphChange on this group.
            if (FGlyphImageList != null) {
                FGlyphImageList.UnRegisterChanges(FGlyphChangeLink);
            }
            FGlyphImageList = aValue;
            if (FGlyphImageList != null) {
                // RegisterChanges makes the list's changes reach GetIMLGlyphChange through
                // FGlyphChangeLink; FreeNotification makes Notification clear this reference when
                // the list is freed.
                FGlyphImageList.RegisterChanges(FGlyphChangeLink);
                FGlyphImageList.FreeNotification(this);
            }
            // The refresh runs even when aValue is null, so removing the list also rebuilds and
            // redraws the buttons.
            GetIMLGlyphChange(null);
        }

        // TLMDCustomButtonGroup
        internal void SetGlyphIndex(int index, int aValue) {
            // Index 0 sets the glyph index within a list and index 1 sets the list index. A
            // negative or unchanged value returns at once, so setting GlyphImageIndex to 3 when it
            // is already 3 does nothing.
            switch (index) {
                case 0:
                    if (aValue == FGlyphIndex || aValue < 0) {
                        return;
                    }
                    FGlyphIndex = aValue;
                    break;
                case 1:
                    if (aValue == FGlyphListIndex || aValue < 0) {
                        return;
                    }
                    FGlyphListIndex = aValue;
                    break;
            }
            // Without an image list there is nothing to redraw, so only the stored index changes.
            if (FGlyphImageList != null)
                GetIMLGlyphChange(null);
        }

        // TLMDCustomButtonGroup
        internal void ReadGIdent(TReader Reader) {
            // Resolves a global identifier from the stream to a list and assigns it through the
            // setter, so change registration also takes place.
            SetGlyphImageList(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORReadGlobalIdent(Reader));
        }

        // TLMDCustomButtonGroup
        internal void WriteGIdent(TWriter Writer) {
            // Runs only when CheckGCont returned true for DefineProperty, so only lists known as
            // global identifiers are written this way.
            ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORWriteGlobalIdent(Writer, FGlyphImageList);
        }

        // TLMDCustomButtonGroup
        internal bool CheckGCont() {
            return ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FGlyphImageList);
        }

        // TLMDCustomButtonGroup
        internal bool HasGControl() {
            // True only for a list that exists and is not owned by the global container.
            // stored_GlyphImageList uses this to stream the reference normally, while container
            // lists go through the extra "Glyph" property.
            return (FGlyphImageList != null && !object.Equals(TComponentHelper.get_Owner(FGlyphImageList), ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer));
        }

        // TLMDCustomButtonGroup
        internal void ButtonClick(object Sender) {
            // The state only carries the sender, so that NotifyButtonChange can report the
            // sender's position in FButtons.
            ButtonGroupClickState state = default(ButtonGroupClickState);
            state.Sender = Sender;
            // While FUpdating is set, clicks change nothing and raise no events.
            if (!FUpdating) {
                int i;
                int count;
                int result;
                // The previous value is kept so that Click and OnChange fire only when the value
                // really changes.
                result = FResult;
                // A radio group stores the position of the clicked button, for example 2 for the
                // third button. A sender not in the list gives -1. A button left unchecked by its
                // click (a read-only group) does not move the selection.
                if ((this) is TLMDCustomRadioGroup) {
                    if (state.Sender is TLMDButtonControl && !((TLMDButtonControl)state.Sender).Checked)
                        return;
                    FResult = FButtons.IndexOf(state.Sender);
                } else {
                    // Other groups build a bitmask in which bit i is set when button i is checked.
                    // For example, buttons 0 and 2 checked give 1 + 4 = 5.
                    FResult = 0;
                    // With IgnoreValue on, FResult stays 0 and OnChange fires on every button
                    // change, while Click is never called.
                    if (FIgnoreItemCount) {
                        NotifyButtonChange(ref state, this);
                        return;
                    } else {
                        for (i = 0, count = FButtons.Count - 1; i <= count; i += 1) {
                            if ((FButtons.get_Items(i) as TLMDCustomCheckBox).Checked)
                                FResult += (int)ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORExp(2, i);
                        }
                    }
                }
                // For example, clicking the radio button that is already selected leaves FResult
                // unchanged, so neither Click nor OnChange fires.
                if (result != FResult) {
                    Click();
                    NotifyButtonChange(ref state, this);
                }
            }
        }

        // TLMDCustomButtonGroup
        internal void ItemsChange(object Sender) {
            // While streaming, the list fills one item at a time, so range checks and rebuilds
            // wait until loading ends.
            if (!FReading) {
                // Keeps the radio selection in range when items are removed. A selection of 4 with
                // 3 items becomes 2, and with no items it becomes -1.
                if ((this) is TLMDCustomRadioGroup && FResult >= FItems.Count)
                    FResult = FItems.Count - 1;
                // The check group's bitmask is an int. 31 items use bits 0 to 30; a 32nd would
                // need the sign bit, so a list-count error carrying the count is raised instead.
                if ((this) is TLMDCustomCheckGroup && !FIgnoreItemCount && FItems.Count > 31)
                    throw new Exception(Borland.Vcl.SysUtils.Unit.Format(Borland.Vcl.RTLConsts.Unit.SListCountError, new object[] { FItems.Count }));
                // While the component is loading, Loaded calls UpdateButtons once after streaming
                // ends.
                if (((int)TComponentHelper.get_ComponentState(this) & csLoadingState) == 0)
                    UpdateButtons();
            }
        }

        // TLMDCustomButtonGroup
        internal void SetColumns(int aValue) {
            // Clamped to the range 1 to 12, so 0 becomes 1 and 20 becomes 12. This also keeps
            // ArrangeButtons from dividing by zero columns.
            if (aValue < 1) {
                aValue = 1;
            }
            if (aValue > 12) {
                aValue = 12;
            }
            if (FColumns != aValue) {
                FColumns = aValue;
                ArrangeButtons();
            }
        }

        // TLMDCustomButtonGroup
        internal void SetItems(TStringList aValue) {
            // Assign copies the strings into the owned list, whose OnChange then runs ItemsChange.
            FItems.Assign(aValue);
        }

        // TLMDCustomButtonGroup
        internal void SetItemHeight(int aValue) {
            // The default of -1 makes the rows share the available height; any other value is used
            // as a fixed row height.
            if (aValue != FItemHeight) {
                FItemHeight = aValue;
                ArrangeButtons();
            }
        }

        // TLMDCustomButtonGroup
        internal void SetItemOffset(int aValue) {
            if (aValue != FitemOffset) {
                FitemOffset = aValue;
                ArrangeButtons();
            }
        }

        // TLMDCustomButtonGroup
        internal void SetID(TLMDChildHelpContextID aValue) {
            int i;
            int localInt;
            // Help contexts are written only here, when the mode changes, using the group's
            // HelpContext at that moment.
            if (aValue != FID) {
                FID = aValue;
                for (localInt = 0, i = FButtons.Count - 1; localInt <= i; localInt += 1) {
                    switch (FID) {
                        case TLMDChildHelpContextID.ciDefault:
                            ((TControl)(FButtons.get_Items(localInt) as TLMDButtonControl)).HelpContext = 0;
                            break;
                        case TLMDChildHelpContextID.ciSameAsParent:
                            ((TControl)(FButtons.get_Items(localInt) as TLMDButtonControl)).HelpContext = this.HelpContext;
                            break;
                        // For example, a group HelpContext of 100 gives the buttons 101, 102, 103
                        // in FButtons order.
                        case TLMDChildHelpContextID.ciAutoNumbered:
                            ((TControl)(FButtons.get_Items(localInt) as TLMDButtonControl)).HelpContext = this.HelpContext + localInt + 1;
                            break;
                    }
                }
            }
        }

        // TLMDCustomButtonGroup
        internal void SetFocusColor(TColor aValue) {
            if (aValue != FFocusColor) {
                FFocusColor = aValue;
                if (((int)TComponentHelper.get_ComponentState(this) & csDesigningState) == 0)
                    GetIMLGlyphChange(null);
            }
        }

        // TLMDCustomButtonGroup
        internal void SetUseFocusColor(bool aValue) {
            if (aValue != FUseFocusColor) {
                FUseFocusColor = aValue;
                if (((int)TComponentHelper.get_ComponentState(this) & csDesigningState) == 0)
                    GetIMLGlyphChange(null);
            }
        }

        // TLMDCustomButtonGroup
        internal void SetGlyphFlat(bool aValue) {
            int i;
            int localInt;
            if (aValue != FGlyphFlat) {
                FGlyphFlat = aValue;
                // Pushed to the buttons only outside loading and only when IMLEmpty() reports
                // true; otherwise only the field changes.
                if (((int)TComponentHelper.get_ComponentState(this) & csLoadingState) == 0 && IMLEmpty()) {
                    for (localInt = 0, i = FButtons.Count - 1; localInt <= i; localInt += 1) {
                        (FButtons.get_Items(localInt) as TLMDButtonControl).GlyphFlat = FGlyphFlat;
                    }
                }
            }
        }

        // TLMDCustomButtonGroup
        internal void SetIgnore(bool aValue) {
            // Turning this on zeroes FResult. Turning it off leaves FResult at 0 until the next
            // button change recomputes it.
            if (FIgnoreItemCount != aValue) {
                FIgnoreItemCount = aValue;
                if (FIgnoreItemCount)
                    FResult = 0;
            }
        }

        // TLMDCustomButtonGroup
        internal void SetGlyphSize(byte aValue) {
            int i;
            int localByte;
            if (aValue != FGlyphSize) {
                FGlyphSize = aValue;
                // A new glyph size changes what each button needs, so the grid is re-laid out
                // after the buttons are updated.
                if (((int)TComponentHelper.get_ComponentState(this) & csLoadingState) == 0 && IMLEmpty()) {
                    for (localByte = 0, i = FButtons.Count - 1; localByte <= i; localByte += 1) {
                        (FButtons.get_Items(localByte) as TLMDButtonControl).GlyphSize = FGlyphSize;
                    }
                    ArrangeButtons();
                }
            }
        }

        // TLMDCustomButtonGroup
        internal void SetFlatGlyphs(bool aValue) {
            int i;
            int localInt;
            if (aValue != FFlatGlyphs) {
                FFlatGlyphs = aValue;
                // Unlike GlyphFlat, this reaches the buttons whatever the image list state, and it
                // is skipped only while loading.
                if (((int)TComponentHelper.get_ComponentState(this) & csLoadingState) == 0) {
                    for (localInt = 0, i = FButtons.Count - 1; localInt <= i; localInt += 1) {
                        (FButtons.get_Items(localInt) as TLMDButtonControl).Flat = FFlatGlyphs;
                    }
                    ArrangeButtons();
                }
            }
        }

        // TLMDCustomButtonGroup
        internal void SetBtnAlignment(TLMDGlyphTextLayout aValue) {
            int i;
            int localInt;
            // Copies into the owned layout object, whose OnChange is ItemsChange (set in the
            // constructor). Each button then receives its own copy of the values.
            FBtnAlignment.Assign(aValue);

            for (localInt = 0, i = FButtons.Count - 1; localInt <= i; localInt += 1) {
                (FButtons.get_Items(localInt) as TLMDButtonControl).Alignment.Assign(FBtnAlignment);
            }
            ArrangeButtons();
        }

        // TLMDCustomButtonGroup
        internal void SetTransparent(bool aValue) {
            if (aValue != FGlyphTransparent) {
                FGlyphTransparent = aValue;
                // Transparency is a glyph drawing setting, so the whole glyph refresh path runs.
                GetIMLGlyphChange(null);
            }
        }

        // TLMDCustomButtonGroup
        internal void SetFocusStyle(TLMDGlyphTextFocusStyle aValue) {
            if (aValue != FFocusStyle) {
                FFocusStyle = aValue;
                if (((int)TComponentHelper.get_ComponentState(this) & csDesigningState) == 0)
                    GetIMLGlyphChange(null);
            }
        }

        // TLMDCustomButtonGroup
        internal void SetFont3D(TLMD3DCaption aValue) {
            // Copies the values into the owned caption object; its OnChange, GetIMLGlyphChange,
            // then refreshes the buttons.
            FFont3D.Assign(aValue);
        }

        // TLMDCustomButtonGroup
        internal void SetTransparentColor(TColor aValue) {
            if (aValue != FTransparentColor) {
                FTransparentColor = aValue;
                GetIMLGlyphChange(null);
            }
        }

        // TLMDCustomButtonGroup
        [Borland.Delphi.System.MessageMethod(CM_ENABLEDCHANGED)]
        public virtual void CMEnabledChanged(ref TMessage Message) {
            int i;
            int localInt;
            // The base handler runs first, so Enabled already holds the new state that is copied
            // to each button.
            base.CMEnabledChanged(ref Message);
            for (localInt = 0, i = FButtons.Count - 1; localInt <= i; localInt += 1) {
                ((TControl)(FButtons.get_Items(localInt) as TLMDButtonControl)).Enabled = Enabled;
            }
        }

        // TLMDCustomButtonGroup
        [Borland.Delphi.System.MessageMethod(CM_FONTCHANGED)]
        public virtual void CMFontChanged(ref TMessage Message) {
            base.CMFontChanged(ref Message);
            // A font change alters the caption height, which decides the top inset used by
            // ArrangeButtons.
            ArrangeButtons();
        }

        // TLMDCustomButtonGroup
        [Borland.Delphi.System.MessageMethod(WM_SIZE)]
        public virtual void WMSize(ref TWMSize Message) {
            // Re-lays out after the base size handling, so the new Width and Height are used.
            base.WMSIZE(ref Message);
            ArrangeButtons();
        }

        // TLMDCustomButtonGroup
        protected internal override void DoThemeChanged() {
            // A subclass rebuilds its buttons so they pick up the new theme.
            base.DoThemeChanged();
            UpdateButtons();
        }

        // TLMDCustomButtonGroup
        protected internal void ArrangeButtons() {
            int i;
            int localInt;
            Borland.Vcl.Types.TRect ch = default(Borland.Vcl.Types.TRect);
            int j;
            int localInt5;
            int localInt2;
            int localInt3;
            int localInt4;
            TLMDButtonControl localCtrl;
            // Skipped while streaming and when there are no buttons, which also rules out a
            // division by zero rows below.
            if (!FReading && FButtons != null && FButtons.Count != 0) {
                // localInt4 is the bevel thickness, and localInt5 is the caption height when a
                // caption is set, otherwise 0.
                localInt4 = BevelExt();
                if (!string.IsNullOrEmpty(Caption))
                    localInt5 = CaptionHeight;
                else
                    localInt5 = 0;
                // The button area is inset by the bevel on every side except the caption side,
                // which uses the larger of bevel and caption height. For example, bevel 2, caption
                // 15, a top caption and a 200 by 100 box give Rect(2, 15, 198, 98).
                switch (Alignment) {
                    case TLMDGroupCaptionAlign.gaTopLeft:
                    case TLMDGroupCaptionAlign.gaTopCenter:
                    case TLMDGroupCaptionAlign.gaTopRigth:
                        ch = Borland.Vcl.Types.Unit.Rect(localInt4, ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(new int[] { localInt4, localInt5 }), Width - localInt4, Height - localInt4);
                        break;
                    case TLMDGroupCaptionAlign.gaLeftTop:
                    case TLMDGroupCaptionAlign.gaLeftCenter:
                    case TLMDGroupCaptionAlign.gaLeftBottom:
                        ch = Borland.Vcl.Types.Unit.Rect(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(new int[] { localInt4, localInt5 }), localInt4, Width - localInt4, Height - localInt4);
                        break;
                    case TLMDGroupCaptionAlign.gaBottomLeft:
                    case TLMDGroupCaptionAlign.gaBottomCenter:
                    case TLMDGroupCaptionAlign.gaBottomRigth:
                        ch = Borland.Vcl.Types.Unit.Rect(localInt4, localInt4, Width - localInt4, Height - ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(new int[] { localInt4, localInt5 }));
                        break;
                    case TLMDGroupCaptionAlign.gaRigthTop:
                    case TLMDGroupCaptionAlign.gaRigthCenter:
                    case TLMDGroupCaptionAlign.gaRigthBottom:
                        ch = Borland.Vcl.Types.Unit.Rect(localInt4, localInt4, Width - ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORMax(new int[] { localInt4, localInt5 }), Height - localInt4);
                        break;
                }
                // Shrinks the area by one pixel on each side; the example becomes (3, 16, 197,
                // 97).
                Borland.Vcl.Windows.Unit.InflateRect(ref ch, -1, -1);
                // Usable width after the item offset: 194 - 4 = 190. Usable height less 2: 81 - 2
                // = 79.
                localInt3 = ch.Right - ch.Left - FitemOffset;
                localInt5 = ch.Bottom - ch.Top - 2;
                // Rows per column is the ceiling of count divided by columns, so 5 buttons in 2
                // columns give 3 rows.
                localInt2 = (FButtons.Count + FColumns - 1) / FColumns;
                // Column width: 190 / 2 - 1 = 94.
                j = localInt3 / FColumns - 1;
                // ItemHeight 0 or more is used as a fixed height; the default of -1 splits the
                // height across the rows, here 79 / 3 = 26.
                if (ItemHeight > -1)
                    localInt = FItemHeight;
                else
                    localInt = localInt5 / localInt2;
                ch.Top = ch.Top + 1 + localInt % localInt2 / 2;
                // Buttons fill column by column: button i goes to column i / rows and row i %
                // rows. With 3 rows, button 4 sits in column 1, row 1, at x = 94 + 3 + 4 = 101.
                for (localInt4 = 0, i = FButtons.Count - 1; localInt4 <= i; localInt4 += 1) {
                    localCtrl = FButtons.get_Items(localInt4) as TLMDButtonControl;
                    localCtrl.SetBounds(localInt4 / localInt2 * j + ch.Left + FitemOffset, localInt4 % localInt2 * localInt + ch.Top, j, localInt);

                    // Buttons are made visible after they are placed.
                    localCtrl.Visible = true;
                }
            }
        }

        // TLMDCustomButtonGroup
        protected internal override bool CanAutoSize(ref int NewWidth, ref int NewHeight) {
            int localInt;
            bool Result = true;
            // No auto-size when there are no buttons or when ItemHeight is below 1, which includes
            // the automatic default of -1.
            if (FButtons.Count == 0 || ItemHeight < 1) {
                Result = false;
            } else {
                // Without a caption, the bevel counts on both sides; with one, the caption height
                // plus a single bevel.
                if (string.IsNullOrEmpty(Caption)) {
                    localInt = DblBevelExt();
                } else {
                    localInt = CaptionHeight + BevelExt();
                }
                // Each button takes ItemHeight + 1. For example, 3 buttons, ItemHeight 20, caption
                // 15 and bevel 2 give 3 * 21 + 17 = 80. NewWidth is left as passed in.
                NewHeight = FButtons.Count * (ItemHeight + 1) + localInt;
            }
            return Result;
        }

        // TLMDCustomButtonGroup
        protected internal override void DefineProperties(TFiler Filer) {
            base.DefineProperties(Filer);
            // An extra streamed property holds the glyph list as a global identifier; it is
            // written only when CheckGCont is true.
            Filer.DefineProperty("Glyph" + ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL, ReadGIdent, WriteGIdent, CheckGCont());
        }

        // TLMDCustomButtonGroup
        protected internal override void ReadState(TReader Reader) {
            // FReading blocks ArrangeButtons, ItemsChange and the redraw in GetIMLGlyphChange
            // while the properties stream in.
            FReading = true;
            base.ReadState(Reader);
            FReading = false;
        }

        // TLMDCustomButtonGroup
        protected internal override void GetChange(object Sender) {
            base.GetChange(Sender);
            // Base change handling may alter caption or bevel metrics, so the layout is redone
            // afterwards.
            ArrangeButtons();
        }

        // TLMDCustomButtonGroup
        protected internal override void Loaded() {
            // After loading, the buttons are built once from the streamed items and settings.
            base.Loaded();
            UpdateButtons();
        }

        // TLMDCustomButtonGroup
        protected internal virtual int GetFieldValue() {
            // Exposes the value computed by ButtonClick; -1 after construction means nothing is
            // selected yet.
            return FResult;
        }

        // TLMDCustomButtonGroup
        protected internal bool IMLGlyphEmpty() {
            // True when there is no list or when the list rejects the current list and glyph index
            // pair.
            return (FGlyphImageList == null || !FGlyphImageList.IsValidItem(FGlyphListIndex, FGlyphIndex));
        }

        // TLMDCustomButtonGroup
        protected internal void GetIMLGlyphChange(object Sender) {
            int i;
            int localInt;
            // UpdateButtons runs even while reading; only the base change handling and the redraw
            // are skipped then.
            UpdateButtons();
            if (!FReading) {
                GetChange(Sender);
                // Walks all owned components and invalidates them so that the new glyph settings
                // are painted.
                for (localInt = 0, i = TComponentHelper.get_ComponentCount(this) - 1; localInt <= i; localInt += 1) {
                    ((TWinControl)(TComponentHelper.get_Components(this, localInt) as TLMDButtonControl)).Invalidate();
                }
            }
        }

        // TLMDCustomButtonGroup
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            // When the glyph list is freed, the reference is dropped through the setter, which
            // also refreshes the buttons.
            if (Operation == TOperation.opRemove && object.Equals(AComponent, (object)(FGlyphImageList)))
                SetGlyphImageList(null);
        }

        // TLMDCustomButtonGroup
        protected internal int Columns {
            get {
                return FColumns;
            }
            set {
                SetColumns(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal TLMDGlyphTextFocusStyle FocusStyle {
            get {
                return FFocusStyle;
            }
            set {
                SetFocusStyle(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal bool GlyphTransparent {
            get {
                return FGlyphTransparent;
            }
            set {
                SetTransparent(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal TColor GlyphTransparentColor {
            get {
                return FTransparentColor;
            }
            set {
                SetTransparentColor(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal byte GlyphSize {
            get {
                return FGlyphSize;
            }
            set {
                SetGlyphSize(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal bool GlyphFlat {
            get {
                return FGlyphFlat;
            }
            set {
                SetGlyphFlat(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal bool UseBitmap {
            get {
                return FUseBitmap;
            }
            set {
                // Stored without any refresh, unlike the other glyph settings.
                FUseBitmap = value;
            }
        }

        // TLMDCustomButtonGroup
        protected internal int ItemHeight {
            get {
                return FItemHeight;
            }
            set {
                // Goes through SetItemHeight, so only a real change re-lays out the buttons.
                SetItemHeight(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal int ItemOffset {
            get {
                return FitemOffset;
            }
            set {
                SetItemOffset(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal bool IgnoreValue {
            get {
                return FIgnoreItemCount;
            }
            set {
                // Goes through SetIgnore, which zeroes the value when it is switched on.
                SetIgnore(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal bool FlatGlyphs {
            get {
                return FFlatGlyphs;
            }
            set {
                SetFlatGlyphs(value);
            }
        }

        // TLMDCustomButtonGroup
        protected internal TLMDGlyphTextLayout BtnAlignment {
            get {
                return FBtnAlignment;
            }
            set {
                SetBtnAlignment(value);
            }
        }

        // TLMDCustomButtonGroup
        public TLMDCustomButtonGroup(System.ComponentModel.Component AOwner)
            : base(AOwner) {
            // Replaces the inherited control style with this group's fixed set.
            ControlStyle = (TControlStyle)DefaultControlStyle;
            FFont3D = new TLMD3DCaption();
            // Changes to the 3D caption settings take the same glyph refresh path as image list
            // changes.
            FFont3D.set_OnChange(GetIMLGlyphChange);
            FTransparentColor = Borland.Vcl.Graphics.Unit.clOlive;
            FGlyphSize = 13;
            FFocusStyle = TLMDGlyphTextFocusStyle.fcText;
            FFocusColor = Borland.Vcl.Graphics.Unit.clGray;
            FUseFocusColor = false;
            FButtons = new TList();
            FItems = new TStringList();
            // -1 selects the automatic row height in ArrangeButtons and disables CanAutoSize.
            FItemHeight = -1;
            FitemOffset = 4;
            // Every edit of the item list reaches ItemsChange.
            FItems.OnChange = ItemsChange;
            FColumns = 1;
            FFlatGlyphs = false;
            // -1 means no button is selected yet.
            FResult = -1;
            FGlyphListIndex = 0;
            FGlyphIndex = 0;
            FGlyphImageList = null;
            FGlyphChangeLink = new TLMDChangeLink();
            // The change link routes image list changes to GetIMLGlyphChange once a list is
            // registered.
            FGlyphChangeLink.set_OnChange(GetIMLGlyphChange);
            FBtnAlignment = new TLMDGlyphTextLayout();
            FBtnAlignment.Alignment = TLMDAlignment.agCenterLeft;
            // Alignment changes rebuild the buttons through ItemsChange.
            FBtnAlignment.set_OnChange(ItemsChange);
        }

        // TLMDCustomButtonGroup
        public override void Destroy() {
            if (!Disposed_) {
                // Buttons are removed first, while FButtons and the other owned objects still
                // exist for the subclass to use.
                SetButtonCount(0);

                FBtnAlignment.Free();
                // Handlers are detached before each Free, so no callback reaches a group that is
                // partly torn down.
                FGlyphChangeLink.set_OnChange(null);
                FGlyphChangeLink.Free();

                FFont3D.set_OnChange(null);
                FFont3D.Free();

                FItems.OnChange = null;
                FItems.Free();

                FButtons.Free();
                base.Destroy();
                // Disposed_ makes any later Destroy call do nothing.
                Disposed_ = true;
            }
        }

        // TLMDCustomButtonGroup
        public override void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
        }

        // TLMDCustomButtonGroup
        public override void EndUpdate(bool aValue = false) {
            // The base always ends with false. aValue only decides whether OnChange fires with -1,
            // which names no single button.
            base.EndUpdate(false);
            if (aValue && FOnChange != null)
                FOnChange(this, -1);
        }

        // TLMDCustomButtonGroup
        public virtual bool CanModify() {
            // Only ReadOnly decides this here; no other state is checked.
            return !FReadOnly;
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public TList Buttons {
            get {
                return FButtons;
            }
        }

        // TLMDCustomButtonGroup
        public void RegisterButton(TLMDButtonControl btn) {
            // Radio groups hook OnClick and other groups hook OnChange. Either way, a handler
            // already on the button is replaced by ButtonClick.
            FButtons.Add(btn);
            if ((this) is TLMDCustomRadioGroup)
                btn.set_OnClick(ButtonClick);
            else
                btn.set_OnChange(ButtonClick);
        }

        // TLMDCustomButtonGroup
        public void UnRegisterButton(TLMDButtonControl btn) {
            // Only drops the button from the list; the handler set by RegisterButton stays on the
            // button.
            FButtons.Remove(btn);
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public TLMDBevel Bevel {
            get {
                return base.Bevel;
            }
            set {
                base.Bevel = value;
            }
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public TStringList Items {
            get {
                return FItems;
            }
            set {
                SetItems(value);
            }
        }

        // TLMDCustomButtonGroup
        public TLMDCustomImageList get_GlyphImageList() {
            return FGlyphImageList;
        }

        // TLMDCustomButtonGroup
        public void set_GlyphImageList(TLMDCustomImageList aValue) {
            SetGlyphImageList(aValue);
        }

        // TLMDCustomButtonGroup
        public bool stored_GlyphImageList() {
            // Streams the reference normally only for lists outside the global container.
            return HasGControl();
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public int GlyphImageIndex {
            get {
                return FGlyphIndex;
            }
            set {
                // Index 0 selects the glyph index branch of SetGlyphIndex.
                SetGlyphIndex(0, value);
            }
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public int GlyphListIndex {
            get {
                return FGlyphListIndex;
            }
            set {
                // Index 1 selects the list index branch of SetGlyphIndex.
                SetGlyphIndex(1, value);
            }
        }

        // TLMDCustomButtonGroup
        public TFont get_Font() {
            return base.Font;
        }

        // TLMDCustomButtonGroup
        public void set_Font(TFont Value) {
            base.Font = Value;
        }

        // TLMDCustomButtonGroup
        public bool stored_Font() {
            return base.stored_Font();
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public TLMD3DCaption Font3D {
            get {
                return FFont3D;
            }
            set {
                SetFont3D(value);
            }
        }

        // TLMDCustomButtonGroup
        public string get_Caption() {
            return base.Caption;
        }

        // TLMDCustomButtonGroup
        public void set_Caption(string Value) {
            base.Caption = Value;
        }

        // TLMDCustomButtonGroup
        public bool stored_Caption() {
            return base.stored_Caption();
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public TFont CaptionFont {
            get {
                return base.CaptionFont;
            }
            set {
                base.CaptionFont = value;
            }
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public TLMD3DCaption CaptionFont3D {
            get {
                return base.CaptionFont3D;
            }
            set {
                base.CaptionFont3D = value;
            }
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public TLMDChildHelpContextID HelpContextBtn {
            get {
                return FID;
            }
            set {
                SetID(value);
            }
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public bool Transparent {
            get {
                return base.Transparent;
            }
            set {
                base.Transparent = value;
            }
        }

        // TLMDCustomButtonGroup
        public TLMDCustomImageList get_ImageList() {
            return base.ImageList;
        }

        // TLMDCustomButtonGroup
        public void set_ImageList(TLMDCustomImageList aValue) {
            base.ImageList = aValue;
        }

        // TLMDCustomButtonGroup
        public bool stored_ImageList() {
            return base.stored_ImageList();
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public int ImageIndex {
            get {
                return base.ImageIndex;
            }
            set {
                base.ImageIndex = value;
            }
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public int ListIndex {
            get {
                return base.ListIndex;
            }
            set {
                base.ListIndex = value;
            }
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public bool ReadOnly {
            get {
                return FReadOnly;
            }
            set {
                // Stored only; CanModify is the reader shown for it.
                FReadOnly = value;
            }
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public bool UseFocusColor {
            get {
                return FUseFocusColor;
            }
            set {
                SetUseFocusColor(value);
            }
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public TColor FocusColor {
            get {
                return FFocusColor;
            }
            set {
                SetFocusColor(value);
            }
        }

        // TLMDCustomButtonGroup
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TLMDChildBtnClick get_OnChange() {
            // Synchronized locks on the instance, so getting and setting the handler are
            // serialized.
            return FOnChange;
        }

        // TLMDCustomButtonGroup
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TLMDChildBtnClick Value) {
            FOnChange = Value;
        }

        // TLMDCustomButtonGroup
        [Browsable(false)]
        public event TLMDChildBtnClick OnChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // The event holds a single handler, so adding one replaces any earlier handler.
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Clears the handler only when the same delegate is removed; a different delegate
                // leaves it in place.
                if (get_OnChange() == value)
                    set_OnChange(null);
            }
        }

        private static void NotifyButtonChange(ref ButtonGroupClickState state, TLMDCustomButtonGroup Self) {
            // Silent while the group reports IsUpdating. The index comes from IndexOf, so a sender
            // that is not registered reports -1.
            if (!Self.IsUpdating())
                if (Self.FOnChange != null)
                    Self.FOnChange(Self, Self.FButtons.IndexOf(state.Sender));
        }
    }
}
