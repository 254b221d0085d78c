using System.Runtime.CompilerServices;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;

namespace ZALNETOR.Vcl.ZALNETORFormTabControl
{
	/// <summary>
	/// A tab control over the framework's page control whose pages hold forms: AddForm puts a form,
	/// without its border, on a new page under a tab with the form's caption; a click on a tab
	/// shows that page's form.
	/// </summary>
	public class TLMDFormTabControl : TPageControl
	{
		/// <summary>Class reference of TLMDFormTabControl (the designer's palette entry).</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class FormTabControlFactory : Borland.Delphi.System.ComponentClass
		{
			public static FormTabControlFactory Instance;

			public FormTabControlFactory()
			{
				FInstanceTypeHandle = typeof(TLMDFormTabControl).TypeHandle;
			}

			static FormTabControlFactory()
			{
				Instance = new FormTabControlFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDFormTabControl).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDFormTabControl(AOwner);
			}
		}

		public TLMDFormTabControl(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>Puts aForm on a new page, filling it, and shows that page.</summary>
		public TTabSheet AddForm(TCustomForm aForm)
		{
			TTabSheet page = new TTabSheet(Owner);
			page.PageControl = this;
			page.Caption = aForm.Caption;
			aForm.BorderStyle = TFormBorderStyle.bsNone;
			aForm.Parent = page;
			aForm.Align = TAlign.alClient;
			aForm.Visible = true;
			ActivePage = page;
			return page;
		}

		/// <summary>The form on the page shown; null when that page holds none.</summary>
		public TCustomForm ActiveForm
		{
			get
			{
				if (ActivePage != null)
					for (int i = 0; i < ActivePage.ControlCount; i++)
						if (ActivePage.get_Controls(i) is TCustomForm)
							return (TCustomForm)ActivePage.get_Controls(i);
				return null;
			}
		}

		static TLMDFormTabControl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
