/*
 * A bevel-panel base for status bars; its GetControlGap, 0 here, lets glyph labels placed on it
 * shift and widen their text area.
 */
namespace ZALNETOR.Vcl.ZALNETORCustomStatusBar {
	using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;
	
	
	public class TLMDCustomStatusBar : TLMDCustomBevelPanel {
		public virtual int GetControlGap() {
			return default(int);
		}
		static TLMDCustomStatusBar() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		
		public TLMDCustomStatusBar(System.ComponentModel.Component AOwner) : 
				base(AOwner) {
		}
	}
}
