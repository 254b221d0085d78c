/*
 * Provides an edit control whose browse button opens a standard save-file dialog, plus a variant
 * with a bound label. A chosen or typed file goes through SetFile, which splits it into a folder
 * kept in FPath and a name stored in Filename. It then shows either the name alone or the full
 * path in the text, depending on FFilenameOnly. Pressing Enter runs the same split on the typed
 * text, and GetFilePath returns the folder from FPath or from the text to match how the text was
 * filled. Dialog settings live in fields and are copied into a new dialog on each browse.
 */
using System;
using System.Reflection;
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
using ZALNETOR.Vcl.ZALNETORCustomFileEdit;
using ZALNETOR.Vcl.ZALNETORBoundLabel;

namespace ZALNETOR.Vcl.ZALNETORFileSaveEdit
{
	public class TLMDFileSaveEdit : TLMDCustomFileEdit
	{
		public class FileSaveEditFactory : Borland.Delphi.System.ComponentClass
		{
			public static FileSaveEditFactory Instance;

			public FileSaveEditFactory()
			{
				FInstanceTypeHandle = typeof(TLMDFileSaveEdit).TypeHandle;
			}

			static FileSaveEditFactory()
			{
				Instance = new FileSaveEditFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDFileSaveEdit).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDFileSaveEdit(AOwner);
			}
		}

		internal TOpenOptions FOptions;
		internal String FPath;
		internal String FTitle;
		internal String FInitialDir;
		internal String FFilter;
		internal String FDefaultExt;
		/// <summary>
		/// This class's own name-only flag, hidden from the designer; the constructor clears it and
		/// SetFile and GetFilePath read it. Setting it does not rewrite the current text until the
		/// next SetFile.
		/// </summary>
		internal Boolean FFilenameOnly;

		[Browsable(false)]
		public Boolean FilenameOnly
		{
			get => FFilenameOnly;
			set => FFilenameOnly = value;
		}
		[
		Browsable(true),
		DefaultValue((int) TOpenOptions.ofHideReadOnly)
		]

		public TOpenOptions Options
		{
			get => FOptions;
			set => FOptions = value;
		}
		[
		Browsable(true)
		]
		public String Title
		{
			get => FTitle;
			set => FTitle = value;
		}
		[
		Browsable(true)
		]
		public String InitialDir
		{
			get => FInitialDir;
			set => FInitialDir = value;
		}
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
		[
		Browsable(true)
		]
		public String DefaultExt
		{
			get => FDefaultExt;
			set => FDefaultExt = value;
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
		[
		Browsable(true),
		DefaultValue((short) 0)
		]
		public Boolean MinimizeName
		{
			get => base.MinimizeName;
			set => base.MinimizeName = value;
		}
		
		/// <summary>
		/// Same flow as the open edit, but the result passes through SetFile so FPath, Filename and
		/// the text stay consistent; OnBrowse still fires after a cancelled dialog.
		/// </summary>
		protected internal override void DoBrowse()
		{
			if (!Focused())
				SetFocus();
			TSaveDialog dialog = new TSaveDialog(Borland.Vcl.Forms.Unit.Application);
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
					SetFile(dialog.FileName);
					if (OnDlgChange!= null)
						OnDlgChange(this);
				}
				if (OnBrowse!= null)
					OnBrowse(dialog);
			}
			finally
			{
				dialog.Free();
			}
		}

		/// <summary>
		/// The key is checked after the base handler runs, because the handler receives KeyCode by
		/// reference and may change it. 13 is Enter, so committing typed text splits it exactly
		/// like a dialog pick.
		/// </summary>
		protected internal override void GetCommandKey(ref ushort KeyCode, TShiftState Shift)
		{
			base.GetCommandKey(ref KeyCode, Shift);
			if (KeyCode==13)
			{
				SetFile(Text);
			}
		}

		/// <summary>
		/// For C:\Docs\a.txt, FPath becomes C:\Docs\ (ExtractFilePath keeps the trailing separator)
		/// and Filename becomes a.txt. With FFilenameOnly set the text shows a.txt, otherwise the
		/// full input. Input with no folder leaves FPath empty.
		/// </summary>
		protected internal void SetFile(String fileWithPath)
		{
			FPath = Borland.Vcl.SysUtils.Unit.ExtractFilePath(fileWithPath);
			this.Filename = Borland.Vcl.SysUtils.Unit.ExtractFileName(fileWithPath);
			if (FFilenameOnly)
				Text = Filename;
			else
				Text = fileWithPath;
		}

		public TLMDFileSaveEdit(Component aOwner):base(aOwner)
		{
			FOptions = TOpenOptions.ofHideReadOnly;
			FPath = "";
			FFilenameOnly = false;
			TBitmap bitmap = new TBitmap();
			try
			{
				bitmap.LoadFromResourceName("LMDBMPFILE", "ZALNETOR.Vcl.ZALNETORTools",
					Assembly.GetExecutingAssembly(), null);
				// Copies the right half of the image onto the left half before the width is
				// halved, so the glyph is the right half, unlike the open edit, which keeps the
				// left. With a 32-pixel-wide bitmap, pixels 16 to 31 land at 0 to 15.
				bitmap.Canvas.CopyRect(
					Borland.Vcl.Types.Unit.Rect(0, 0, bitmap.Width / 2, bitmap.Height),
					bitmap.Canvas,
					Borland.Vcl.Types.Unit.Rect(bitmap.Width / 2, 0, bitmap.Width, bitmap.Height));
				bitmap.Width = bitmap.Width / 2;
				this.CustomButtons[0].Glyph.Assign(bitmap);
			}
			finally
			{
				bitmap.Free();
			}
		}

		/// <summary>
		/// When only the name is shown the text holds no folder, so the folder saved by SetFile is
		/// returned. Otherwise the folder comes from the current text, which may have been edited
		/// since the last SetFile.
		/// </summary>
		public String GetFilePath() 
		{
			if (FFilenameOnly)
				return FPath;
			else
				return Borland.Vcl.SysUtils.Unit.ExtractFilePath(Text);
		}
	}

	public class TLMDLabeledFileSaveEdit : TLMDFileSaveEdit
	{
		/// <summary>
		/// Turns on the bound label; the members below only republish the base label settings for
		/// the designer.
		/// </summary>
		public TLMDLabeledFileSaveEdit(Component AOwner):base(AOwner)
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
		DefaultValue((short) 0),
		Browsable(true)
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
