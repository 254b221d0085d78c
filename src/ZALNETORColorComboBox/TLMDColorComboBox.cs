using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORCustomColorComboBox;
namespace ZALNETOR.Vcl.ZALNETORColorComboBox
{
    /// <summary>
    /// Concrete color combo box; all behavior comes from TLMDCustomColorComboBox.
    /// </summary>
    public class TLMDColorComboBox : TLMDCustomColorComboBox
    {
        public TLMDColorComboBox(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
