namespace ZALNETOR.Vcl.pZALNETORAboutDlg {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using ZALNETOR.Vcl.LMDLImage;
	using ZALNETOR.Vcl.ZALNETORSimpleLabel;
	using ZALNETOR.Vcl.ZALNETORCheckGroup;
	using Borland.Vcl.StdCtrls;
	using static Borland.Vcl.StdCtrls.Unit;
	using Borland.Vcl.ComCtrls;
	using static Borland.Vcl.ComCtrls.Unit;
	using Borland.Vcl.Registry;
	using static Borland.Vcl.Registry.Unit;
	using Borland.Vcl.Forms;
	using static Borland.Vcl.Forms.Unit;
	using static Borland.Vcl.Classes.Unit;
	using Borland.Delphi.System;

	public class TLMDToolsAbout : TForm {
	    public Borland.Vcl.ExtCtrls.TBevel Bevel1;
	    public TButton OkButton;
	    public TLMDLImage LMDLImage1;
	    public TPageControl AboutPages;
	    public TTabSheet TabSheet1;
	    public TLMDSimpleLabel VersionLabel;
	    public TLMDSimpleLabel CopyrightLabel;
	    public TLMDSimpleLabel DescriptionLabel;
	    public TLMDSimpleLabel ZALNETORSimpleLabel6;
	    public TLMDSimpleLabel ZALNETORSimpleLabel7;
	    public TTabSheet TabSheet3;
	    public TLMDCheckGroup editorset;
	    public TTabSheet TabSheet5;
	    public TLMDSimpleLabel ZALNETORSimpleLabel8;
	    public TLMDSimpleLabel ZALNETORSimpleLabel11;
	    public TLabel Label1;
	    
	    public void FormCreate(object Sender) {
	      VersionLabel.Caption = "ZALNETOR-Tools 7.01.10 - SPECIAL EDITION";
	      AboutPages.ActivePage = TabSheet1;
	      CopyrightLabel.Caption = "© by Fabrikam Components, Germany";
	      // Reads section Shared, name EditorOptionsSE, and uses 7 when the entry is absent.
	      TRegIniFile ini = new TRegIniFile("SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003");
	      try {
	        editorset.Value = ini.ReadInteger("Shared", "EditorOptionsSE", 7);
	      } finally {
	        // Freed in finally so the registry object is released even if reading fails.
	        ini.Free();
	      };
	    }
	    
	    public void FormClose(object Sender, ref TCloseAction Action) {
	      TRegIniFile ini = new TRegIniFile("SOFTWARE\\ZALNETOR Innovative\\ZALNETOR-Tools 2003");
	      try {
	        // Runs on every close, so changes made in the check group persist to the next time the
	        // dialog opens.
	        ini.WriteInteger("Shared", "EditorOptionsSE", editorset.Value);
	      } finally {
	        ini.Free();
	      };
	    }
	    
	    public TLMDToolsAbout(Component AOwner) : base(AOwner) {}
	    
	    /// <summary>
	    /// This overload passes Dummy and flags on to the TForm constructor unchanged.
	    /// </summary>
	    public TLMDToolsAbout(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((CreateFlags)0)] CreateFlags flags) : base(AOwner, Dummy, flags) {}
	}
}
