/*
 * Supplies the registered factory for TLMDMessageBoxDlg. The static constructor stores a single
 * shared Instance, and the factory points its class parent at the container component factory.
 * CreateInstance builds a new dialog component for the given owner.
 */
namespace ZALNETOR.Vcl.ZALNETORMsg {

	public partial class TLMDMessageBoxDlg {
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class MessageBoxDlgFactory : ZALNETOR.Vcl.ZALNETORContainerComponent.TLMDContainerComponent.ContainerComponentFactory {
			public static new MessageBoxDlgFactory Instance;
			public MessageBoxDlgFactory() {
				FInstanceTypeHandle = typeof(TLMDMessageBoxDlg).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORContainerComponent.TLMDContainerComponent.ContainerComponentFactory.Instance;
			}
			static MessageBoxDlgFactory() {
				Instance = new global::ZALNETOR.Vcl.ZALNETORMsg.TLMDMessageBoxDlg.MessageBoxDlgFactory();
				// Runs TLMDMessageBoxDlg's static initialization as soon as this factory type is
				// initialized, instead of waiting for the dialog class's first use.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDMessageBoxDlg).TypeHandle);
			}
			public override object CreateInstance(global::System.ComponentModel.Component aOwner) {
				return new global::ZALNETOR.Vcl.ZALNETORMsg.TLMDMessageBoxDlg(aOwner);
			}
		}
	}
}
