// Stand-in for Borland.Vcl.ExtDlgs, the VCL unit of that name: its start-up class and the picture
// open and save dialogs, file dialogs like those of Borland.Vcl.Dialogs (no user: Execute reports
// cancelled).
using System.ComponentModel;

namespace Borland.Vcl.ExtDlgs
{
  public partial class Unit
  {
    static Unit() { }
  }

  /// <summary>The file open dialog with a picture preview.</summary>
  public class TOpenPictureDialog : Borland.Vcl.Dialogs.TOpenDialog
  {
    public TOpenPictureDialog(Component AOwner) : base(AOwner) { }
  }

  /// <summary>The file save dialog with a picture preview.</summary>
  public class TSavePictureDialog : TOpenPictureDialog
  {
    public TSavePictureDialog(Component AOwner) : base(AOwner) { }
  }
}
