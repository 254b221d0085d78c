/*
 * Provides an edit control whose browse button opens a standard open-file dialog and puts the
 * chosen file into the edit's text, plus a variant with an attached label. The dialog's options,
 * title, start folder, filter and default extension are kept in fields on the control. They are
 * copied into a new dialog on each browse, so changing them affects only the next browse. A nested
 * factory lets the framework create the control from its type, and the labeled variant switches on
 * the bound label and republishes its settings.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Classes;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Dialogs;
using System.Reflection;
using ZALNETOR.Vcl.ZALNETORCustomFileEdit;
using ZALNETOR.Vcl.ZALNETORBoundLabel;

namespace ZALNETOR.Vcl.ZALNETORFileOpenEdit
{
	public class TLMDFileOpenEdit : TLMDCustomFileEdit
	{
		/// <summary>
		/// Creates controls of this type for the framework; the static constructor builds the
		/// shared Instance and forces the control class's own static constructor to run.
		/// </summary>
		public class FileOpenEditFactory : Borland.Delphi.System.ComponentClass
		{
			public static FileOpenEditFactory Instance;

			public FileOpenEditFactory()
			{
				FInstanceTypeHandle = typeof(TLMDFileOpenEdit).TypeHandle;
			}

			static FileOpenEditFactory()
			{
				Instance = new FileOpenEditFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDFileOpenEdit).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDFileOpenEdit(AOwner);
			}
		}

		/// <summary>
		/// Set to ofHideReadOnly in the constructor, matching the DefaultValue attribute so the
		/// designer treats that value as the default.
		/// </summary>
		internal TOpenOptions FOptions;
		[
		DefaultValue((int) TOpenOptions.ofHideReadOnly),
		Browsable(true)
		]
		public TOpenOptions Options
		{
			get => FOptions;
			set => FOptions = value;
		}

		internal String FTitle;
		[
		Browsable(true)
		]
		public String Title
		{
			get => FTitle;
			set => FTitle = value;
		}
		internal String FInitialDir;
		[
		Browsable(true)
		]
		public String InitialDir
		{
			get => FInitialDir;
			set => FInitialDir = value;
		}
		internal String FFilter;
		[
		Browsable(true)
		]
		public String Filter
		{
			get => FFilter;
			set => FFilter = value;
		}
		[
		Browsable(true)
		]
		public new String Filename
		{
			get => base.Filename;
			[param: In]
			set => base.Filename = value;
		}

		internal String FDefaultExt;
		[
		Browsable(true)
		]
		public String DefaultExt
		{
			get => FDefaultExt;
			set => FDefaultExt = value;
		}
		[
		DefaultValue((short) 0),
		Browsable(true)
		]
		public Boolean MinimizeName
		{
			get => base.MinimizeName;
			set => base.MinimizeName =  value;
		}
		[Browsable(true)]
		public Boolean FilenameOnly
		{
			get => base.FilenameOnly;
			set => base.FilenameOnly = value;
		}

		[
		Browsable(true),
		DefaultValue((short) 0)
		]
		public new Boolean ReadOnly
		{
			get => base.ReadOnly;
			set => base.ReadOnly = value;
		}

		/// <summary>
		/// Settings are copied into the dialog before OnBeforeBrowse runs, so a handler can still
		/// change them. OnDlgChange fires only when the user confirms a file, while OnBrowse fires
		/// after every dialog, cancelled or not, and gets the dialog before the finally block frees
		/// it.
		/// </summary>
		protected internal override void DoBrowse()
		{
			if (!Focused())
				SetFocus();
			TOpenDialog dialog = new TOpenDialog(Borland.Vcl.Forms.Unit.Application);
			try
			{
				dialog.Options = FOptions;
				dialog.Title = FTitle;
				dialog.InitialDir = FInitialDir;
				dialog.Filter = FFilter;
				dialog.DefaultExt = FDefaultExt;
				if (OnBeforeBrowse!=null)
					OnBeforeBrowse(dialog);
				if (dialog.Execute())
				{
					this.Text = dialog.FileName;
					if (OnDlgChange!=null)
						OnDlgChange(this);
				}
				if (OnBrowse!=null)
					OnBrowse(dialog);
			}
			finally
			{
				dialog.Free();
			}
		}

		public TLMDFileOpenEdit(Component aOwner):base(aOwner)
		{
			FOptions = TOpenOptions.ofHideReadOnly;
			// Halving the width keeps only the left half of the loaded image, so a 32-pixel-wide
			// bitmap becomes a 16-pixel glyph. Assign copies the image into the button glyph,
			// which is why the temporary bitmap can be freed in finally.
			TBitmap bitmap = new TBitmap();
			try
			{
				bitmap.LoadFromResourceName("LMDBMPFILE", "ZALNETOR.Vcl.ZALNETORTools",
					Assembly.GetExecutingAssembly(), null);
				bitmap.Width = bitmap.Width / 2;
				this.CustomButtons[0].Glyph.Assign(bitmap);
			}
			finally
			{
				bitmap.Free();
			}
		}
	}

	public class TLMDLabeledFileOpenEdit : TLMDFileOpenEdit
	{
		/// <summary>
		/// At creation, the only difference from the base control is that the bound label is
		/// switched on; the properties below just expose the base label settings.
		/// </summary>
		public TLMDLabeledFileOpenEdit(Component AOwner):base(AOwner)
		{
			HasBoundLabel = true;
		}
		[
		Browsable(true),
		DefaultValue((short) 0)
		]
		public new TLabelPosition LabelPosition
		{
			get => base.LabelPosition;
			[param: In]
			set => base.LabelPosition = value;
		}
		[
		Browsable(true),
		DefaultValue(3)
		]
		public new int LabelSpacing
		{
			get => base.LabelSpacing;
			[param: In]
			set => base.LabelSpacing = value;
		}

		[
		Browsable(true),
		DefaultValue((short) 0)
		]
		public new Boolean LabelSync
		{
			get => base.LabelSync;
			[param: In]
			set => base.LabelSync = value;
		}

        [Browsable(true)]
		public new TLMDBoundLabel EditLabel
		{
            get => base.EditLabel;
		}
	}
}
