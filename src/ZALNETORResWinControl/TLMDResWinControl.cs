/*
 * Supplies a class-reference factory for TLMDResWinControl, a windowed control that adds nothing
 * to TWinControl beyond its owner-taking constructor. The factory records the control's type
 * handle and names TWinControl's factory as its parent. CreateInstance builds a new control for
 * the owner it is given. One shared factory instance is kept in Default.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;

namespace ZALNETOR.Vcl.ZALNETORResWinControl
{
    public partial class TLMDResWinControl : TWinControl
    {
        [CLSCompliantAttribute(false)]
        [ComVisibleAttribute(false)]
        public class ResWinControlFactory : TWinControl.WinControlType
        {
            public ResWinControlFactory()
            {
                base.FInstanceTypeHandle = typeof(TLMDResWinControl).TypeHandle;
                // The parent link ties this class reference to the TWinControl class reference it
                // derives from.
                base.FClassParent = Borland.Vcl.Controls.TWinControl.WinControlType.Default;
            }
            /// <summary>
            /// This hides the inherited Default, so this factory type exposes its own shared
            /// instance.
            /// </summary>
            public new static TLMDResWinControl.ResWinControlFactory Default = new ZALNETOR.Vcl.ZALNETORResWinControl.TLMDResWinControl.ResWinControlFactory();

            static ResWinControlFactory()
            {
                // This forces the control type's static initialization when the factory is first
                // touched. The Default field initializer has already run by this point.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDResWinControl).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                TLMDResWinControl result;
                result = new TLMDResWinControl(AOwner);
                return result;
            }

        }

    }
}

namespace ZALNETOR.Vcl.ZALNETORResWinControl
{
    /// <summary>
    /// A plain windowed control, as its class-reference factory creates it.
    /// </summary>
    public partial class TLMDResWinControl : TWinControl
    {
        public TLMDResWinControl(Component AOwner) : base(AOwner)
        {
        }
    }
}
