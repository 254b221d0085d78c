using Borland.Vcl.Classes;
using ZALNETOR.Vcl.LMDSBtn;

namespace ZALNETOR.Vcl.ZALNETORButtonPanel
{
	/// <summary>
	/// A panel showing a row of buttons (a TLMDSpecialButtons collection) side by side, each as
	/// tall as the panel's client area; a click reaches OnBtnClick with the button and its index.
	/// </summary>
	public class TLMDButtonPanel : ZALNETOR.Vcl.ZALNETORCustomPanel.TLMDCustomPanel
	{
		public class ButtonPanelFactory : Borland.Delphi.System.ComponentClass
		{
			public static ButtonPanelFactory Instance;

			public ButtonPanelFactory()
			{
				FInstanceTypeHandle = typeof(TLMDButtonPanel).TypeHandle;
			}

			static ButtonPanelFactory()
			{
				Instance = new ButtonPanelFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDButtonPanel).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDButtonPanel(AOwner);
			}
		}

		internal TLMDSpecialButtons FButtons;
		internal int FBtnWidth;
		internal TLMDBtnClickEvent FOnBtnClick;

		public TLMDButtonPanel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FBtnWidth = 24;
			FButtons = new TLMDSpecialButtons(this, true);
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				object tmp = FButtons;
				Borland.Vcl.SysUtils.Unit.FreeAndNil(ref tmp);
				FButtons = null;
				base.Destroy();
			}
		}

		/// <summary>Places the buttons left to right from the client area's left edge.</summary>
		public void SetBorders()
		{
			if (FButtons == null) return;
			for (int i = 0; i < FButtons.Count; i++)
				FButtons[i].Btn.SetBounds(i * FBtnWidth, 0, FBtnWidth, ClientHeight);
		}

		internal void DoBtnClick(object Btn, int index)
		{
			if (FOnBtnClick != null)
				FOnBtnClick(this, Btn, index);
		}

		public TLMDSpecialButtons Buttons
		{
			get { return FButtons; }
			set { FButtons.Assign(value); }
		}

		public TLMDBtnClickEvent OnBtnClick
		{
			get { return FOnBtnClick; }
			set { FOnBtnClick = value; }
		}
	}
}
