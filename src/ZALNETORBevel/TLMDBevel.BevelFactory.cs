/*
 * Class reference for the bevel: it records the bevel's type and its parent class reference, and
 * creates bevels without an owner.
 */
namespace ZALNETOR.Vcl.ZALNETORBevel {

	public partial class TLMDBevel {
		/// <summary>
		/// Class reference of TLMDBevel.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class BevelFactory : global::ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory {
			/// <summary>
			/// Hides the parent's Instance, so each class reference keeps its own singleton.
			/// </summary>
			public static new BevelFactory Instance;
			public BevelFactory() {
				FInstanceTypeHandle = typeof(TLMDBevel).TypeHandle;
				FClassParent = global::ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}
			static BevelFactory() {
				// Made before the bevel's class constructor is forced.
				Instance = new global::ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel.BevelFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBevel).TypeHandle);
			}
			public override object CreateInstance() {
				return new global::ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel();
			}
		}
	}
}
