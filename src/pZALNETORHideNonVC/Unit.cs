using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.pZALNETORHideNonVC
{
	/// <summary>
	/// Start-up of the HideNonVC design window's unit; holds the one window that the component
	/// editor shows.
	/// </summary>
	public class Unit
	{
		/// <summary>The open design window; null until the editor first opens it, and again once it is destroyed.</summary>
		public static TLMDHideNonVCfrm ZALNETORHideNonVCfrm;

		static Unit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignIntf.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.DesignWindows.Unit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORHideNonVC.Unit).TypeHandle);
		}
	}
}
