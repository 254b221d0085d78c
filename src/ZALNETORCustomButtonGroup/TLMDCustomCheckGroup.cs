namespace ZALNETOR.Vcl.ZALNETORCustomCheckGroup {
    using ZALNETOR.Vcl.ZALNETORCustomButtonGroup;
    using ZALNETOR.Vcl.ZALNETORCheckGroupButton;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A framed group of check boxes, one for each line of Items. Value is their bitmask: bit i is
    /// set when box i is checked.
    /// </summary>
    public class TLMDCustomCheckGroup : TLMDCustomButtonGroup {
        // TLMDCustomCheckGroup
        static TLMDCustomCheckGroup() {
            RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        // TLMDCustomCheckGroup
        public TLMDCustomCheckGroup(System.ComponentModel.Component AOwner)
            : base(AOwner) {
            // No box is checked yet.
            FResult = 0;
        }

        // TLMDCustomCheckGroup
        internal void SetValue(int aValue) {
            // With IgnoreValue the group keeps no mask.
            if (FIgnoreItemCount)
                return;
            FResult = aValue;
            if (!FReading)
                CheckButtons();
        }

        // TLMDCustomCheckGroup
        internal void CheckButtons() {
            int i;
            // Checks box i when bit i of the value is set; the group sets them itself, so
            // ButtonClick must not recompute the value meanwhile.
            FUpdating = true;
            try {
                for (i = 0; i < FButtons.Count; i++)
                    (FButtons.get_Items(i) as TLMDCheckGroupButton).Checked = (FResult & (1 << i)) != 0;
            } finally {
                FUpdating = false;
            }
        }

        // TLMDCustomCheckGroup
        protected internal override void SetButtonCount(int aValue) {
            // Each new box registers itself with the group; a freed one unregisters.
            while (FButtons.Count < aValue)
                new TLMDCheckGroupButton(this, CheckGroupOption.Default);
            while (FButtons.Count > aValue)
                (FButtons.get_Items(FButtons.Count - 1) as TLMDCheckGroupButton).Free();
        }

        // TLMDCustomCheckGroup
        protected internal override void UpdateButtons() {
            int i;
            TLMDCheckGroupButton btn;
            FUpdating = true;
            try {
                SetButtonCount(FItems.Count);
                for (i = 0; i < FButtons.Count; i++) {
                    btn = FButtons.get_Items(i) as TLMDCheckGroupButton;
                    btn.Caption = FItems.get_Strings(i);
                    btn.Alignment.Assign(FBtnAlignment);
                    btn.Font3D.Assign(FFont3D);
                    btn.Flat = FFlatGlyphs;
                    if (IMLEmpty()) {
                        btn.GlyphFlat = FGlyphFlat;
                        btn.GlyphSize = FGlyphSize;
                    }
                }
            } finally {
                FUpdating = false;
            }
            CheckButtons();
            ArrangeButtons();
        }

        // TLMDCustomCheckGroup
        protected internal int Value {
            get {
                return FResult;
            }
            set {
                SetValue(value);
            }
        }
    }

    /// <summary>
    /// Start-up of the custom check group unit: the units it uses are initialized first.
    /// </summary>
    public class Unit {
        static Unit() {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCheckBox.Unit).TypeHandle);
        }
    }
}
