/*
 * Gives the fill label a class reference for the designer. LabelFillFactory keeps one Instance,
 * made by its static constructor, and its CreateInstance builds a TLMDLabelFill for the given
 * owner.
 */
using ZALNETOR.Vcl.ZALNETORCustomLabelFill;

namespace ZALNETOR.Vcl.ZALNETORLabelFill
{
    // TLMDLabelFill: the fill label as placed on a form; TLMDCustomLabelFill publishes its properties.
    public class TLMDLabelFill : TLMDCustomLabelFill
    {
        public class LabelFillFactory : Borland.Delphi.System.ComponentClass
        {
            public static LabelFillFactory Instance;

            public LabelFillFactory()
            {
                // The instance type handle ties this class reference to TLMDLabelFill.
                FInstanceTypeHandle = typeof(TLMDLabelFill).TypeHandle;
            }

            static LabelFillFactory()
            {
                Instance = new LabelFillFactory();
                // Starts TLMDLabelFill's static constructor as soon as the factory is first used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDLabelFill).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDLabelFill(AOwner);
            }
        }

        public TLMDLabelFill(System.ComponentModel.Component aOwner) : base(aOwner)
        {
        }
    }
}
