using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORCustomBrowseEdit;

namespace ZALNETOR.Vcl.ZALNETORCustomFileEdit
{
	/// <summary>
	/// A browse edit for a file name: Filename is the file, the text shows it whole or, with
	/// FilenameOnly, its name without the folder.
	/// </summary>
	public class TLMDCustomFileEdit : TLMDCustomBrowseEdit
	{
		internal string FFilename;
		internal bool FMinimizeName;
		internal bool FFilenameOnly;

		public TLMDCustomFileEdit(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			FFilename = "";
		}

		/// <summary>The text that shows aFile: its name alone with FilenameOnly, else all of it.</summary>
		protected internal virtual string DisplayName(string aFile)
		{
			if (FFilenameOnly)
				return Borland.Vcl.SysUtils.Unit.ExtractFileName(aFile ?? "");
			return aFile ?? "";
		}

		[Browsable(false)]
		public string Filename
		{
			get { return FFilename; }
			set
			{
				FFilename = value ?? "";
				Text = DisplayName(FFilename);
			}
		}

		[Browsable(false)]
		public bool MinimizeName
		{
			get { return FMinimizeName; }
			set { FMinimizeName = value; }
		}

		[Browsable(false)]
		public bool FilenameOnly
		{
			get { return FFilenameOnly; }
			set
			{
				if (value != FFilenameOnly)
				{
					FFilenameOnly = value;
					if (FFilename != "") Text = DisplayName(FFilename);
				}
			}
		}

		[Browsable(false)]
		public new bool HasBoundLabel { get { return base.HasBoundLabel; } set { base.HasBoundLabel = value; } }

		[Browsable(false)]
		public new Borland.Vcl.ExtCtrls.TLabelPosition LabelPosition { get { return base.LabelPosition; } set { base.LabelPosition = value; } }

		[Browsable(false)]
		public new int LabelSpacing { get { return base.LabelSpacing; } set { base.LabelSpacing = value; } }

		[Browsable(false)]
		public new bool LabelSync { get { return base.LabelSync; } set { base.LabelSync = value; } }

		[Browsable(false)]
		public new ZALNETOR.Vcl.ZALNETORBoundLabel.TLMDBoundLabel EditLabel { get { return base.EditLabel; } }

		static TLMDCustomFileEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}

	/// <summary>
	/// Start-up of the ZALNETORCustomFileEdit unit: the units it uses are initialized first.
	/// </summary>
	public class Unit
	{
		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomBrowseEdit.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
		}
	}
}
