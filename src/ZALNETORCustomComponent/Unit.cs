/*
 * Declares a class whose only member, Initialize, does nothing when called.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Forms;

namespace ZALNETOR.Vcl.ZALNETORCustomComponent
{
	public class Unit
	{
		public static void Initialize()
		{
		}//Initialize

	}//Unit
}//ZALNETORCustomComponent
