/*
 * Implements a combo box whose drop-down is a list box held in FControl, with the list created in
 * CreateControl and configured by ModifyControl and ReModifyControl. Opening the drop-down saves
 * the current text in BeforeDropDown so that Cancel can restore it. Accept copies the list
 * selection into FItemIndex and Text and then raises OnSelected. The list's ItemIndex acts as a
 * working cursor that keys, wheel and mouse move freely, while the public ItemIndex reports only
 * the last accepted value. In csDropDownList style, typing and the caret are turned off, and focus
 * is shown with a filled, inset text rectangle instead.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomListComboBox {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Windows;
    using Borland.Vcl.Types;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.Messages;
    using Borland.Vcl.Dialogs;
    using ZALNETOR.Vcl.ZALNETORCustomExtCombo;
    using ZALNETOR.Vcl.ZALNETORCustomMaskEdit;

    public class TLMDCustomListComboBox : TLMDCustomExtCombo {
        internal string FOld;
        internal int FItemIndex;
        internal int FDropDownCount;
        internal bool FSorted;
        internal TLMDDropDownStyle FDropDownStyle;
        internal TNotifyEvent FOnSelected;

        internal void SetItems(TStrings aValue) {
            ((TListBox)FControl).Items.Assign(aValue);
        }

        /// <summary>
        /// Stores the flag even when no list exists yet, so that ModifyControl can apply it to the
        /// list later.
        /// </summary>
        internal void SetSorted(bool aValue) {
            FSorted = aValue;
            if (FControl != null) ((TListBox)FControl).Sorted = aValue;
        }

        internal TStrings GetItems() {
            return ((TListBox)FControl).Items;
        }

        /// <summary>
        /// The list-only style disables key input and the caret; other styles turn them back on.
        /// Setting the current style again does nothing.
        /// </summary>
        internal void SetDropDownStyle(TLMDDropDownStyle aValue) {
            if (aValue != FDropDownStyle) {
                FDropDownStyle = aValue;
                if (FDropDownStyle == TLMDDropDownStyle.csDropDownList) {
                    EnableKeyInput = false;
                    Caret.Disable();
                    Caret.CanEnable = false;
                }
                else {
                    EnableKeyInput = true;
                    Caret.CanEnable = true;
                    Caret.Enable();
                }
            }
        }

        internal TListBox GetListBox() {
            return FControl as TListBox;
        }

        /// <summary>
        /// Moves the list selection and then accepts it at once, which updates FItemIndex and Text
        /// and raises OnSelected.
        /// </summary>
        internal void SetItemIndex(int aValue) {
            ((TCustomListControl)(TListBox)FControl).ItemIndex = aValue;
            Accept();
        }

        protected internal override void CreateControl() {
            FControl = new TListBoxHack(this);
        }

        protected internal override void ModifyControl() {
            TListBox LB;
            LB = (TListBox)FControl;
            LB.Sorted = FSorted;
        }

        /// <summary>
        /// Sizes the drop-down to show at most DropDownCount rows. For example, with 3 items, a
        /// count of 8 and a text height of 13, the height is 3*13+4 = 43. DropDownWidth is used
        /// only when it is positive and the list has items; otherwise the list takes the combo's
        /// own width.
        /// </summary>
        protected internal override void ReModifyControl() {
            int LH;
            LH = DropDownCount;
            if (Items.Count < DropDownCount) LH = Items.Count;
            LH *= Canvas.TextHeight("Wq");
            LH += 4;
            FControl.Height = LH;
            if ((DropDownWidth > 0) && (Items.Count > 0)) {
                FControl.Width = DropDownWidth;
            }
            else {
                FControl.Width = base.Width;
            }
        }

        /// <summary>
        /// Preselects the entry that matches the current text, or clears the selection (-1) when
        /// the text is not in the list.
        /// </summary>
        protected internal override void DisplayControl() {
            SelectAll();
            ((TListBoxHack)FControl).ItemIndex = Items.IndexOf(Text);
        }

        protected internal override void BeforeDropDown() {
            FOld = Text;
            base.BeforeDropDown();
        }

        /// <summary>
        /// Restores the text saved by BeforeDropDown, so browsing the list and then cancelling
        /// leaves Text unchanged.
        /// </summary>
        protected internal override void Cancel() {
            Text = FOld;
            base.Cancel();
        }

        protected internal bool NoneSelected() {
            return (((TCustomListControl)(TListBoxHack)FControl).ItemIndex == -1);
        }

        /// <summary>
        /// Returns an empty string when nothing is selected, so accepting with no selection clears
        /// Text.
        /// </summary>
        protected internal string GetSelectedText() {
            string Result;
            Result = "";
            if (!NoneSelected())
                Result = ((TListBoxHack)FControl).Items[((TCustomListControl)(TListBoxHack)FControl).ItemIndex];
            return Result;
        }

        /// <summary>
        /// FItemIndex is captured before Text changes, so OnSelected handlers already see the new
        /// ItemIndex.
        /// </summary>
        protected internal override void Accept() {
            FItemIndex = ((TCustomListControl)(TListBoxHack)FControl).ItemIndex;
            Text = GetSelectedText();
            if (FOnSelected != null) FOnSelected(this);
            base.Accept();
        }

        protected internal override TWinControl GetControl() {
            return (FControl as TListBoxHack);
        }

        /// <summary>
        /// Stops at the last item; on an empty list, -1 &lt; -1 is false, so nothing happens. From
        /// no selection (-1), it moves to item 0. The change is accepted immediately only while the
        /// list is closed; when the list is open, it waits for the user to confirm.
        /// </summary>
        protected internal override void DoDownKey() {
            if (((TCustomListControl)(TListBox)FControl).ItemIndex < ((TListBox)FControl).Items.Count - 1) {
                ((TCustomListControl)(TListBox)FControl).ItemIndex = ((TListBox)FControl).ItemIndex + 1;
                if (!DroppedDown) Accept();
            }
        }

        /// <summary>
        /// Stops at item 0; with no selection (-1) it does nothing.
        /// </summary>
        protected internal override void DoUpKey() {
            if (((TCustomListControl)(TListBox)FControl).ItemIndex > 0) {
                ((TCustomListControl)(TListBox)FControl).ItemIndex = ((TListBox)FControl).ItemIndex - 1;
                if (!DroppedDown) Accept();
            }
        }

        protected internal override void Loaded() {
            base.Loaded();
            Init();
        }

        /// <summary>
        /// Records DroppedDown before the base handler runs, so the state checked below is the one
        /// from before the press.
        /// </summary>
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) {
            bool WasDW;
            WasDW = DroppedDown;
            base.MouseDown(Button, Shift, X, Y);
            if (!WasDW) {
                if (Style == TLMDDropDownStyle.csDropDownList) DoDropDownClick(this);
            }
        }

        /// <summary>
        /// When the base class does not handle the wheel, a positive delta steps up one item and
        /// any other delta steps down one item. The wheel is then reported as handled.
        /// </summary>
        protected internal override bool DoMouseWheel(TShiftState Shift, int WheelDelta, TPoint MousePos) {
            bool Result;
            Result = base.DoMouseWheel(Shift, WheelDelta, MousePos);
            if (!Result) {
                if (WheelDelta > 0) DoUpKey(); else DoDownKey();
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// Only the list-only style with focus gets a silver fill and a focus rectangle, drawn one
        /// pixel inside the given rectangle.
        /// </summary>
        protected internal override void DrawSpecialTextBackground(TCanvas aCanvas, TRect aRect) {
            if (Style == TLMDDropDownStyle.csDropDownList) {
                if (this.Focused()) {
                    Borland.Vcl.Windows.Unit.InflateRect(ref aRect, -1, -1);
                    aCanvas.Brush.Color = TColor.clSilver;
                    aCanvas.Brush.Style = TBrushStyle.bsSolid;
                    aCanvas.FillRect(aRect);
                    aCanvas.DrawFocusRect(aRect);
                }
            }
        }

        /// <summary>
        /// Applies the same one-pixel inset as the focus background, so text stays inside it.
        /// </summary>
        protected internal override void ModifyTextRect() {
            base.ModifyTextRect();
            if (Style == TLMDDropDownStyle.csDropDownList) {
                Borland.Vcl.Windows.Unit.InflateRect(ref FTextRect, -1, -1);
            }
        }

        /// <summary>
        /// The list-only style always repaints when focus leaves or arrives, so the focus
        /// background is drawn or cleared.
        /// </summary>
        protected internal override bool RedrawOnExit() {
            return (base.RedrawOnExit() || (Style == TLMDDropDownStyle.csDropDownList));
        }

        protected internal override bool RedrawOnEnter() {
            return (base.RedrawOnEnter() || (Style == TLMDDropDownStyle.csDropDownList));
        }

        protected internal bool Sorted {
            get {
                return FSorted;
            }
            set {
                SetSorted(value);
            }
        }

        protected internal TStrings Items {
            get {
                return GetItems();
            }
            set {
                SetItems(value);
            }
        }

        protected internal TLMDDropDownStyle Style {
            get {
                return FDropDownStyle;
            }
            set {
                SetDropDownStyle(value);
            }
        }

        protected internal int DropDownCount {
            get {
                return FDropDownCount;
            }
            set {
                FDropDownCount = value;
            }
        }

        /// <summary>
        /// Only one handler is stored: adding a handler replaces any earlier one. Removing clears
        /// it only when the given handler is the one stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)] protected internal TNotifyEvent get_OnSelected() { return FOnSelected; }
        [MethodImpl(MethodImplOptions.Synchronized)] protected internal void set_OnSelected(TNotifyEvent Value) { FOnSelected = Value; }
        [Browsable(false)]
        protected internal event TNotifyEvent OnSelected {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnSelected(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (get_OnSelected() == value) set_OnSelected(null);
            }
        }

        /// <summary>
        /// FDropDownStyle is assigned directly rather than through SetDropDownStyle, so the caret
        /// and key input keep the settings the base class gave them. At design time the list width
        /// is set to 0.
        /// </summary>
        public TLMDCustomListComboBox(Component aOwner)
            : base(aOwner) {
            FDropDownCount = 8;
            FSorted = false;
            FItemIndex = -1;
            CreateAndSetup();
            FDropDownStyle = TLMDDropDownStyle.csDropDown;
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) FControl.Width = 0;
        }// Create 

        // destructor
        public override void Destroy() {
            // Disposed_ guards against running the base destroy logic twice.
            if (!Disposed_) {
                base.Destroy();
                Disposed_ = true;
            }
        }

        public override void Init() {
            MaskType = TLMDMaskType.meNone;
        }

        /// <summary>
        /// An item not in the list gives index -1; it is still accepted, which leaves Text empty.
        /// </summary>
        public void SelectItem([In] string anItem) {
            ((TListBoxHack)FControl).ItemIndex = Items.IndexOf(anItem);
            Accept();
        }

        [Browsable(false)]
        public int ItemIndex {
            get {
                return FItemIndex;
            }
            set {
                SetItemIndex(value);
            }
        }

        [Browsable(false)]
        public TListBox ListBox {
            get {
                return GetListBox();
            }
        }

        /// <summary>
        /// Forces the Unit class's static initialisation to run before this class is used.
        /// </summary>
        static TLMDCustomListComboBox() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }

    internal class TListBoxHack : TListBox {

        /// <summary>
        /// A left-button press first runs the base handling, then selects the item under the cursor
        /// (-1 if none) and calls Close(true) on the parent combo. The parent must therefore be a
        /// TLMDCustomListComboBox.
        /// </summary>
        [MessageMethod(513)]
        public virtual void WMLButtonDown(ref TWMMouse Message) {
            base.WMLButtonDown(ref Message);
            ItemIndex = ItemAtPos(Borland.Vcl.Types.Unit.Point(Message.XPos, Message.YPos), true);
            ((TLMDCustomListComboBox)Parent).Close(true);
        }

        /// <summary>
        /// Hovering moves the selection to the item under the pointer, giving hot tracking without
        /// accepting anything.
        /// </summary>
        [MessageMethod(512)]
        public virtual void WMMouseMove(ref TWMMouse Message) {
            base.WMMouseMove(ref Message);
            ItemIndex = ItemAtPos(Borland.Vcl.Types.Unit.Point(Message.XPos, Message.YPos), true);
        }

        protected internal override void CreateParams(ref TCreateParams Params) {
            base.CreateParams(ref Params);
        }

        public TListBoxHack(Component AOwner)
            : base(AOwner) {
        }// Create 

        static TListBoxHack() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }

}
