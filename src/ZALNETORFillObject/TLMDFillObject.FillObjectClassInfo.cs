/*
 * Class reference for TLMDFillObject: the single Instance names TLMDFillObject as its type and
 * links to the TLMDObject factory as its parent. CreateInstance builds a new fill object without
 * an owner, and creating Instance also runs TLMDFillObject's static constructor.
 */
namespace ZALNETOR.Vcl.ZALNETORFillObject {

	public partial class TLMDFillObject {
		/// <summary>
		/// Class reference of TLMDFillObject.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class FillObjectClassInfo : global::ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory {
			public static new FillObjectClassInfo Instance;
			public FillObjectClassInfo() {
				FInstanceTypeHandle = typeof(TLMDFillObject).TypeHandle;
				FClassParent = global::ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}
			static FillObjectClassInfo() {
				Instance = new global::ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject.FillObjectClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDFillObject).TypeHandle);
			}
			public override object CreateInstance() {
				return new global::ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject();
			}
		}
	}
}
