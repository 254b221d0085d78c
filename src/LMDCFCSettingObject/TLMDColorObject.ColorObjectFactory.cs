/*
 * Class reference of TLMDColorObject: CreateInstance builds a new colour object, and the factory
 * sits under the TLMDObject factory in the chain of class references.
 */
namespace ZALNETOR.Vcl.LMDCFCSettingObject {

	public partial class TLMDColorObject {
		/// <summary>
		/// Class reference of TLMDColorObject.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class ColorObjectFactory : global::ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory {
			public static new ColorObjectFactory Instance;
			public ColorObjectFactory() {
				FInstanceTypeHandle = typeof(TLMDColorObject).TypeHandle;
				// The parent link in the factory chain is the TLMDObject factory's Instance.
				FClassParent = global::ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}
			static ColorObjectFactory() {
				// Instance is set before TLMDColorObject's class constructor runs, so code started
				// from there already finds it.
				Instance = new global::ZALNETOR.Vcl.LMDCFCSettingObject.TLMDColorObject.ColorObjectFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDColorObject).TypeHandle);
			}
			public override object CreateInstance() {
				return new global::ZALNETOR.Vcl.LMDCFCSettingObject.TLMDColorObject();
			}
		}
	}
}
