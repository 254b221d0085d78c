/*
 * Class reference of TLMDCtlSettings: CreateInstance builds a new control-settings object, and the
 * factory sits under the TLMDObject factory in the chain of class references.
 */
namespace ZALNETOR.Vcl.LMDCFCSettingObject {

	public partial class TLMDCtlSettings {
		/// <summary>
		/// Class reference of TLMDCtlSettings.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class CtlSettingsFactory : global::ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory {
			public static new CtlSettingsFactory Instance;
			public CtlSettingsFactory() {
				FInstanceTypeHandle = typeof(TLMDCtlSettings).TypeHandle;
				// The parent link in the factory chain is the TLMDObject factory's Instance.
				FClassParent = global::ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}
			static CtlSettingsFactory() {
				// Instance is set before TLMDCtlSettings' class constructor runs, so code started
				// from there already finds it.
				Instance = new global::ZALNETOR.Vcl.LMDCFCSettingObject.TLMDCtlSettings.CtlSettingsFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCtlSettings).TypeHandle);
			}
			public override object CreateInstance() {
				return new global::ZALNETOR.Vcl.LMDCFCSettingObject.TLMDCtlSettings();
			}
		}
	}
}
