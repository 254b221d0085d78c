/*
 * Implements an owner-drawn push button that paints its own face, caption and glyph, can act as a
 * drop-down menu button, and can repeat clicks while held down. Glyph pixels come from an assigned
 * bitmap, from a built-in kind, from an image list kept in sync through a change link, or from an
 * action's image list. DrawItem computes a TLMDButtonState from the draw request and the hover
 * flag, then draws the face, caption and glyph. Theme handles are opened after the window exists
 * and closed when it is destroyed or the style or theme changes. Font, effect, layout and glyph
 * changes all go through GetChange, which is ignored while the component is loading.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomButton {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.ActnList;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.ImgList;
    using Borland.Vcl.Menus;
    using Borland.Vcl.Messages;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.SysUtils;
    using Borland.Vcl.Types;
    using Borland.Vcl.UxTheme;
    using Borland.Vcl.Windows;
    using ZALNETOR.Vcl.intfZALNETORBackGround;
    using ZALNETOR.Vcl.intfZALNETORThemes;
    using ZALNETOR.Vcl.ZALNETORBase;
    using ZALNETOR.Vcl.ZALNETORBaseController;
    using ZALNETOR.Vcl.ZALNETORButtonBase;
    using ZALNETOR.Vcl.ZALNETORButtonLayout;
    using ZALNETOR.Vcl.ZALNETORClass;
    using ZALNETOR.Vcl.ZALNETORCont;
    using ZALNETOR.Vcl.ZALNETORCustomImageList;
    using ZALNETOR.Vcl.LMDFXCaption;
    using ZALNETOR.Vcl.ZALNETORGlyph;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORUtils;
    using static Borland.Vcl.Forms.Unit;
    using static Borland.Vcl.SysUtils.Unit;
    using static Borland.Vcl.Types.Unit;
    using static Borland.Vcl.UxTheme.Unit;
    using static Borland.Vcl.Windows.Unit;
    using static Borland.Vcl.Messages.Unit;
    using static ZALNETOR.Vcl.intfZALNETORBackGround.Unit;
    using static ZALNETOR.Vcl.ZALNETORBase.Unit;
    using static ZALNETOR.Vcl.ZALNETORButtonBase.Unit;
    using static ZALNETOR.Vcl.ZALNETORClass.Unit;
    using static ZALNETOR.Vcl.ZALNETORCont.Unit;
    using static ZALNETOR.Vcl.ZALNETORUtils.Unit;
    
    public partial class TLMDCustomButton : TButton, ILMDBackground, ILMDThemes {
        /// <summary>
        /// Class factory that builds TLMDCustomButton instances from an owner, with one shared
        /// Instance.
        /// </summary>
        public class TLMDCustomButtonFactory : Borland.Delphi.System.ComponentClass
        {
            public static TLMDCustomButtonFactory Instance;

            public TLMDCustomButtonFactory()
            {
                // Records the type handle of TLMDCustomButton so the base ComponentClass knows
                // which type this factory produces.
                FInstanceTypeHandle = typeof(TLMDCustomButton).TypeHandle;
            }

            static TLMDCustomButtonFactory()
            {
                // Instance is created once, in the static constructor, before any factory member
                // is used.
                Instance = new TLMDCustomButtonFactory();
                // Forces the button's own static constructor to run when the factory is first
                // touched, so the button type is initialized before the factory hands out
                // instances.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCustomButton).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDCustomButton(AOwner);
            }
        }

        /// <summary>
        /// Owned layout object; its OnChange is wired to GetChange in the constructor, and the
        /// ButtonLayout setter copies into it with Assign instead of replacing it.
        /// </summary>
        internal TLMDButtonLayout FButtonLayout;
        /// <summary>
        /// Owned caption-effect object; its change event also goes to GetChange, where a non-zero
        /// angle with a non-TrueType font is corrected.
        /// </summary>
        internal TLMDFxCaption FFontFx;
        /// <summary>
        /// Image list that supplies the custom glyph when GlyphKind is gkCustom; null when none is
        /// assigned.
        /// </summary>
        internal TLMDCustomImageList FImageList;

        /// <summary>
        /// Holds a TLMDGlyph created in the constructor and cast back wherever it is used; it owns
        /// the glyph bitmap, NumGlyphs and the glyph drawing style.
        /// </summary>
        protected internal Object FGlyph;
        
        /// <summary>
        /// Chooses where the glyph comes from: gkCustom takes it from the image list or an explicit
        /// bitmap, and other kinds load a default bitmap on first paint.
        /// </summary>
        protected internal TLMDGlyphKind FGlyphKind;
        
        /// <summary>
        /// Theme data handle opened by CreateXPThemeHandles; 0 means no theme is open, and
        /// FreeXPThemeHandles always leaves it at 0.
        /// </summary>
        protected internal Int32 FXPTheme;
        
        internal String FAbout;
        
        /// <summary>
        /// Canvas with no handle of its own; DrawItem lends it the device context of each draw
        /// request and resets the handle to 0 afterwards.
        /// </summary>
        internal TCanvas FCanvas;
        
        internal TPopupMenu FDropDown;
        
        /// <summary>
        /// Pixel offset for the drop-down menu: it moves the menu down when it opens at the right
        /// edge and right when it opens below the button.
        /// </summary>
        internal Int32 FDropDownIndent;
        
        internal Boolean FDropDownRight;
        
        /// <summary>
        /// Set only while DropDown is showing the menu; Click and DropDown check it so that a click
        /// during that time does not open a second menu.
        /// </summary>
        internal Boolean FDropped;
        
        /// <summary>
        /// Set by SetButtonStyle, not by the focus request of a draw message; DrawItem adds flag 2
        /// when it is true.
        /// </summary>
        internal Boolean IsFocused;
        
        /// <summary>
        /// True between a mouse-enter and a mouse-leave message outside design mode; it drives the
        /// hover state, the hover flag and whether repeated clicks fire.
        /// </summary>
        internal Boolean FMouseOver;
        
        internal Boolean FMultiLine;
        
        internal Boolean FRepeatedClick;
        
        /// <summary>
        /// Delay in milliseconds handed to the repeat timer when it is created on a button press;
        /// the default is 500.
        /// </summary>
        internal UInt16 FRepeatingDelay;
        
        /// <summary>
        /// Interval in milliseconds that DoRepeatedClick sets on the timer after each tick; the
        /// default is 100.
        /// </summary>
        internal UInt16 FRepeatingInterval;
        
        /// <summary>
        /// Visual state recomputed at the start of every DrawItem and reset to bsUp when the mouse
        /// leaves or a drop-down closes.
        /// </summary>
        internal TLMDButtonState FState;
        
        internal TLMDNormalButtonStyle FStyle;
        
        /// <summary>
        /// Actual drawing style; ExtStyle, ButtonStyle and the Style setter all end up writing this
        /// field.
        /// </summary>
        internal TLMDUserButtonStyle FExtStyle;
        
        /// <summary>
        /// Repeat-click timer; non-null only from a left press with RepeatedClick on until
        /// FreeTimer runs.
        /// </summary>
        internal TLMDTimer FTimerID;
        
        internal Boolean FHideHint;
        
        internal Boolean FUseCaption;
        
        internal Boolean FXP;
        
        internal TNotifyEvent FOnDropDown;
        
        internal TNotifyEvent FOnMouseEnter;
        
        internal TNotifyEvent FOnMouseExit;
        
        /// <summary>
        /// Item index inside the image list, exposed as ImageIndex; values below zero are refused
        /// by SetIndex.
        /// </summary>
        internal Int32 FIndex;
        
        /// <summary>
        /// List index inside the image list, exposed as ListIndex; it is used together with FIndex
        /// to look up an item.
        /// </summary>
        internal Int32 FListIndex;
        
        /// <summary>
        /// Change link registered with the current image list; its OnChange calls GetIMLChange so
        /// the glyph follows edits to the list.
        /// </summary>
        internal TLMDChangeLink FChangeLink;
        
        /// <summary>
        /// Passed as the last argument when the repeat timer is created.
        /// </summary>
        internal Boolean FUseGlobalTimer;

        /// <summary>
        /// Moves the change link from the old list to the new one, so only the current list can
        /// refresh the glyph. FreeNotification makes Notification clear the reference when the list
        /// is destroyed. The glyph is then rebuilt from the new list, or cleared if GlyphKind is
        /// gkCustom and no list is left.
        /// </summary>
        internal void SetImageList(TLMDCustomImageList aValue) {
            if (ImageList != null) {
                ImageList.UnRegisterChanges(FChangeLink);
            }
            this.FImageList = aValue;
            if (ImageList != null) {
                ImageList.RegisterChanges(FChangeLink);
                ImageList.FreeNotification(this);
            }
            this.GetIMLChange(null);
        }

        /// <summary>
        /// Shared setter for the two image indices: index 0 writes ImageIndex and index 1 writes
        /// ListIndex. An equal or negative value returns at once, so setting ImageIndex to -1
        /// leaves the old index in place and draws nothing new. The glyph is reloaded only when an
        /// image list is assigned.
        /// </summary>
        internal void SetIndex(Int32 index, Int32 aValue) {
            switch (index) {
                case 0:
                    if ((aValue == FIndex) 
                                || (aValue < 0)) {
                        return;
                    }
                    else {
                        this.FIndex = aValue;
                    }
                    break;
                case 1:
                    if ((aValue == FListIndex) 
                                || (aValue < 0)) {
                        return;
                    }
                    else {
                        this.FListIndex = aValue;
                    }
                    break;
            }
            if (ImageList != null) {
                this.GetIMLChange(null);
            }
        }

        /// <summary>
        /// When UseCaption is false, GetCaption gives an empty string to the glyph drawer, so only
        /// the glyph is painted; the change triggers a repaint through GetChange.
        /// </summary>
        internal void SetUseCaption(Boolean aValue) {
            if ((aValue != FUseCaption)) {
                this.FUseCaption = aValue;
                this.GetChange(null);
            }
        }

        /// <summary>
        /// Reader side of the property defined under IDS_INTERNAL; the loaded reference goes
        /// through SetImageList so the change link and free notification are set up.
        /// </summary>
        internal void ReadIdent(TReader Reader) {
            this.SetImageList(ZALNETORReadGlobalIdent(Reader));
        }

        internal void WriteIdent(TWriter Writer) {
            ZALNETORWriteGlobalIdent(Writer, FImageList);
        }

        /// <summary>
        /// Reads the legacy Style property, which DefineProperties registers without a writer, so
        /// old streams still load but the value is never written back. "nbsAutoDetect" becomes
        /// ubsWin40. Any other name is matched against TLMDNormalBtnStyleString and its position
        /// becomes the ExtStyle ordinal. No match leaves FExtStyle unchanged, and the loop does not
        /// stop early, so a later equal entry would win.
        /// </summary>
        internal void ReadStyle(TReader Reader) {
            Int32 i;
            String n;
            n = Reader.ReadIdent();
            if ((String.Compare(n, ((String)("nbsAutoDetect"))) == 0)) {
                this.FExtStyle = TLMDUserButtonStyle.ubsWin40;
                return;
            }
            for (i = 0; i < TLMDNormalBtnStyleString.Length; i++)
            {
                if ((String.Compare(n, TLMDNormalBtnStyleString[i]) == 0)) {
                    this.FExtStyle = ((TLMDUserButtonStyle)(i));
                }
            }
        }

        /// <summary>
        /// Reads the ExtStyle property together with an XP flag and applies the flag through CtlXP
        /// only when it differs, so the theme handles are reopened only on a real change.
        /// </summary>
        internal void ReadExtStyle(TReader Reader) {
            Boolean NewXP;
            NewXP = CtlXP;
            ZALNETORButtonReadExtStyle(Reader, ref this.FExtStyle, ref NewXP);
            if ((NewXP != CtlXP)) {
                this.CtlXP = NewXP;
            }
        }

        /// <summary>
        /// Decides whether the IDS_INTERNAL property is written: only when ZALNETORIsGlobalIdent
        /// accepts the current image list.
        /// </summary>
        internal Boolean CheckCont() {
            Boolean Result;
            Result = ZALNETORIsGlobalIdent(FImageList);
            return Result;
        }

        /// <summary>
        /// Drives stored_ImageList: the ImageList reference is streamed only when a list is
        /// assigned and its owner is not ZALNETORContainer.
        /// </summary>
        internal Boolean HasControl() {
            Boolean Result;
            if ((ImageList == null) 
                        || Object.Equals(TComponentHelper.get_Owner(ImageList), ZALNETORContainer)) {
                Result = false;
            }
            else {
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// True when there is no list or the list rejects the ListIndex and ImageIndex pair, in
        /// which case GetIMLChange clears the glyph instead of copying an item.
        /// </summary>
        internal Boolean IMLEmpty() {
            Boolean Result;
            if ((ImageList != null) 
                        && ImageList.IsValidItem(ListIndex, ImageIndex)) {
                Result = false;
            }
            else {
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// Returns true when no image list is assigned; IsCustom negates this to test for a list.
        /// </summary>
        internal Boolean HasIML() {
            Boolean Result;
            Result = (ImageList == null);
            return Result;
        }

        /// <summary>
        /// Called by the change link, the index setters, SetImageList and Loaded. It acts only for
        /// gkCustom: the image item is read into a temporary bitmap that is assigned to the glyph
        /// and freed in the finally block, even if GetBitmapItem throws. Other glyph kinds are left
        /// unchanged.
        /// </summary>
        internal void GetIMLChange(Object Sender) {
            TBitmap LTemp;
            if ((FGlyphKind == TLMDGlyphKind.gkCustom)) {
                if (!(IMLEmpty())) {
                    LTemp = new TBitmap();
                    try {
                        ImageList.GetBitmapItem(ListIndex, ImageIndex, LTemp);
                        ((TLMDGlyph)(FGlyph)).Glyph = LTemp;
                    }
                    finally {
                        LTemp.Free();
                    }
                }
                else {
                    ((TLMDGlyph)(FGlyph)).Glyph = null;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Changing the per-control XP flag reopens the theme handle through DoThemeChanged,
        /// because UseXP and so CreateXPThemeHandles depend on it.
        /// </summary>
        internal void SetCtlXP(Boolean aValue) {
            if ((aValue != FXP)) {
                this.FXP = aValue;
                this.DoThemeChanged();
            }
        }

        internal Boolean GetCtlXP() {
            Boolean Result;
            Result = FXP;
            return Result;
        }

        /// <summary>
        /// Outside loading, the current glyph is cleared before the kind changes. A switch to
        /// gkCustom then reloads from the image list. Other kinds only repaint, and CNDrawItem
        /// loads their default bitmap because the glyph is now empty. While loading, only the field
        /// is set, so a streamed Glyph is not wiped.
        /// </summary>
        internal void SetGlyphKind(TLMDGlyphKind aValue) {
            if ((aValue != FGlyphKind)) {
                if (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) 
                            != TComponentState.csLoading)) {
                    this.Glyph = null;
                }
                this.FGlyphKind = aValue;
                if (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) 
                            != TComponentState.csLoading)) {
                    if ((FGlyphKind == TLMDGlyphKind.gkCustom)) {
                        this.GetIMLChange(null);
                    }
                    else {
                        this.Invalidate();
                    }
                }
            }
        }

        internal void SetButtonLayout(TLMDButtonLayout aValue) {
            // Copies the values into the owned layout with Assign; the caller keeps ownership of
            // aValue.
            this.FButtonLayout.Assign(aValue);
        }

        /// <summary>
        /// Registers for free notification so Notification sets the menu reference to null when the
        /// menu is destroyed.
        /// </summary>
        internal void SetDropDown(TPopupMenu aValue) {
            if ((aValue != FDropDown)) {
                this.FDropDown = aValue;
                if ((FDropDown != null)) {
                    FDropDown.FreeNotification(this);
                }
            }
        }

        internal void SetDropDownIndent(Int32 aValue) {
            if ((aValue != FDropDownIndent)) {
                this.FDropDownIndent = aValue;
            }
        }

        internal void SetDropDownRight(Boolean aValue) {
            if ((aValue != FDropDownRight)) {
                this.FDropDownRight = aValue;
            }
        }

        internal void SetFontFx(TLMDFxCaption aValue) {
            this.FFontFx.Assign(aValue);
        }

        internal void SetMultiLine(Boolean aValue) {
            if ((aValue != FMultiLine)) {
                this.FMultiLine = aValue;
                this.GetChange(null);
            }
        }

        /// <summary>
        /// Outside loading, an explicit glyph detaches any image list first, so the next list
        /// change cannot overwrite it. During loading the list is kept regardless of the order in
        /// which Glyph and ImageList are read. This also happens when RequestDefaultGlyph assigns
        /// the Glyph property.
        /// </summary>
        internal void SetGlyph(TBitmap aValue) {
            if (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) 
                        != TComponentState.csLoading) 
                        && (ImageList != null)) {
                this.SetImageList(null);
            }
            ((TLMDGlyph)(FGlyph)).Glyph = aValue;
            this.Invalidate();
        }

        internal void SetRepeatedClick(Boolean aValue) {
            if ((aValue != FRepeatedClick)) {
                this.FRepeatedClick = aValue;
            }
        }

        internal void SetRepeatingInterval(UInt16 aValue) {
            if ((aValue != FRepeatingInterval)) {
                this.FRepeatingInterval = aValue;
            }
        }

        /// <summary>
        /// Maps a normal style into ExtStyle by its ordinal, so both style properties feed the same
        /// field.
        /// </summary>
        internal void SetStyle(TLMDNormalButtonStyle aValue) {
            this.ExtStyle = ((TLMDUserButtonStyle)(aValue));
        }

        /// <summary>
        /// Styles with ordinals 5 to 7 draw the glyph in gsExplorer style and all others in
        /// gsStandard. The theme handle is reopened because GetXPThemedClassName depends on the
        /// style, for example a switch to ubsCombo asks for "COMBOBOX" theme data when it falls in
        /// that ordinal range.
        /// </summary>
        internal void SetExtStyle(TLMDUserButtonStyle aValue) {
            if ((aValue != FExtStyle)) {
                if ((((Byte)(aValue) >= 5) 
                            && ((Byte)(aValue) < 8))) {
                    ((TLMDGlyph)(FGlyph)).Style = TLMDGlyphStyle.gsExplorer;
                }
                else {
                    ((TLMDGlyph)(FGlyph)).Style = TLMDGlyphStyle.gsStandard;
                }
                this.FExtStyle = aValue;
                this.FreeXPThemeHandles();
                this.CreateXPThemeHandles();
                this.Invalidate();
            }
        }

        internal void SetNumGlyphs(TLMDNumGlyphs aValue) {
            if ((aValue != ((TLMDGlyph)(FGlyph)).NumGlyphs)) {
                ((TLMDGlyph)(FGlyph)).NumGlyphs = aValue;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Hiding the button also clears the hover flag and stops any repeat timer, so a hidden
        /// button cannot go on clicking itself.
        /// </summary>
        internal void SetVisible(Boolean aValue) {
            if ((aValue == false)) {
                FMouseOver = false;
                this.FreeTimer();
            }
            base.Visible = aValue;
        }

        internal String GetCaption() {
            String Result;
            if ((FUseCaption == true)) {
                Result = Caption;
            }
            else {
                Result = "";
            }
            return Result;
        }

        internal Boolean GetVisible() {
            Boolean Result;
            Result = base.Visible;
            return Result;
        }

        internal TLMDNumGlyphs GetNumGlyphs() {
            TLMDNumGlyphs Result;
            Result = ((TLMDGlyph)(FGlyph)).NumGlyphs;
            return Result;
        }

        internal TBitmap GetGlyph() {
            TBitmap Result;
            Result = ((TLMDGlyph)(FGlyph)).Glyph;
            return Result;
        }

        /// <summary>
        /// Result for stored_Glyph: false only when an image list is assigned and GlyphKind is
        /// gkCustom, because the glyph is then rebuilt from the list and need not be streamed.
        /// </summary>
        internal Boolean IsCustom() {
            Boolean Result;
            Result = !((HasIML() == false) 
                        && (FGlyphKind == TLMDGlyphKind.gkCustom));
            return Result;
        }

        /// <summary>
        /// Timer callback: while the button is held but the pointer has left it, ticks do nothing,
        /// and clicks resume when the pointer comes back.
        /// </summary>
        internal void ExecuteRepeatedClick(Object Sender) {
            if (FMouseOver) {
                this.DoRepeatedClick();
            }
        }

        [MessageMethod(ZALNETOR.Vcl.ZALNETORBase.Unit.CM_LMDTHEMECHANGED)]
        public virtual void CMLMDThemeChanged(ref TMessage Message) {
            this.DoThemeChanged();
        }

        /// <summary>
        /// Raises OnMouseEnter only in the bsUp state, so entering while the button is pressed does
        /// not fire it. The repaint happens only when FMouseOver was false, because NeedInvalidate
        /// is always true. Transparent styles use Invalidate and others Repaint, which draws at
        /// once.
        /// </summary>
        [MessageMethod(45075)]
        public virtual void CMMouseEnter(ref TMessage Message) {
            Boolean NeedInvalidate;
            NeedInvalidate = true;
            base.CMMouseEnter(ref Message);
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) 
                        != TComponentState.csDesigning) {
                if ((FState == TLMDButtonState.bsUp)) {
                    if (FOnMouseEnter != null) {
                        FOnMouseEnter(this);
                    }
                }
                if ((FMouseOver != NeedInvalidate)) {
                    FMouseOver = true;
                    if (this.isTransparentSet()) {
                        this.Invalidate();
                    }
                    else {
                        this.Repaint();
                    }
                }
            }
        }

        /// <summary>
        /// Outside design mode this always raises OnMouseExit. When the hover flag was set, it also
        /// resets the state to bsUp and redraws in the same way as CMMouseEnter. With HideHint
        /// true, the application hint is closed as the pointer leaves.
        /// </summary>
        [MessageMethod(45076)]
        public virtual void CMMouseLeave(ref TMessage Message) {
            base.CMMouseLeave(ref Message);
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) 
                        != TComponentState.csDesigning) {
                if (FOnMouseExit != null) {
                    FOnMouseExit(this);
                }
                if (FMouseOver) {
                    FMouseOver = false;
                    FState = TLMDButtonState.bsUp;
                    if (this.isTransparentSet()) {
                        this.Invalidate();
                    }
                    else {
                        this.Repaint();
                    }
                }
                if (FHideHint) {
                    Application.HideHint();
                }
            }
        }

        /// <summary>
        /// When a built-in glyph kind has no bitmap yet, this draw request is used only to load the
        /// default glyph. Setting Glyph invalidates the control, so the next draw request paints
        /// it.
        /// </summary>
        [MessageMethod(48171)]
        public virtual void CNDrawItem(ref TWMDrawItem Message) {
            if ((FGlyphKind != TLMDGlyphKind.gkCustom) 
                        && Glyph.Empty) {
                this.RequestDefaultGlyph();
            }
            else {
                this.DrawItem(Message.DrawItemStruct);
            }
        }

        /// <summary>
        /// The struct is copied out, changed and written back, because it is a value held in the
        /// message.
        /// </summary>
        [MessageMethod(48172)]
        public virtual void CNMeasureItem(ref TWMMeasureItem Message) {
            tagMEASUREITEMSTRUCT MIS;
            MIS = Message.MeasureItemStruct;
            MIS.itemWidth = ((UInt32)(Width));
            MIS.itemHeight = ((UInt32)(Height));
            Message.MeasureItemStruct = MIS;
        }

        /// <summary>
        /// Repaints so DrawItem can switch between bsDisabledUp and the enabled states.
        /// </summary>
        [MessageMethod(45068)]
        public virtual void CMEnabledChanged(ref TMessage Message) {
            base.CMEnabledChanged(ref Message);
            this.Invalidate();
        }

        [MessageMethod(Borland.Vcl.Controls.Unit.CM_FONTCHANGED)]
        public virtual void CMFontChanged(ref TMessage Message) {
            this.GetChange(Font);
        }

        /// <summary>
        /// Turns a double click into a second press by resending it as WM_LBUTTONDOWN. The position
        /// is packed with X in the low 16 bits and Y in the high 16 bits, for example X=10 and Y=5
        /// give 0x0005000A.
        /// </summary>
        [MessageMethod(515)]
        public virtual void WMLButtonDblClk(ref TWMMouse Message) {
            this.Perform(Borland.Vcl.Messages.Unit.WM_LBUTTONDOWN, Message.Keys, 
                    (((Int32)(Message.Pos.X)) & 0xFFFF) 
                            | (((Int32)(Message.Pos.Y)) 
                            << 16));
        }

        /// <summary>
        /// Starts the repeat timer on a press, but only when repeating is on and no timer exists
        /// yet, so pressing twice does not create a second timer.
        /// </summary>
        [MessageMethod(513)]
        public virtual void WMLButtonDown(ref TWMMouse Message) {
            base.WMLButtonDown(ref Message);
            if ((FRepeatedClick && (FTimerID == null))) {
                FTimerID = new TLMDTimer(FRepeatingDelay, new TNotifyEvent(this.ExecuteRepeatedClick), 
                        true, FUseGlobalTimer);
            }
        }

        /// <summary>
        /// Ends repeating on release by freeing the timer.
        /// </summary>
        [MessageMethod(514)]
        public virtual void WMLButtonUp(ref TWMMouse Message) {
            base.WMLButtonUp(ref Message);
            if (FRepeatedClick) {
                this.FreeTimer();
            }
        }

        /// <summary>
        /// Transparent styles report the background as erased, because DrawItem paints the parent
        /// background or a solid fill itself. Other styles keep the default erase.
        /// </summary>
        [MessageMethod(20)]
        public virtual void WMEraseBackground(ref TWMEraseBkgnd Message) {
            if (this.isTransparentSet()) {
                Message.Result = 1;
            }
            else {
                base.WMEraseBkgnd(ref Message);
            }
        }

        /// <summary>
        /// The message is boxed for DefaultHandler and copied back so the result set by the default
        /// handling is returned, then the theme handle is reopened.
        /// </summary>
        [MessageMethod(794)]
        public virtual void WMThemeChanged(ref TMessage Message) {
            Object tmpMessage;
            tmpMessage = Message;
            this.DefaultHandler(ref tmpMessage);
            Message = ((TMessage)(tmpMessage));
            this.DoThemeChanged();
        }

        /// <summary>
        /// Adds the IDS_INTERNAL image-list property, written only when CheckCont is true. It also
        /// adds reader-only Style and ExtStyle entries that load older streams but are never
        /// written, because their writer is null and their store flag is false.
        /// </summary>
        protected internal override void DefineProperties(TFiler Filer) {
            base.DefineProperties(Filer);
            Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(IDS_INTERNAL), new TReaderProc(this.ReadIdent), new TWriterProc(this.WriteIdent), 
                    this.CheckCont());
            Filer.DefineProperty("Style", new TReaderProc(this.ReadStyle), null, false);
            Filer.DefineProperty("ExtStyle", new TReaderProc(this.ReadExtStyle), null, false);
        }

        /// <summary>
        /// Ordinals 0 to 2, ubsIntegrated and ubsWin40Ext use "BUTTON" theme data. Every other
        /// style uses "TOOLBAR", except ubsCombo, which uses "COMBOBOX".
        /// </summary>
        protected internal virtual String GetXPThemedClassName() {
            TLMDUserButtonStyle LStyle;
            LStyle = ExtStyle;
            if (((Byte)(LStyle) >= 3) 
                        && (LStyle != TLMDUserButtonStyle.ubsIntegrated) 
                        && (LStyle != TLMDUserButtonStyle.ubsWin40Ext)) {
                if ((LStyle == TLMDUserButtonStyle.ubsCombo)) {
                    return "COMBOBOX";
                }
                return "TOOLBAR";
            }
            return "BUTTON";
        }

        /// <summary>
        /// The theme handle is opened after base.CreateWnd because OpenThemeData needs the window
        /// Handle; a recreated window therefore gets a fresh theme handle.
        /// </summary>
        protected internal override void CreateWnd() {
            base.CreateWnd();
            this.CreateXPThemeHandles();
        }

        protected internal override void DestroyWnd() {
            base.DestroyWnd();
            this.FreeXPThemeHandles();
        }

        /// <summary>
        /// FXPTheme stays 0 whenever UseXP is false, and DrawItem passes that 0 on to the face
        /// painter.
        /// </summary>
        protected internal void CreateXPThemeHandles() {
            if (this.UseXP()) {
                FXPTheme = OpenThemeData(Handle, GetXPThemedClassName());
            }
            else {
                FXPTheme = 0;
            }
        }

        /// <summary>
        /// CloseThemeData is called only when theme support exists and a handle is open; the field
        /// is reset either way, so calling this twice is harmless.
        /// </summary>
        protected internal void FreeXPThemeHandles() {
            if ((XPThemesAvailable && (FXPTheme != 0))) {
                CloseThemeData(FXPTheme);
            }
            FXPTheme = 0;
        }

        /// <summary>
        /// Descendants can return false to turn theming off for their kind of control whatever
        /// CtlXP is set to.
        /// </summary>
        protected internal virtual Boolean ControlSupportsXP() {
            Boolean Result;
            Result = true;
            return Result;
        }

        Boolean ILMDThemes.ControlSupportsXP() {
            return this.ControlSupportsXP();
        }

        /// <summary>
        /// Invalidates first, then closes and reopens the theme handle, so the next paint uses data
        /// for the current theme, style and XP setting.
        /// </summary>
        protected internal virtual void DoThemeChanged() {
            this.Invalidate();
            this.FreeXPThemeHandles();
            this.CreateXPThemeHandles();
        }

        /// <summary>
        /// Theming needs all of these: the control supports it, the application-wide
        /// ZALNETORApplication.UseXPThemes is on, themes are available, and finally the per-control
        /// CtlXP flag.
        /// </summary>
        protected internal Boolean UseXP() {
            Boolean Result;
            Result = false;
            if ((this.ControlSupportsXP() 
                        && (ZALNETORApplication.UseXPThemes && XPThemesAvailable))) {
                Result = FXP;
            }
            return Result;
        }

        /// <summary>
        /// Clears references to a drop-down menu or image list that is being destroyed. For the
        /// list, SetImageList also unregisters the change link and clears a gkCustom glyph.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            if ((Operation == TOperation.opRemove)) {
                if (Object.ReferenceEquals(AComponent, FDropDown)) {
                    this.FDropDown = null;
                }
                if (Object.ReferenceEquals(AComponent, FImageList)) {
                    this.SetImageList(null);
                }
            }
        }

        /// <summary>
        /// Applies only to gkCustom glyphs with a TCustomAction sender. An empty glyph is filled
        /// from the action list's image at ImageIndex when that index lies in 0 to Count-1.
        /// Otherwise the glyph is cleared unless the action is still loading, so a glyph that
        /// already holds pixels is cleared on this change and refilled on the next.
        /// </summary>
        protected internal override void ActionChange(Object Sender, Boolean CheckDefaults) {
            TCustomAction Source;
            base.ActionChange(Sender, CheckDefaults);
            if (((FGlyphKind == TLMDGlyphKind.gkCustom) 
                        && (Sender is TCustomAction))) {
                Source = ((TCustomAction)(Sender));
                if ((Glyph.Empty 
                            && ((Source.ActionList != null) 
                            && ((Source.ActionList.Images != null) 
                            && ((Source.ImageIndex >= 0) 
                            && (Source.ImageIndex < Source.ActionList.Images.Count)))))) {
                    DrawGlyphFromImageList(this, Source.ActionList.Images, Source.ImageIndex);
                }
                else {
                    if (((TComponentHelper.get_ComponentState(Source) & TComponentState.csLoading) 
                                != TComponentState.csLoading)) {
                        this.Glyph = null;
                    }
                }
            }
        }

        /// <summary>
        /// Hook for descendants, called by SetBounds with bcPos, bcSize or both when the bounds
        /// change outside loading; empty here.
        /// </summary>
        protected internal virtual void BoundsChange(TLMDBoundsChangeStates State) {
        }

        protected internal override void CreateParams(ref TCreateParams Params) {
            base.CreateParams(ref Params);
            Params.Style = (Params.Style | 0xBU);
        }

        /// <summary>
        /// The text style value is 4 | 2 = 6 when enabled and 4 | 1 = 5 when disabled. The flags
        /// argument carries the BiDi flags set by DrawItem.
        /// </summary>
        protected internal virtual void DrawCaptionAndGlyph(TCanvas aCanvas, TRect aRect, Int32 flags) {
            ((TLMDGlyph)(FGlyph)).DrawButtonGlyphAndText(aCanvas, this.GetCaption(), FFontFx, aRect, FState, 
                    ButtonLayout, ((TLMDDrawTextStyles)(((Int16)(4 | (1 << (this.Enabled ? 1 : 0)))))), FMultiLine, flags);
        }

        /// <summary>
        /// Owner-draw handler: the canvas borrows the request's DC only for this call. The state is
        /// chosen in this order: disabled, then pressed, then hover, then up. The flags start at 1
        /// and add 2 for IsFocused, 0x20 for the focus bit, 0x40 for hover and 0x200 for theming.
        /// For example, an enabled, unthemed, focused default button under the mouse gives 0x63.
        /// </summary>
        protected internal virtual void DrawItem(
                        [In()] tagDRAWITEMSTRUCT DrawItemStruct) {
            Int32 flags;
            Boolean UsesOfficeXP;
            Boolean HasFocus;
            TRect LUpArrowRect;
            Boolean Pressed;
            TLMDButtonLayout LLayout;
            FCanvas.Handle = DrawItemStruct.hDC;
            try {
                LUpArrowRect = ClientRect;
                // Bit 1 of itemState is read as pressed and bit 0x10 as focused.
                Pressed = (0 != (DrawItemStruct.itemState & 1));
                HasFocus = (0 != (DrawItemStruct.itemState & 0x10));
                if ((Enabled == false)) {
                    FState = TLMDButtonState.bsDisabledUp;
                }
                else {
                    if (Pressed) {
                        FState = TLMDButtonState.bsDown;
                    }
                    else {
                        if (FMouseOver) {
                            FState = TLMDButtonState.bsMouseOver;
                        }
                        else {
                            FState = TLMDButtonState.bsUp;
                        }
                    }
                }
                flags = 1;
                if (IsFocused) {
                    flags |= 2;
                }
                if (HasFocus) {
                    flags |= 0x20;
                }
                if (FMouseOver) {
                    flags |= 0x40;
                }
                UsesOfficeXP = UseXP();
                if (UsesOfficeXP) {
                    flags |= 0x200;
                }
                // Transparent styles first paint the background: the part of the parent background
                // bitmap under the button when one is available, otherwise a solid fill in Color.
                if (this.isTransparentSet()) {
                    if (this.BackBitmapCheck()) {
                        this.BackDrawArea(FCanvas, LUpArrowRect, Point(0, 0), 0);
                    }
                    else {
                        FCanvas.Brush.Color = Color;
                        FCanvas.Brush.Style = TBrushStyle.bsSolid;
                        FCanvas.FillRect(this.GetClientRect());
                    }
                }
                // LUpArrowRect is passed by reference, so after the face is drawn it holds the
                // area left for the caption, glyph or arrow.
                ZALNETORDrawBtnFaceExt(this, FCanvas, FMouseOver, ref LUpArrowRect, FExtStyle, FState, 
                        ((UInt16)(flags)), Color, FXPTheme);
                // Ordinary styles reset flags to 0 and keep only the BiDi text flags for the
                // caption and glyph.
                if ((FExtStyle != TLMDUserButtonStyle.ubsCombo)) {
                    FCanvas.Font = Font;
                    flags = 0;
                    flags = this.DrawTextBiDiModeFlags(flags);
                    this.DrawCaptionAndGlyph(FCanvas, LUpArrowRect, flags);
                }
                else {
                    // The unthemed combo style draws only a small arrow, highlighted while the
                    // pointer is over the button, with an empty caption and no glyph. In this
                    // branch flags still holds the face flags computed above. The themed combo
                    // draws nothing more after the face.
                    if (!(UsesOfficeXP)) {
                        LLayout = new TLMDButtonLayout();
                        try {
                            LLayout.Arrow = true;
                            LLayout.ArrowSize = TLMDDDArrowSize.dasSmall;
                            LLayout.ArrowIndent = -1;
                            if ((FState == TLMDButtonState.bsMouseOver)) {
                                LLayout.ArrowColor = (TColor.clHighlight);
                            }
                            ZALNETORDrawTextAndGlyph(FCanvas, "", FFontFx, LUpArrowRect, null, 
                                    null, LLayout, false, false, false, ((TLMDDrawTextStyles)(((Int16)(4 | (1 << (Enabled ? 1 : 0)))))), flags);
                        }
                        finally {
                            LLayout.Free();
                        }
                    }
                }
            }
            finally {
                // Detaching the DC in finally means the canvas never keeps a device context that
                // belongs to the draw request after this method, even if drawing throws.
                FCanvas.Handle = 0;
            }
        }

        /// <summary>
        /// The timer's first tick comes after RepeatingDelay, then every tick sets Interval to
        /// RepeatingInterval, so with the defaults 500 and 100 the later clicks come every 100 ms.
        /// </summary>
        protected internal virtual void DoRepeatedClick() {
            if ((FTimerID != null)) {
                FTimerID.Interval = FRepeatingInterval;
            }
            this.Click();
        }

        /// <summary>
        /// Common change handler for the glyph, layout, font effects and font; it does nothing
        /// while loading. A font or effect change turns ParentFont off. A non-zero angle with a
        /// non-TrueType font is corrected: a font change resets the angle to TLMDAngle.MinValue,
        /// and an effect change sets Font.Name to ZALNETOR_DEFAULTFONT and returns without
        /// invalidating.
        /// </summary>
        protected internal void GetChange(Object Sender) {
            if (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) 
                        != TComponentState.csLoading)) {
                if ((Object.ReferenceEquals(Sender, Font) 
                            || Object.ReferenceEquals(Sender, FFontFx))) {
                    this.ParentFont = false;
                    if ((((UInt16)(FFontFx.Angle)) != 0) 
                                && !(ZALNETORIsTrueTypeFont(Font))) {
                        if (Object.ReferenceEquals(Sender, Font)) {
                            FFontFx.Angle = TLMDAngle.MinValue;
                        }
                        else {
                            Font.Name = Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR_DEFAULTFONT);
                            return;
                        }
                    }
                }
                this.Invalidate();
            }
        }

        [return: HPALETTE()]
        protected internal override UInt32 GetPalette() {
            UInt32 Result;
            Result = Glyph.Palette;
            return Result;
        }

        protected internal TLMDButtonState GetState() {
            TLMDButtonState Result;
            Result = FState;
            return Result;
        }

        /// <summary>
        /// After streaming ends, the glyph is reloaded when the assigned list is a collection image
        /// list or a global ident.
        /// </summary>
        protected internal override void Loaded() {
            base.Loaded();
            if (ZALNETORIsCollectionImageList(ImageList) 
                        || ZALNETORIsGlobalIdent(ImageList)) {
                this.GetIMLChange(null);
            }
        }

        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y) {
            base.MouseDown(Button, Shift, X, Y);
        }

        /// <summary>
        /// Loads the bitmap for the current built-in glyph kind into a temporary bitmap, forces a
        /// single-image layout, assigns it through the Glyph property, and frees the temporary
        /// bitmap in finally.
        /// </summary>
        protected internal void RequestDefaultGlyph() {
            TBitmap LTemp;
            LTemp = new TBitmap();
            try {
                NumGlyphs = TLMDNumGlyphs.ng1_Width;
                ZALNETORGetGlyphKind(LTemp, FGlyphKind);
                Glyph = LTemp;
            }
            finally {
                LTemp.Free();
            }
        }

        /// <summary>
        /// The timer's handler is detached and the timer disabled before it is freed, so no tick
        /// can reach ExecuteRepeatedClick during teardown. FreeAndNil works on an object variable,
        /// so the null result is copied back, and later calls do nothing.
        /// </summary>
        protected internal void FreeTimer() {
            Object LTemp;
            if ((FTimerID != null)) {
                FTimerID.set_OnTimer(null);
                FTimerID.Enabled = false;
                LTemp = FTimerID;
                FreeAndNil(ref LTemp);
                FTimerID = ((TLMDTimer)(LTemp));
            }
        }

        /// <summary>
        /// Keeps IsFocused in step with the default-button state and refreshes only when it
        /// changes.
        /// </summary>
        protected internal override void SetButtonStyle(Boolean ADefault) {
            if ((ADefault != IsFocused)) {
                IsFocused = ADefault;
                this.Refresh();
            }
        }

        /// <summary>
        /// Wires the glyph, layout and font-effect change events to GetChange and the change link
        /// to GetIMLChange, so every edit leads to a repaint or a glyph reload. The defaults are
        /// 100 ms repeat interval, 500 ms delay, the ubsWin40 style, caption shown, CtlXP on, no
        /// theme handle and a size of 75 by 25.
        /// </summary>
        public TLMDCustomButton(Component AOwner) : 
                base(AOwner) {
            FCanvas = new TCanvas();
            ControlStyle = (ControlStyle | TControlStyle.csReplicatable);
            FHideHint = true;
            FGlyph = new TLMDGlyph();
            ((TLMDGlyph)(FGlyph)).set_OnChange(new TNotifyEvent(this.GetChange));
            FButtonLayout = new TLMDButtonLayout();
            FButtonLayout.set_OnChange(new TNotifyEvent(this.GetChange));
            FChangeLink = new TLMDChangeLink();
            FChangeLink.set_OnChange(new TNotifyEvent(this.GetIMLChange));
            FImageList = null;
            FIndex = 0;
            FListIndex = 0;
            FFontFx = new TLMDFxCaption();
            FFontFx.set_OnChange(new TNotifyEvent(this.GetChange));
            FDropDown = null;
            FDropDownIndent = 0;
            FDropDownRight = false;
            FRepeatedClick = false;
            FRepeatingInterval = 100;
            FRepeatingDelay = 500;
            FStyle = TLMDNormalButtonStyle.nbsAutoDetect;
            FExtStyle = TLMDUserButtonStyle.ubsWin40;
            FState = TLMDButtonState.bsUp;
            FTimerID = null;
            IsFocused = false;
            FUseCaption = true;
            FXP = true;
            FXPTheme = 0;
            Width = 75;
            Height = 25;
        }
        
        /// <summary>
        /// Runs once because of the Disposed_ guard. The timer is stopped and every change handler
        /// is detached before the owned objects are freed, so freeing them cannot call back into
        /// GetChange or GetIMLChange on a half-destroyed button.
        /// </summary>
        public override void Destroy() {
            if ((Disposed_ == false)) {
                this.FreeTimer();
                ((TLMDGlyph)(FGlyph)).set_OnChange(null);
                FButtonLayout.set_OnChange(null);
                FFontFx.set_OnChange(null);
                FChangeLink.set_OnChange(null);
                FChangeLink.Free();
                FFontFx.Free();
                FButtonLayout.Free();
                ((TLMDGlyph)(FGlyph)).Free();
                FCanvas.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// OldBounds stores the old width and height in Right and Bottom, not edge positions.
        /// Moving from (10,10) to (20,10) at the same size gives bcPos only, and resizing in place
        /// gives bcSize only. No call is made while loading or when nothing changed.
        /// </summary>
        public override void SetBounds(Int32 ALeft, Int32 ATop, Int32 AWidth, Int32 AHeight) {
            TRect OldBounds;
            TLMDBoundsChangeStates State;
            State = 0;
            OldBounds = Rect(Left, Top, Width, Height);
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
            if ((Left != OldBounds.Left) 
                        || (Top != OldBounds.Top)) {
                State = TLMDBoundsChangeStates.bcPos;
            }
            if ((Width != OldBounds.Right) 
                        || (Height != OldBounds.Bottom)) {
                State = (State | TLMDBoundsChangeStates.bcSize);
            }
            if (((State != 0) 
                        && ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) 
                        != TComponentState.csLoading))) {
                this.BoundsChange(State);
            }
        }
        
        /// <summary>
        /// With a drop-down menu and no menu showing, OnClick is raised here and the menu opens;
        /// base.Click is not called in that case. Otherwise the normal click runs.
        /// </summary>
        protected internal override void Click() {
            if (((FDropDown != null) 
                        && (!(FDropped) == true))) {
                if ((OnClick != null)) {
                    OnClick(this);
                }
                this.DropDown();
            }
            else {
                base.Click();
            }
        }
        
        /// <summary>
        /// Shows the button pressed and opens the menu at the bottom-left corner, or at the
        /// top-right when DropDownRight is set. For example, with Height 25 and indent 4 the menu
        /// opens at the screen point of (4,25). The code after Popup treats the menu as closed.
        /// </summary>
        public void DropDown() {
            TPoint P;
            tagMSG Msg;
            if (((FDropDown != null) 
                        && (!(FDropped) == true))) {
                if ((IsFocused == false)) {
                    this.SetFocus();
                }
                SendMessage(Handle, BM_SETSTATE, 1, 0);
                this.Refresh();
                FDropped = true;
                if ((FOnDropDown != null)) {
                    FOnDropDown(this);
                }
                if ((FDropDownRight == true)) {
                    P = ClientToScreen(Point(Width, 0));
                    FDropDown.Popup(P.X, (P.Y + FDropDownIndent));
                }
                else {
                    P = ClientToScreen(Point(0, Height));
                    FDropDown.Popup((P.X + FDropDownIndent), P.Y);
                }
                // Removes every pending mouse message for this window, so the click that closed
                // the menu is not handled again by the button and does not reopen it.
                do {
                } while ((PeekMessage(out Msg, Handle, WM_MOUSEFIRST, WM_MOUSEWHEEL, PM_REMOVE) 
                            != false));
                if ((GetCapture() != 0)) {
                    SendMessage(GetCapture(), 31U, 0, 0);
                }
                // Resets the guard, the state and the pressed look, so the next click can open the
                // menu again.
                FDropped = false;
                FState = TLMDButtonState.bsUp;
                SendMessage(Handle, BM_SETSTATE, 0, 0);
            }
        }
        
        public TBitmap BackBitmap() {
            TBitmap Result;
            Result = ZALNETORBackBitmap(this);
            return Result;
        }
        
        public Boolean BackBitmapCheck() {
            Boolean Result;
            Result = ZALNETORBackBitmapCheck(this);
            return Result;
        }
        
        /// <summary>
        /// Copies the part of the background bitmap that starts at the mapped source point and has
        /// the size of dest. For example, a 75 by 25 dest copies Bounds(P.X, P.Y, 75, 25). The
        /// result is always true.
        /// </summary>
        public Boolean BackDrawArea(TCanvas Canvas, [In()] TRect dest, [In()] TPoint src, UInt16 flags) {
            Boolean Result;
            TPoint P;
            P = this.BackMapPoint(src);
            Canvas.CopyRect(dest, this.BackBitmap().Canvas, Bounds(P.X, P.Y, (dest.Right - dest.Left), 
                            (dest.Bottom - dest.Top)));
            Result = true;
            return Result;
        }
        
        /// <summary>
        /// Styles with ordinals 7 and 8 count as transparent, and so does ubsOfficeTransp when its
        /// ordinal is at least 7. With theming active, every style counts. This choice decides the
        /// background painting, the erase handling and Invalidate versus Repaint on hover.
        /// </summary>
        public Boolean isTransparentSet() {
            Boolean Result;
            TLMDUserButtonStyle LStyle;
            LStyle = FExtStyle;
            if (((((Byte)(LStyle) >= 7) 
                        && (((Byte)(LStyle) < 9) 
                        || (LStyle == TLMDUserButtonStyle.ubsOfficeTransp))) 
                        || this.UseXP())) {
                Result = true;
            }
            else {
                Result = false;
            }
            return Result;
        }
        
        public TPoint BackMapPoint([In()] TPoint aValue) {
            TPoint Result;
            Result = ZALNETORBackMapPoint(this, aValue);
            return Result;
        }
        
        [return: HPALETTE()]
        public UInt32 BackBitmapPalette() {
            UInt32 Result;
            Result = ZALNETORBackBitmapPalette(this);
            return Result;
        }
        
        public void BackUpdate() {
            this.Invalidate();
        }
        
        /// <summary>
        /// The button hosts no background-aware child controls, so the list is always empty.
        /// </summary>
        public virtual TControl BackControl(Int32 index) {
            TControl Result;
            Result = null;
            return Result;
        }
        
        public virtual Int32 BackControlCount() {
            Int32 Result;
            Result = 0;
            return Result;
        }
        
        [BrowsableAttribute(false)]
        public TLMDNormalButtonStyle Style {
            get {
                TLMDNormalButtonStyle Result;
                Result = FStyle;
                return Result;
            }
            set {
                this.SetStyle(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public TLMDUserButtonStyle ExtStyle {
            get {
                TLMDUserButtonStyle Result;
                Result = FExtStyle;
                return Result;
            }
            set {
                this.SetExtStyle(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public Boolean Dropped {
            get {
                Boolean Result;
                Result = FDropped;
                return Result;
            }
        }
        
        public TPopupMenu DropDownMenu {
            get {
                TPopupMenu Result;
                Result = FDropDown;
                return Result;
            }
            set {
                this.SetDropDown(value);
            }
        }
        
        public Boolean stored_DropDownMenu() {
            Boolean Result;
            Result = true;
            return Result;
        }
        
        [BrowsableAttribute(false)]
        public Int32 DropDownIndent {
            get {
                Int32 Result;
                Result = FDropDownIndent;
                return Result;
            }
            set {
                this.SetDropDownIndent(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public Boolean DropDownRight {
            get {
                Boolean Result;
                Result = FDropDownRight;
                return Result;
            }
            set {
                this.SetDropDownRight(value);
            }
        }
        
        public TNotifyEvent get_OnDropDown() {
            TNotifyEvent Result;
            lock /* SYNCHRONIZED */ (this) {
                Result = FOnDropDown;
            }
            return Result;
        }
        
        public void set_OnDropDown(TNotifyEvent Value) {
            lock /* SYNCHRONIZED */ (this) {
                FOnDropDown = Value;
            }
        }
        
        /// <summary>
        /// Holds one handler only: add replaces the current handler and remove clears it only when
        /// the same delegate is passed.
        /// </summary>
        [BrowsableAttribute(false)]
        public event TNotifyEvent OnDropDown {
            add {
                this.set_OnDropDown(value);
            }
            remove {
                if ((this.get_OnDropDown() == value)) {
                    this.set_OnDropDown(null);
                }
            }
        }
        
        [BrowsableAttribute(false)]
        public TLMDGlyphKind GlyphKind {
            get {
                TLMDGlyphKind Result;
                Result = FGlyphKind;
                return Result;
            }
            set {
                this.SetGlyphKind(value);
            }
        }
        
        public String About {
            [return: TLMDAboutVar()]
            get {
                String Result;
                Result = FAbout;
                return Result;
            }
            [param: TLMDAboutVar()]
            set {
                FAbout = value;
            }
        }
        
        /// <summary>
        /// About is never written to the stream.
        /// </summary>
        public Boolean stored_About() {
            Boolean Result;
            Result = false;
            return Result;
        }
        
        public Boolean CtlXP {
            get {
                Boolean Result;
                Result = this.GetCtlXP();
                return Result;
            }
            set {
                this.SetCtlXP(value);
            }
        }
        
        [BrowsableAttribute(true)]
        public TLMDButtonLayout ButtonLayout {
            get {
                TLMDButtonLayout Result;
                Result = FButtonLayout;
                return Result;
            }
            set {
                this.SetButtonLayout(value);
            }
        }
        
        /// <summary>
        /// ButtonStyle and ExtStyle read and write the same FExtStyle field; ButtonStyle is the one
        /// visible in the designer.
        /// </summary>
        [DefaultValueAttribute(((Int16)(1)))]
        [BrowsableAttribute(true)]
        public TLMDUserButtonStyle ButtonStyle {
            get {
                TLMDUserButtonStyle Result;
                Result = FExtStyle;
                return Result;
            }
            set {
                this.SetExtStyle(value);
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(0)))]
        public Boolean Cancel {
            get {
                Boolean Result;
                Result = base.Cancel;
                return Result;
            }
            set {
                base.Cancel = value;
            }
        }
        
        public new String Caption {
            [return: TCaption()]
            get {
                String Result;
                Result = base.Caption;
                return Result;
            }
            [param: In()]
            [param: TCaption()]
            set {
                base.Caption = value;
            }
        }
        
        public Boolean stored_Caption() {
            Boolean Result;
            Result = base.stored_Caption();
            return Result;
        }
        
        public new TColor Color {
            get {
                TColor Result;
                Result = base.Color;
                return Result;
            }
            set {
                base.Color = value;
            }
        }
        
        public Boolean stored_Color() {
            Boolean Result;
            Result = base.stored_Color();
            return Result;
        }
        
        [DefaultValueAttribute(((Int16)(0)))]
        [BrowsableAttribute(true)]
        public Boolean Default {
            get {
                Boolean Result;
                Result = base.Default;
                return Result;
            }
            set {
                base.Default = value;
            }
        }
        
        public new Boolean Enabled {
            get {
                Boolean Result;
                Result = base.Enabled;
                return Result;
            }
            set {
                base.Enabled = value;
            }
        }
        
        public Boolean stored_Enabled() {
            Boolean Result;
            Result = base.stored_Enabled();
            return Result;
        }
        
        public new TFont Font {
            get {
                TFont Result;
                Result = base.Font;
                return Result;
            }
            set {
                base.Font = value;
            }
        }
        
        public Boolean stored_Font() {
            Boolean Result;
            Result = base.stored_Font();
            return Result;
        }
        
        [BrowsableAttribute(true)]
        public TLMDFxCaption FontFX {
            get {
                TLMDFxCaption Result;
                Result = FFontFx;
                return Result;
            }
            set {
                this.SetFontFx(value);
            }
        }
        
        public TBitmap Glyph {
            get {
                TBitmap Result;
                Result = this.GetGlyph();
                return Result;
            }
            set {
                this.SetGlyph(value);
            }
        }
        
        /// <summary>
        /// The glyph bitmap is streamed unless an image list supplies it, as decided by IsCustom.
        /// </summary>
        public Boolean stored_Glyph() {
            Boolean Result;
            Result = this.IsCustom();
            return Result;
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(-1)))]
        public Boolean HideHint {
            get {
                Boolean Result;
                Result = FHideHint;
                return Result;
            }
            set {
                FHideHint = value;
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(-1)))]
        public Boolean UseCaption {
            get {
                Boolean Result;
                Result = FUseCaption;
                return Result;
            }
            set {
                this.SetUseCaption(value);
            }
        }
        
        public TLMDCustomImageList ImageList {
            get {
                TLMDCustomImageList Result;
                Result = FImageList;
                return Result;
            }
            set {
                this.SetImageList(value);
            }
        }
        
        /// <summary>
        /// The reference is streamed only when HasControl allows it; lists owned by
        /// ZALNETORContainer go through the IDS_INTERNAL property instead.
        /// </summary>
        public Boolean stored_ImageList() {
            Boolean Result;
            Result = this.HasControl();
            return Result;
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(0)]
        public Int32 ImageIndex {
            get {
                Int32 Result;
                Result = FIndex;
                return Result;
            }
            set {
                this.SetIndex(0, value);
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(0)]
        public Int32 ListIndex {
            get {
                Int32 Result;
                Result = FListIndex;
                return Result;
            }
            set {
                this.SetIndex(1, value);
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(0)]
        public TModalResult ModalResult {
            get {
                TModalResult Result;
                Result = base.ModalResult;
                return Result;
            }
            set {
                base.ModalResult = value;
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(0)))]
        public Boolean MultiLine {
            get {
                Boolean Result;
                Result = FMultiLine;
                return Result;
            }
            set {
                this.SetMultiLine(value);
            }
        }
        
        [DefaultValueAttribute(((Int16)(1)))]
        [BrowsableAttribute(true)]
        public TLMDNumGlyphs NumGlyphs {
            get {
                TLMDNumGlyphs Result;
                Result = this.GetNumGlyphs();
                return Result;
            }
            set {
                this.SetNumGlyphs(value);
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(-1)))]
        public Boolean ParentColor {
            get {
                Boolean Result;
                Result = base.ParentColor;
                return Result;
            }
            set {
                base.ParentColor = value;
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(-1)))]
        public Boolean ParentFont {
            get {
                Boolean Result;
                Result = base.ParentFont;
                return Result;
            }
            set {
                base.ParentFont = value;
            }
        }
        
        [DefaultValueAttribute(((Int16)(-1)))]
        [BrowsableAttribute(true)]
        public Boolean ParentShowHint {
            get {
                Boolean Result;
                Result = base.ParentShowHint;
                return Result;
            }
            set {
                base.ParentShowHint = value;
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(0)))]
        public Boolean RepeatedClick {
            get {
                Boolean Result;
                Result = FRepeatedClick;
                return Result;
            }
            set {
                this.SetRepeatedClick(value);
            }
        }
        
        [DefaultValueAttribute(((Int16)(100)))]
        [BrowsableAttribute(true)]
        public UInt16 RepeatingInterval {
            get {
                UInt16 Result;
                Result = FRepeatingInterval;
                return Result;
            }
            set {
                this.SetRepeatingInterval(value);
            }
        }
        
        /// <summary>
        /// Set directly without side effects; a new value applies from the next press, because the
        /// timer reads it only when it is created.
        /// </summary>
        [DefaultValueAttribute(((Int16)(500)))]
        [BrowsableAttribute(true)]
        public UInt16 RepeatingDelay {
            get {
                UInt16 Result;
                Result = FRepeatingDelay;
                return Result;
            }
            set {
                FRepeatingDelay = value;
            }
        }
        
        public new Boolean ShowHint {
            get {
                Boolean Result;
                Result = base.ShowHint;
                return Result;
            }
            set {
                base.ShowHint = value;
            }
        }
        
        public Boolean stored_ShowHint() {
            Boolean Result;
            Result = base.stored_ShowHint();
            return Result;
        }
        
        [DefaultValueAttribute(((Int16)(-1)))]
        [BrowsableAttribute(true)]
        public TTabOrder TabOrder {
            get {
                TTabOrder Result;
                Result = base.TabOrder;
                return Result;
            }
            set {
                base.TabOrder = value;
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(-1)))]
        public Boolean TabStop {
            get {
                Boolean Result;
                Result = base.TabStop;
                return Result;
            }
            set {
                base.TabStop = value;
            }
        }
        
        [DefaultValueAttribute(((Int16)(0)))]
        [BrowsableAttribute(true)]
        public Boolean UseGlobalTimer {
            get {
                Boolean Result;
                Result = FUseGlobalTimer;
                return Result;
            }
            set {
                FUseGlobalTimer = value;
            }
        }
        
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(((Int16)(-1)))]
        public Boolean Visible {
            get {
                Boolean Result;
                Result = this.GetVisible();
                return Result;
            }
            set {
                this.SetVisible(value);
            }
        }
        
        public TNotifyEvent get_OnMouseEnter() {
            TNotifyEvent Result;
            lock /* SYNCHRONIZED */ (this) {
                Result = FOnMouseEnter;
            }
            return Result;
        }
        
        public void set_OnMouseEnter(TNotifyEvent Value) {
            lock /* SYNCHRONIZED */ (this) {
                FOnMouseEnter = Value;
            }
        }
        
        /// <summary>
        /// Single-handler event like OnDropDown: add replaces and remove clears only a matching
        /// delegate.
        /// </summary>
        public event TNotifyEvent OnMouseEnter {
            add {
                this.set_OnMouseEnter(value);
            }
            remove {
                if ((this.get_OnMouseEnter() == value)) {
                    this.set_OnMouseEnter(null);
                }
            }
        }
        
        public TNotifyEvent get_OnMouseExit() {
            TNotifyEvent Result;
            lock /* SYNCHRONIZED */ (this) {
                Result = FOnMouseExit;
            }
            return Result;
        }
        
        public void set_OnMouseExit(TNotifyEvent Value) {
            lock /* SYNCHRONIZED */ (this) {
                FOnMouseExit = Value;
            }
        }
        
        /// <summary>
        /// Raised on every mouse-leave outside design mode, unlike OnMouseEnter, which waits for
        /// the bsUp state.
        /// </summary>
        public event TNotifyEvent OnMouseExit {
            add {
                this.set_OnMouseExit(value);
            }
            remove {
                if ((this.get_OnMouseExit() == value)) {
                    this.set_OnMouseExit(null);
                }
            }
        }
        
        /// <summary>
        /// Draws straight into the existing glyph bitmap instead of assigning Glyph, so the image
        /// list is not detached and no Invalidate is queued here. The bitmap takes the image list's
        /// size, is filled with clFuchsia so uncovered pixels hold that color, and gets the image
        /// drawn at 0,0 in its enabled form.
        /// </summary>
        private static void DrawGlyphFromImageList([In()] TLMDCustomButton Self, TCustomImageList ImageList, Int32 Index) {
            TBitmap Bmp;
            Bmp = Self.Glyph;
            Bmp.Width = ImageList.Width;
            Bmp.Height = ImageList.Height;
            Bmp.Canvas.Brush.Color = (TColor.clFuchsia);
            Bmp.Canvas.FillRect(Rect(0, 0, Bmp.Width, Bmp.Height));
            ImageList.Draw(Bmp.Canvas, 0, 0, Index, true);
        }
    }
}
