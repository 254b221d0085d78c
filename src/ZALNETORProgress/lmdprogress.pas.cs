/*
 * A concrete progress control that inherits all drawing and sizing from TLMDCustomProgress and
 * re-exposes Step, Position and UserValue. The nested factory creates instances with an owner
 * through CreateInstance. Its static constructor fills Instance and forces TLMDProgress's static
 * constructor to run, which in turn runs the one for Unit.
 */
using Borland.Vcl;
using System.ComponentModel;

namespace ZALNETOR.Vcl.ZALNETORProgress
{
    public class TLMDProgress : ZALNETOR.Vcl.ZALNETORCustomProgress.TLMDCustomProgress
    {
        /// <summary>
        /// Class reference of TLMDProgress.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TLMDProgressFactory : Borland.Delphi.System.ComponentClass
        {
            /// <summary>
            /// Set once, by the static constructor.
            /// </summary>
            public static TLMDProgressFactory Instance;

            public TLMDProgressFactory()
            {
                FInstanceTypeHandle = typeof(TLMDProgress).TypeHandle;
            }

            /// <summary>
            /// Running the class constructor here ensures TLMDProgress and, through it, Unit are
            /// initialized before the factory is used.
            /// </summary>
            static TLMDProgressFactory()
            {
                Instance = new TLMDProgressFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDProgress).TypeHandle);
            }

            /// <summary>
            /// Every call builds a new TLMDProgress with the given owner.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDProgress(AOwner);
            }
        }

        static TLMDProgress()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }


        /// <summary>
        /// These re-declarations forward to the base and only add Browsable and DefaultValue.
        /// </summary>
        [DefaultValue(10)]
        [Browsable(true)]
        public new ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent Step
        {
            get { return base.Step; }
            set { base.Step = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent Position
        {
            get { return base.Position; }
            set { base.Position = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new int UserValue
        {
            get { return base.UserValue; }
            set { base.UserValue = value; }
        }

        public TLMDProgress(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
