namespace ZALNETOR.Vcl.ZALNETORPictureItemPropertiesEditorDlg
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Vcl.Forms;

    /// <summary>
    /// The picture item properties dialog, the form of the unit's PropertiesForm; its view is
    /// Tlmdfrmpiprop.dfm.
    /// </summary>
    public class Tlmdfrmpiprop : TForm
    {
        public Tlmdfrmpiprop(Component AOwner) : base(AOwner)
        {
        }

        public Tlmdfrmpiprop(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(CreateFlags))] CreateFlags Reserved) : base(AOwner, Dummy, Reserved)
        {
        }
    }
}
