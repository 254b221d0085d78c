/*
 * Publishes an image combo box whose behavior comes from TLMDCustomImageComboBox. It makes
 * ItemIndex browsable, supplies a factory object that creates instances for an owner, and forces
 * the unit type's static constructor to run.
 */
using System.ComponentModel;
using Borland.Vcl;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORCustomImageComboBox;

namespace ZALNETOR.Vcl.ZALNETORImageComboBox
{
    #region TLMDImageComboBox
    public class TLMDImageComboBox : TLMDCustomImageComboBox
    {
        /// <summary>
        /// Class reference object; its static constructor builds the shared Instance and runs
        /// TLMDImageComboBox's static constructor.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ImageComboBoxFactory : Borland.Delphi.System.ComponentClass
        {
            public static ImageComboBoxFactory Instance;

            public ImageComboBoxFactory()
            {
                FInstanceTypeHandle = typeof(TLMDImageComboBox).TypeHandle;
            }

            static ImageComboBoxFactory()
            {
                Instance = new ImageComboBoxFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDImageComboBox).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDImageComboBox(AOwner);
            }
        }

        /// <summary>
        /// ItemIndex passes straight to the base property; this redeclaration only makes it
        /// browsable.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public new int ItemIndex
        {
            get => base.ItemIndex;
            set => base.ItemIndex = value;
        }
        static TLMDImageComboBox()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORImageComboBox.Unit).TypeHandle);
        }
        public TLMDImageComboBox(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
    #endregion
}
