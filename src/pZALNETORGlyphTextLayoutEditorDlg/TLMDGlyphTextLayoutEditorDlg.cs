/*
 * Edits a TLMDButtonLayout by changing the layout held by the test speed button, so that button
 * shows each change as a preview. The spin edits set spacing and offsets, and the two combo boxes
 * set alignment and how text is placed next to the glyph. SetLabels copies the layout back into
 * the controls. The reset button applies a default layout and then calls SetLabels. FShow stays
 * false until the first activation, so spin changes do not refresh the controls before the form is
 * active.
 */
namespace ZALNETOR.Vcl.pZALNETORGlyphTextLayoutEditorDlg
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Classes;
    using Borland.Vcl.ComCtrls;
    using Borland.Vcl.ExtCtrls;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Menus;
    using Borland.Vcl.StdCtrls;
    using ZALNETOR.Vcl.ZALNETORButtonLayout;
    using ZALNETOR.Vcl.ZALNETORGraph;
    using ZALNETOR.Vcl.ZALNETORSimpleLabel;
    using ZALNETOR.Vcl.ZALNETORSpeedButton;
    using ZALNETOR.Vcl.ZALNETORSpinEdit;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class TLMDGlyphTextLayoutEditorDlg : TForm
    {
        public Borland.Vcl.ExtCtrls.TBevel Bevel1;
        public Borland.Vcl.StdCtrls.TButton ok;
        public Borland.Vcl.StdCtrls.TButton cancel;
        public Borland.Vcl.StdCtrls.TButton reset;
        public TLMDSpeedButton test;
        public Borland.Vcl.ComCtrls.TPageControl nb;
        public Borland.Vcl.StdCtrls.TLabel Label7;
        public Borland.Vcl.StdCtrls.TLabel Label8;
        public Borland.Vcl.StdCtrls.TLabel Label3;
        public TLMDSimpleLabel ZALNETORSimpleLabel1;
        public TLMDSimpleLabel ZALNETORSimpleLabel2;
        public TLMDSimpleLabel ZALNETORSimpleLabel3;
        public TLMDSpinEdit spc;
        public Borland.Vcl.StdCtrls.TComboBox cmb2;
        public Borland.Vcl.StdCtrls.TComboBox cmb;
        public TLMDSimpleLabel ZALNETORSimpleLabel4;
        public TLMDSpinEdit capX;
        public Borland.Vcl.StdCtrls.TLabel Label5;
        public TLMDSpinEdit capY;
        public Borland.Vcl.StdCtrls.TLabel Label6;
        public TLMDSimpleLabel ZALNETORSimpleLabel5;
        public TLMDSimpleLabel ZALNETORSimpleLabel6;
        public Borland.Vcl.ComCtrls.TTabSheet TabSheet1;
        public Borland.Vcl.ComCtrls.TTabSheet TabSheet2;
        /// <summary>
        /// Set to false in FormCreate and to true in FormActivate. It allows edchange to call
        /// SetLabels only after the form has been activated.
        /// </summary>
        internal bool FShow;

        static TLMDGlyphTextLayoutEditorDlg()
        {
            // Runs the button layout unit's class constructor before this form type is used.
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButtonLayout.Unit).TypeHandle);
        }

        public TLMDGlyphTextLayoutEditorDlg(Component AOwner) : 
            base(AOwner)
        {
        }

        public TLMDGlyphTextLayoutEditorDlg(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(CreateFlags)), In] CreateFlags a) : 
            base(AOwner, Dummy, a)
        {
        }

        public void FormCreate(object Sender)
        {
            this.FShow = false;
        }

        public void edchange(object Sender)
        {
            TLMDButtonLayout btl;
            btl = this.test.ButtonLayout;
            // One handler serves all three spin edits, so the Sender decides which layout field to
            // set. Math.Round rounds halves to even, so a value of 2.5 gives 2.
            if (object.Equals(Sender, this.spc))
                btl.Spacing = (int)Math.Round((double)this.spc.Value);
            else if (object.Equals(Sender, this.capX))
                btl.OffsetX = (int)Math.Round((double)this.capX.Value);
            else if (object.Equals(Sender, this.capY))
                btl.OffsetY = (int)Math.Round((double)this.capY.Value);
            // Writes the layout back into the controls so that they show the values the layout
            // actually holds.
            if (this.FShow)
                this.SetLabels();
        }

        public void resetClick(object Sender)
        {
            TLMDButtonLayout bl;
            // A new layout serves as the default values; Assign copies them into the preview
            // button's layout.
            bl = new TLMDButtonLayout();
            try
            {
                this.test.ButtonLayout.Assign(bl);
                this.SetLabels();
            }
            finally
            {
                // The temporary layout is freed even if Assign or SetLabels throws.
                bl.Free();
            }
        }

        public void FormActivate(object Sender)
        {
            // Later activations leave the flag set, so it changes from false to true only once.
            if (!this.FShow) this.FShow = true;
        }

        public void cmbChange(object Sender)
        {
            TLMDButtonLayout lay;
            lay = this.test.ButtonLayout;
            // ItemIndex is cast straight to the enum, so the item order in each combo box must
            // match the enum's declared order.
            if (object.Equals(Sender, this.cmb))
                lay.Alignment = (TLMDAlignment)this.cmb.ItemIndex;
            else if (object.Equals(Sender, this.cmb2))
                lay.AlignText2Glyph = (TLMDTextArrange)this.cmb2.ItemIndex;
        }

        public void SetLabels()
        {
            TLMDButtonLayout lay;
            lay = this.test.ButtonLayout;
            // Reads every field from the preview button's layout, which is how both reset and spin
            // changes update the controls.
            this.spc.Value = lay.Spacing;
            this.capX.Value = lay.OffsetX;
            this.capY.Value = lay.OffsetY;
            this.cmb.ItemIndex = (int)lay.Alignment;
            this.cmb2.ItemIndex = (int)lay.AlignText2Glyph;
        }
    }
}
