/*
 * Publishes a check box control and a factory that builds it for a given owner component. The
 * factory's static constructor creates the shared Instance and forces TLMDCheckBox's type
 * initializer to run, which runs Unit's in turn, so both have run before the first CreateInstance
 * call.
 */
namespace ZALNETOR.Vcl.ZALNETORCheckBox {
	using ZALNETOR.Vcl.ZALNETORCustomCheckBox;
	
	
	public class TLMDCheckBox : TLMDCustomCheckBox {
		/// <summary>
		/// CreateInstance returns a new check box owned by the component passed in, on every call.
		/// </summary>
		public class TLMDCheckBoxFactory : Borland.Delphi.System.ComponentClass
		{
			public static TLMDCheckBoxFactory Instance;

			public TLMDCheckBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDCheckBox).TypeHandle;
			}

			static TLMDCheckBoxFactory()
			{
				Instance = new TLMDCheckBoxFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCheckBox).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDCheckBox(AOwner);
			}
		}

		/// <summary>
		/// Checked and State only forward to the base members; they are redeclared to carry
		/// Browsable(true) and a default-value attribute.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(0)))]
		public bool Checked {
			get {
				return base.Checked;
			}
			set {
				base.Checked = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(((short)(0)))]
		public Borland.Vcl.StdCtrls.TCheckBoxState State {
			get {
				return base.State;
			}
			set {
				base.State = value;
			}
		}
		static TLMDCheckBox() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		
		public TLMDCheckBox(System.ComponentModel.Component aOwner) : 
				base(aOwner) {
		}
	}
}
