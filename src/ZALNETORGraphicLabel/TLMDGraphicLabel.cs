/*
 * Registers the graphic label with its class reference, so a factory can build it for an owner. A
 * static Instance is created first, then the label's own class constructor is run.
 */
using ZALNETOR.Vcl.ZALNETORCustomGraphicLabel;

namespace ZALNETOR.Vcl.ZALNETORGraphicLabel
{
    // TLMDGraphicLabel: the graphic (shaped text) label as placed on a form; TLMDCustomGraphicLabel publishes its properties.
    public class TLMDGraphicLabel : TLMDCustomGraphicLabel
    {
        public class GraphicLabelFactory : Borland.Delphi.System.ComponentClass
        {
            public static GraphicLabelFactory Instance;

            public GraphicLabelFactory()
            {
                FInstanceTypeHandle = typeof(TLMDGraphicLabel).TypeHandle;
            }

            static GraphicLabelFactory()
            {
                Instance = new GraphicLabelFactory();
                // Running the label's class constructor here makes its static set-up happen before
                // the first CreateInstance.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDGraphicLabel).TypeHandle);
            }

            /// <summary>
            /// Each call builds a new label owned by AOwner.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDGraphicLabel(AOwner);
            }
        }

        public TLMDGraphicLabel(System.ComponentModel.Component aOwner) : base(aOwner)
        {
        }
    }
}
