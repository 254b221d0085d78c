using System;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomComponent;

namespace ZALNETOR.Vcl.ZALNETORHideNonVC
{
	/// <summary>
	/// Design-time component that hides the non-visual components of its form; its editor's
	/// window (TLMDHideNonVCfrm) lists them and hides, shows and deletes them through the designer.
	/// It tells that window of each component put on its form while it is designed.
	/// </summary>
	public class TLMDHideNonVC : TLMDCustomComponent
	{
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class HideNonVCFactory : TLMDCustomComponent.ComponentClassFactory
		{
			public static new HideNonVCFactory Instance;

			public HideNonVCFactory()
			{
				FInstanceTypeHandle = typeof(TLMDHideNonVC).TypeHandle;
				FClassParent = TLMDCustomComponent.ComponentClassFactory.Instance;
			}

			static HideNonVCFactory()
			{
				Instance = new HideNonVCFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDHideNonVC).TypeHandle);
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TLMDHideNonVC(AOwner);
			}
		}

		internal bool FUseTagInfo;
		internal TLMDOnNewComponentEvent FOnNewComponent;

		static TLMDHideNonVC()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORHideNonVC.Unit).TypeHandle);
		}

		public TLMDHideNonVC(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Keeps a hidden component's design position in its Tag, so showing it puts it back there.
		/// </summary>
		public bool UseTagInfo
		{
			get { return FUseTagInfo; }
			set { FUseTagInfo = value; }
		}

		public void set_OnNewComponent(TLMDOnNewComponentEvent Value)
		{
			FOnNewComponent = Value;
		}

		/// <summary>
		/// A component put on the form while it is designed is handed to OnNewComponent.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opInsert && FOnNewComponent != null && AComponent != this
				&& (ComponentState & TComponentState.csDesigning) != 0 && object.Equals(TComponentHelper.get_Owner(AComponent), Owner))
				FOnNewComponent(this, AComponent);
		}
	}
}
