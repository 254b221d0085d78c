namespace ZALNETOR.Vcl.ZALNETORCustomRadioGroup {
    using Borland.Vcl.Classes;
    using ZALNETOR.Vcl.ZALNETORCustomButtonGroup;
    using ZALNETOR.Vcl.ZALNETORRadioGroupButton;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A framed group of radio buttons, one for each line of Items. ItemIndex is the position of
    /// the checked button, or -1 when none is checked.
    /// </summary>
    public class TLMDCustomRadioGroup : TLMDCustomButtonGroup {
        // TLMDCustomRadioGroup
        internal TNotifyEvent FOnDblClick;

        // TLMDCustomRadioGroup
        static TLMDCustomRadioGroup() {
            RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        // TLMDCustomRadioGroup
        public TLMDCustomRadioGroup(System.ComponentModel.Component AOwner)
            : base(AOwner) {
        }

        // TLMDCustomRadioGroup
        internal void SetItemIndex(int aValue) {
            // While streaming the index is only kept; Loaded builds the buttons and checks it.
            if (FReading) {
                FResult = aValue;
                return;
            }
            if (aValue < -1 || aValue >= FButtons.Count)
                aValue = -1;
            if (aValue != FResult) {
                // The group checks the button itself, so ButtonClick must not count it as a
                // user's choice.
                FUpdating = true;
                try {
                    if (FResult >= 0 && FResult < FButtons.Count)
                        (FButtons.get_Items(FResult) as TLMDRadioGroupButton).Checked = false;
                    FResult = aValue;
                    if (FResult >= 0)
                        (FButtons.get_Items(FResult) as TLMDRadioGroupButton).Checked = true;
                } finally {
                    FUpdating = false;
                }
            }
        }

        // TLMDCustomRadioGroup
        protected internal override void SetButtonCount(int aValue) {
            // Each new button registers itself with the group; a freed one unregisters.
            while (FButtons.Count < aValue)
                new TLMDRadioGroupButton(this);
            while (FButtons.Count > aValue)
                (FButtons.get_Items(FButtons.Count - 1) as TLMDRadioGroupButton).Free();
        }

        // TLMDCustomRadioGroup
        protected internal override void UpdateButtons() {
            int i;
            TLMDRadioGroupButton btn;
            FUpdating = true;
            try {
                SetButtonCount(FItems.Count);
                for (i = 0; i < FButtons.Count; i++) {
                    btn = FButtons.get_Items(i) as TLMDRadioGroupButton;
                    btn.Caption = FItems.get_Strings(i);
                    btn.Alignment.Assign(FBtnAlignment);
                    btn.Font3D.Assign(FFont3D);
                    btn.Flat = FFlatGlyphs;
                    if (IMLEmpty()) {
                        btn.GlyphFlat = FGlyphFlat;
                        btn.GlyphSize = FGlyphSize;
                    }
                    btn.Checked = (i == FResult);
                }
            } finally {
                FUpdating = false;
            }
            ArrangeButtons();
        }

        // TLMDCustomRadioGroup
        protected internal int ItemIndex {
            get {
                return FResult;
            }
            set {
                SetItemIndex(value);
            }
        }

        // TLMDCustomRadioGroup
        public TNotifyEvent OnDblClick {
            get {
                return FOnDblClick;
            }
            set {
                FOnDblClick = value;
            }
        }
    }

    /// <summary>
    /// Start-up of the custom radio group unit: the units it uses are initialized first.
    /// </summary>
    public class Unit {
        static Unit() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORRadioButton.Unit).TypeHandle);
        }
    }
}
