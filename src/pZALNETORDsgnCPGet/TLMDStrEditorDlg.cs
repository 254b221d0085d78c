/*
 * Declares a designer dialog form whose labels, memo, hint edit, bevel and buttons are public
 * fields that other code can read and fill, while construction is left entirely to TForm.
 */
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Studio.ToolsAPI;
using Borland.Vcl.Design.DesignEditors;

namespace ZALNETOR.Vcl.pZALNETORDsgnCPGet {
	class TLMDStrEditorDlg : TForm {
		public  TLabel StringLabel;
		public  TMemo str;
		public  TLabel Label2;
		public  TBevel Bevel1;
		public  TEdit HintEdit;
		public  TLabel HintLabel;
		public  TButton OkButton;
		public  TButton cancel;
		public  TButton beditor;

		public TLMDStrEditorDlg(Component AOwner)
			: base(AOwner) {
		}

		/// <summary>
		/// A call with only an owner binds to the first constructor, because C# prefers the
		/// overload that needs no optional arguments.
		/// </summary>
		public TLMDStrEditorDlg(Component AOwner, int Dummy = 0, CreateFlags a = default(CreateFlags))
			: base(AOwner, Dummy, a) {
		}
	};
}
