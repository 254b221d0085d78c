/*
 * A panel control that saves a numeric id with the form and, once loaded, takes the place of the
 * matching panel control in its parent status bar. DefineProperties registers ReadIdent and
 * WriteIdent so the id is saved and restored under the name BarPanelId. ReadState then uses that
 * restored id to find the slot it belongs in.
 */
namespace ZALNETOR.Vcl.ZALNETORStatusBar
{
    public class TLMDStatusCustomPanel : ZALNETOR.Vcl.ZALNETORCustomPanel.TLMDCustomPanel
    {
        internal int FId;

        internal void ReadIdent(Borland.Vcl.Classes.TReader Reader)
        {
            FId = Reader.ReadInteger();
        }

        internal void WriteIdent(Borland.Vcl.Classes.TWriter Writer)
        {
            Writer.WriteInteger(FId);
        }

        protected internal override void ReadState(Borland.Vcl.Classes.TReader Reader)
        {
            base.ReadState(Reader);

            // This runs after base.ReadState, so FId has already been read from the stream. The
            // first panel with the same BarPanelId has its old control freed and replaced by this
            // one, and the loop stops there.
            for (int I = 0; I < (this.Parent as TLMDStatusBar).Panels.Count; I++)
                if (this.BarPanelId == (this.Parent as TLMDStatusBar).Panels[I].BarPanelId)
                {
                    (this.Parent as TLMDStatusBar).Panels[I].Control.Free();
                    (this.Parent as TLMDStatusBar).Panels[I].Control = this;
                    break;
                }
        }

        protected internal override void DefineProperties(Borland.Vcl.Classes.TFiler Filer)
        {
            base.DefineProperties(Filer);
            // Passing true as the last argument means the id is written on every save, even when
            // it is zero.
            Filer.DefineProperty("BarPanelId", new Borland.Vcl.Classes.TReaderProc(this.ReadIdent), new Borland.Vcl.Classes.TWriterProc(this.WriteIdent), true);
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public int BarPanelId { get { return FId; } set { FId = value; } }

        /// <summary>
        /// The Color accessors and stored_Color only forward to the inherited members.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public Borland.Vcl.Graphics.TColor get_Color() { return base.Color; }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Color(Borland.Vcl.Graphics.TColor Value) { base.Color = Value; }

        public bool stored_Color() { return base.stored_Color(); }

        [System.ComponentModel.DefaultValueAttribute((short)(0))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool ParentColor { get { return base.ParentColor; } set { base.ParentColor = value; } }

        public TLMDStatusCustomPanel(System.ComponentModel.Component aOwner) : base(aOwner) { }
    }
}
