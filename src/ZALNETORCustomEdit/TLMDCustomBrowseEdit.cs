using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomEdit;

namespace ZALNETOR.Vcl.ZALNETORCustomBrowseEdit
{
	/// <summary>
	/// An edit with a browse button (its first built-in button): a click on it runs DoBrowse,
	/// where a descendant opens its dialog. OnBeforeBrowse and OnBrowse receive the dialog
	/// before and after it runs, OnDlgChange the edit when the dialog changed its text.
	/// </summary>
	public class TLMDCustomBrowseEdit : TLMDCustomEdit
	{
		internal TNotifyEvent FOnBeforeBrowse;
		internal TNotifyEvent FOnBrowse;
		internal TNotifyEvent FOnDlgChange;

		public TLMDCustomBrowseEdit(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			CustomButtons.Add();
		}

		protected internal override void DoAClick(object Btn, int index)
		{
			base.DoAClick(Btn, index);
			if (index == 0)
				DoBrowse();
		}

		/// <summary>Opens the browse dialog; nothing here.</summary>
		protected internal virtual void DoBrowse()
		{
		}

		/// <summary>Opens the browse dialog, as a click on the browse button does.</summary>
		public void Browse()
		{
			DoBrowse();
		}

		[Browsable(true)]
		public TNotifyEvent OnBeforeBrowse
		{
			get { return FOnBeforeBrowse; }
			set { FOnBeforeBrowse = value; }
		}

		[Browsable(true)]
		public TNotifyEvent OnBrowse
		{
			get { return FOnBrowse; }
			set { FOnBrowse = value; }
		}

		[Browsable(true)]
		public TNotifyEvent OnDlgChange
		{
			get { return FOnDlgChange; }
			set { FOnDlgChange = value; }
		}

		static TLMDCustomBrowseEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORCustomBrowseEdit unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomEdit.Unit).TypeHandle);
		}
	}
}
