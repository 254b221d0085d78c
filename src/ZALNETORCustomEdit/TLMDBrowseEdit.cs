using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORBrowseDlg;
using ZALNETOR.Vcl.ZALNETORCustomBrowseEdit;

namespace ZALNETOR.Vcl.ZALNETORBrowseEdit
{
	/// <summary>
	/// A folder edit: its browse button opens the browse dialog at the folder in the box (or at
	/// StartFolder when the box is empty), and the folder picked becomes the text.
	/// </summary>
	public class TLMDBrowseEdit : TLMDCustomBrowseEdit
	{
		/// <summary>Class reference of TLMDBrowseEdit (the designer's palette entry).</summary>
		public class BrowseEditFactory : Borland.Delphi.System.ComponentClass
		{
			public static BrowseEditFactory Instance;

			public BrowseEditFactory()
			{
				FInstanceTypeHandle = typeof(TLMDBrowseEdit).TypeHandle;
			}

			static BrowseEditFactory()
			{
				Instance = new BrowseEditFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDBrowseEdit).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDBrowseEdit(AOwner);
			}
		}

		internal TLMDBrowseDlgOptions FOptions;
		internal TLMDSystemFolders FStartFolder;

		public TLMDBrowseEdit(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			FOptions = TLMDBrowseDlgOptions.doReturnFileSysDirs;
			FStartFolder = TLMDSystemFolders.bfoDesktop;
		}

		protected internal override void DoBrowse()
		{
			if (!Focused())
				SetFocus();
			TLMDBrowseDlg dialog = new TLMDBrowseDlg(Borland.Vcl.Forms.Unit.Application);
			try
			{
				dialog.Options = FOptions;
				dialog.StartFolder = FStartFolder;
				dialog.SelectedFolder = Text;
				if (OnBeforeBrowse != null)
					OnBeforeBrowse(dialog);
				if (dialog.Execute())
				{
					Text = dialog.SelectedFolder;
					if (OnDlgChange != null)
						OnDlgChange(this);
				}
				if (OnBrowse != null)
					OnBrowse(dialog);
			}
			finally
			{
				dialog.Free();
			}
		}

		/// <summary>The options the browse dialog opens with.</summary>
		[Browsable(true)]
		public TLMDBrowseDlgOptions Options
		{
			get { return FOptions; }
			set { FOptions = value; }
		}

		/// <summary>Where the browse dialog opens when the box holds no folder.</summary>
		[Browsable(true)]
		public TLMDSystemFolders StartFolder
		{
			get { return FStartFolder; }
			set { FStartFolder = value; }
		}

		static TLMDBrowseEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORBrowseEdit unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBrowseEdit.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBrowseDlg.Unit).TypeHandle);
		}
	}
}
