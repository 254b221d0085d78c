/*
 * Lets the user choose an edit mask from a list box. Each list item holds the mask text before its
 * first bar, and clicking an item copies that part into the mask edit box.
 */
namespace ZALNETOR.Vcl.pZALNETORMaskEditorDlg
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Menus;
    using ZALNETOR.Vcl.ZALNETORBackPanel;
    using ZALNETOR.Vcl.ZALNETORButton;
    using ZALNETOR.Vcl.ZALNETOREdit;
    using ZALNETOR.Vcl.ZALNETORListBox;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class TLMDfrmMaskEditDlg : TForm
    {
        public TLMDBackPanel ZALNETORBackPanel1;
        public TLMDListBox MaskListBox;
        public TLMDButton ZALNETORButton1;
        public TLMDButton ZALNETORButton2;
        public TLMDEdit MaskEdit;

        static TLMDfrmMaskEditDlg()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORButton.Unit).TypeHandle);
        }

        public TLMDfrmMaskEditDlg(Component AOwner) : 
            base(AOwner)
        {
        }

        public TLMDfrmMaskEditDlg(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(CreateFlags)), In] CreateFlags a) : 
            base(AOwner, Dummy, a)
        {
        }

        public void MaskListBoxClick(object Sender)
        {
            string item = this.MaskListBox.Items.get_Strings(this.MaskListBox.ItemIndex);
            // A null item is treated like one with no bar.
            int p = (item == null) ? -1 : item.IndexOf('|');
            // "abc|def" puts "abc" in the edit box. An item with no bar, or with the bar as its
            // first character, clears the edit box.
            this.MaskEdit.Text = (p > 0) ? item.Substring(0, p) : "";
        }
    }
}
