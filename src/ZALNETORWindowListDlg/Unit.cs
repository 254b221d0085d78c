/*
 * Declares an empty Unit class; the dialog registration unit imports this namespace.
 */
namespace ZALNETOR.Vcl.ZALNETORWindowListDlg
{
public class Unit
{
}
}
