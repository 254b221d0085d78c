/*
 * Declares an empty marker type and a memo subclass whose constructor only passes the owner on to
 * its base.
 */
using System.ComponentModel;

namespace ZALNETOR.Vcl.ZALNETORCustomListBox
{
	public class ListBoxTypeMarker : Borland.Delphi.System.TUniqueTypeModifier
	{
	}


	public class TLMDCustomListBoxEdit : Borland.Vcl.StdCtrls.TMemo
	{
		public TLMDCustomListBoxEdit(Component AOwner) : base(AOwner)
		{
		}
	}
}
