/*
 * Owns a bevel object, draws it over the control's client area and gives derived code
 * bevel-adjusted sizes. The constructor creates the bevel and routes its change notifications to
 * GetChange. Destroy detaches that handler and frees the bevel before the base teardown.
 */
namespace ZALNETOR.Vcl.ZALNETORGraphicControl {

    public class TLMDGraphicControl : ZALNETOR.Vcl.ZALNETORBaseGraphicControl.TLMDBaseGraphicControl {
        private const int csLoading = 1;

        private ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel FBevel;

        private bool Disposed_;

        [System.ComponentModel.BrowsableAttribute(false)]
        public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel {
            get {
                return FBevel;
            }
            set {
                SetBevel(value);
            }
        }
        
        internal void SetBevel(ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel aValue) {
            // Copies settings into the owned bevel rather than replacing it, then sends the
            // bevel-changed message.
            FBevel.Assign(aValue);
            base.Perform(ZALNETOR.Vcl.ZALNETORBase.Unit.CM_LMDBEVELCHANGED, 0, 0);
        }
        
        protected internal int BevelExt() {
            return FBevel.BevelExtend;
        }
        
        protected internal int DblBevelExt() {
            // Example: a bevel extent of 3 gives 6.
            return 2 * BevelExt();
        }
        
        protected internal Borland.Vcl.Types.TRect BeveledRect() {
            return FBevel.ClientRect(this.GetClientRect());
        }
        
        protected internal override void Paint() {
            // Nothing is painted while the csLoading bit (1) is set in ComponentState.
            if (((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & csLoading) != 0) {
                return;
            }
            // Base painting runs only when the control is empty and the bevel extent is zero.
            // Otherwise the bevel is drawn over the full client rect, honouring Transparent.
            if (GetEmpty() && FBevel.BevelExtend == 0) {
                base.Paint();
            }
            else {
                FBevel.PaintBevel(base.Canvas, this.GetClientRect(), Transparent);
            }
        }
        
        public TLMDGraphicControl(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
            FBevel = new ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel();
            FBevel.OnChange = new Borland.Vcl.Classes.TNotifyEvent(this.GetChange);
        }
        
        public override void Destroy() {
            // After the first call, repeated Destroy calls do nothing.
            if (!Disposed_) {
                FBevel.OnChange = null;
                object bevel = FBevel;
                // FreeAndNil needs an object reference, hence the temporary. FBevel ends up null
                // afterwards.
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref bevel);
                FBevel = bevel as ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel;
                base.Destroy();
                Disposed_ = true;
            }
        }
    }
}
