using System.Runtime.CompilerServices;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;

namespace ZALNETOR.Vcl.ZALNETORFormDisplay
{
	/// <summary>
	/// A panel that hosts forms. As a parent panel it keeps a background picture, which the
	/// transparent panels of the hosted form draw from (TLMDCustomParentPanel.FormDispSupport).
	/// </summary>
	public class TLMDFormDisplay : TLMDCustomParentPanel
	{
		public TLMDFormDisplay(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		static TLMDFormDisplay()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
