using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORCustomControl;
using ZALNETOR.Vcl.ZALNETORCustomComboBox;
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

    /// <summary>
    /// A combo box of the machine's drives: one row per drive root, the current drive selected.
    /// Drive is the first character of the selected root; DriveType tells its kind.
    /// </summary>
    public class TLMDDriveComboBox : TLMDCustomComboBox
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DriveComboBoxFactory : Borland.Delphi.System.ComponentClass
        {
            public static DriveComboBoxFactory Instance;

            public DriveComboBoxFactory()
            {
                FInstanceTypeHandle = typeof(TLMDDriveComboBox).TypeHandle;
            }

            static DriveComboBoxFactory()
            {
                Instance = new DriveComboBoxFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TLMDDriveComboBox).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TLMDDriveComboBox(AOwner);
            }
        }

        internal DriveEntry[] FDrives;

        static TLMDDriveComboBox()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDriveComboBox.Unit).TypeHandle);
        }

        public TLMDDriveComboBox(Component AOwner)
            : base(AOwner)
        {
            Style = Borland.Vcl.StdCtrls.TComboBoxStyle.csDropDownList;
            BuildList();
        }

        /// <summary>
        /// Fills the list with the drive roots and selects the one holding the current folder.
        /// </summary>
        public void BuildList()
        {
            string[] roots = Environment.GetLogicalDrives();
            string current = System.IO.Directory.GetCurrentDirectory();
            int best = -1;
            Items.Clear();
            FDrives = new DriveEntry[roots.Length];
            for (int i = 0; i < roots.Length; i++)
            {
                FDrives[i].drive = roots[i][0];
                Items.Add(roots[i]);
                // The longest root the current folder starts with is its drive.
                if (current.StartsWith(roots[i], StringComparison.OrdinalIgnoreCase) && (best < 0 || roots[i].Length > roots[best].Length))
                    best = i;
            }
            ItemIndex = best;
        }

        /// <summary>The first character of the selected root, or #0 when none is selected.</summary>
        [Browsable(false)]
        public char Drive
        {
            get => ItemIndex < 0 ? '\0' : FDrives[ItemIndex].drive;
            set
            {
                for (int i = 0; i < FDrives.Length; i++)
                    if (char.ToUpperInvariant(FDrives[i].drive) == char.ToUpperInvariant(value))
                    {
                        ItemIndex = i;
                        Change();
                        return;
                    }
            }
        }

        /// <summary>The kind of the selected drive.</summary>
        [Browsable(false)]
        public TLMDDriveType DriveType
        {
            get => ItemIndex < 0 ? TLMDDriveType.dtUnknown : (TLMDDriveType)Borland.Vcl.Windows.Unit.GetDriveType(Items[ItemIndex]);
        }
    }

    /// <summary>
    /// Start-up of the ZALNETORDriveComboBox unit: the units it uses are initialized first.
    /// </summary>
    public class Unit
    {
        static Unit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.StdCtrls.Unit).TypeHandle);
        }
    }
}
