using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;
using ZALNETOR.Vcl.ZALNETORSystem;
namespace ZALNETOR.Vcl.ZALNETORDriveComboBox
{
	#region complex datatypes

	/// <summary>
	/// Auto layout; holds one drive letter.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
    internal struct DriveEntry
    {
        public char drive;
    }

    #endregion

    #region fields / properties

    /// <summary>
    /// Ordinals run 0 to 6 in this order.
    /// </summary>
    public enum TLMDDriveType : byte { dtUnknown, dtNoRoot, dtRemovable, dtFixed, dtNetwork, dtCDROM, dtRAM };
    #endregion
}
