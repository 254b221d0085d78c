using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORCustomMMButton;

namespace ZALNETOR.Vcl.LMDMMButton
{
/// <summary>
/// The multimedia button: TLMDCustomMMButton, whose face for each button state is a picture of
/// its ButtonFaceImageList; where the list has none the button is drawn as a plain one.
/// </summary>
public class TLMDMMButton : TLMDCustomMMButton
{
    /// <summary>
    /// Class reference of TLMDMMButton.
    /// </summary>
    public class MMButtonFactory : ComponentClass
    {
        public static MMButtonFactory Instance;

        public MMButtonFactory()
        {
            FInstanceTypeHandle = typeof(TLMDMMButton).TypeHandle;
        }

        static MMButtonFactory()
        {
            Instance = new MMButtonFactory();
            RuntimeHelpers.RunClassConstructor(typeof(TLMDMMButton).TypeHandle);
        }

        public override object CreateInstance(Component AOwner)
        {
            return new TLMDMMButton(AOwner);
        }
    }

    static TLMDMMButton()
    {
        RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.LMDMMButton.Unit).TypeHandle);
    }

    public TLMDMMButton(Component AOwner) : base(AOwner)
    {
    }
}
}
