/*
 * Makes the color combo box available as a concrete component with a constructor that takes an
 * owner. It pairs the component with a factory class whose single shared Instance creates new
 * combo boxes for a given owner through the ComponentClass mechanism.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORCustomColorComboBox;
namespace ZALNETOR.Vcl.ZALNETORColorComboBox
{
    public class TLMDColorComboBox : TLMDCustomColorComboBox
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ColorComboBoxFactory : Borland.Delphi.System.ComponentClass
        {
            public static ColorComboBoxFactory Instance;

            public ColorComboBoxFactory()
            {
                FInstanceTypeHandle = typeof(TLMDColorComboBox).TypeHandle;
            }

            static ColorComboBoxFactory()
            {
                Instance = new ColorComboBoxFactory();
                // Forces the combo box's own static constructor to run, so creating the factory
                // also initializes the unit that the combo box depends on.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDColorComboBox).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TLMDColorComboBox(AOwner);
            }
        }

        static TLMDColorComboBox()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORColorComboBox.Unit).TypeHandle);
        }

        public TLMDColorComboBox(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
