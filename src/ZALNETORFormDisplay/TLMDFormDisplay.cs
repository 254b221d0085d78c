using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;

namespace ZALNETOR.Vcl.ZALNETORFormDisplay
{
	/// <summary>
	/// A panel that hosts forms. As a parent panel it keeps a background picture, which the
	/// transparent panels of the hosted form draw from (TLMDCustomParentPanel.FormDispSupport).
	/// Form is the form shown: it loses its border and sits at Position in the client area,
	/// following the panel's size; OnChange may refuse a new form.
	/// </summary>
	public class TLMDFormDisplay : TLMDCustomParentPanel
	{
		public class FormDisplayFactory : Borland.Delphi.System.ComponentClass
		{
			public static FormDisplayFactory Instance;

			public FormDisplayFactory()
			{
				FInstanceTypeHandle = typeof(TLMDFormDisplay).TypeHandle;
			}

			static FormDisplayFactory()
			{
				Instance = new FormDisplayFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDFormDisplay).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDFormDisplay(AOwner);
			}
		}

		internal TCustomForm FForm;
		internal TLMDFormDisplayPosition FPosition;
		internal bool FSaveResources;
		internal bool FUseResForms;
		internal TLMDFormDisplayChangeEvent FOnChange;

		public TLMDFormDisplay(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		static TLMDFormDisplay()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		/// <summary>
		/// The form shown before is hidden; with SaveResources it also gives up its window handle,
		/// as the scroll box does with the controls out of view.
		/// </summary>
		internal void SetForm(TCustomForm aValue)
		{
			if (ReferenceEquals(aValue, FForm))
				return;
			bool Cancel = false;
			if (FOnChange != null)
				FOnChange(this, aValue, ref Cancel);
			if (Cancel)
				return;
			if (FForm != null)
			{
				FForm.Hide();
				if (FSaveResources)
					FForm.DestroyHandle();
			}
			FForm = aValue;
			if (FForm == null)
				return;
			FForm.FreeNotification(this);
			FForm.BorderStyle = TFormBorderStyle.bsNone;
			FForm.Parent = this;
			PlaceForm();
			FForm.Show();
		}

		internal void SetPosition(TLMDFormDisplayPosition aValue)
		{
			FPosition = aValue;
			PlaceForm();
		}

		/// <summary>
		/// fdpClient fills the client area with the form; the other positions keep its size on a
		/// 3x3 grid, the column being the position's ordinal mod 3 and the row its ordinal div 3.
		/// </summary>
		internal void PlaceForm()
		{
			if (FForm == null)
				return;
			TRect r = ClientRect;
			if (FPosition == TLMDFormDisplayPosition.fdpClient)
				FForm.SetBounds(r.Left, r.Top, r.Right - r.Left, r.Bottom - r.Top);
			else
				FForm.SetBounds(r.Left + (int)FPosition % 3 * (r.Right - r.Left - FForm.Width) / 2,
					r.Top + (int)FPosition / 3 * (r.Bottom - r.Top - FForm.Height) / 2, FForm.Width, FForm.Height);
		}

		protected internal override void Resize()
		{
			base.Resize();
			PlaceForm();
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && ReferenceEquals(AComponent, FForm))
				FForm = null;
		}

		[Browsable(false)]
		public TCustomForm Form
		{
			get { return FForm; }
			set { SetForm(value); }
		}

		[Browsable(true), DefaultValue(TLMDFormDisplayPosition.fdpTopLeft)]
		public TLMDFormDisplayPosition Position
		{
			get { return FPosition; }
			set { SetPosition(value); }
		}

		[Browsable(true), DefaultValue(false)]
		public bool SaveResources
		{
			get { return FSaveResources; }
			set { FSaveResources = value; }
		}

		/// <summary>
		/// Kept for the designer's component editor, which toggles it; no code reads it.
		/// </summary>
		[Browsable(true), DefaultValue(false)]
		public bool UseResForms
		{
			get { return FUseResForms; }
			set { FUseResForms = value; }
		}

		[Browsable(true)]
		public TLMDFormDisplayChangeEvent OnChange
		{
			get { return FOnChange; }
			set { FOnChange = value; }
		}
	}
}
