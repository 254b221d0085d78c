namespace ZALNETOR.Vcl.ZALNETORBaseLabel {

	public partial class TLMDBaseLabel {
		/// <summary>
		/// Class reference of TLMDBaseLabel. Class methods of the label take it as Self.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class LabelContext : global::Borland.Delphi.System.ComponentClass {
			public static LabelContext Instance;
			public LabelContext() {
				FInstanceTypeHandle = typeof(TLMDBaseLabel).TypeHandle;
			}
			/// <summary>
			/// The static instance is created first, and then the label's class constructor is
			/// forced to run, so the factory exists before the type is used.
			/// </summary>
			static LabelContext() {
				Instance = new global::ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDBaseLabel.LabelContext();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBaseLabel).TypeHandle);
			}
			public override object CreateInstance(global::System.ComponentModel.Component aOwner) {
				return new global::ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDBaseLabel(aOwner);
			}
		}
	}
}
