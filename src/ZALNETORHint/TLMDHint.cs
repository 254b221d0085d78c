/*
 * Holds the look of the application's hints and passes it to the hint windows. The constructor
 * creates the owned bevel and names TLMDHintWindow as the hint class. Outside design time,
 * SetEnabled puts this component into the shared ZALNETORHintWindow.Unit.HintControl slot, and
 * TLMDHintWindow reads colour, font, bevel and alignment from that slot. Disabling and Dispose
 * empty the slot only while it still holds this component, so another hint that was enabled later
 * keeps it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCustomHint;

namespace ZALNETOR.Vcl.ZALNETORHint
{
    /// <summary>
    /// Application-wide styled hint: while enabled at run time the application's hints are shown
    /// by TLMDHintWindow, in this component's font, colour, alignment and bevel.
    /// </summary>
    public partial class TLMDHint : TLMDCustomHint
    {
        /// <summary>
        /// SetEnabled tests this ComponentState bit; while it is set, changing Enabled leaves
        /// HintControl untouched.
        /// </summary>
        private const int DesigningState = 16;

        /// <summary>
        /// Owned by this component: created in the constructor and freed in Dispose.
        /// </summary>
        internal TLMDBevel FBevel;

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class HintFactory : TLMDCustomHint.CustomHintFactory
        {
            public static new HintFactory Instance;
            public HintFactory()
            {
                FInstanceTypeHandle = typeof(TLMDHint).TypeHandle;
                // Links this class reference to its parent's.
                FClassParent = TLMDCustomHint.CustomHintFactory.instance;
            }
            static HintFactory()
            {
                Instance = new HintFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TLMDHint).TypeHandle);
            }
            public override object CreateInstance(Component AOwner)
            {
                return new TLMDHint(AOwner);
            }
        }

        public TLMDHint(Component AOwner) : base(AOwner)
        {
            FBevel = new TLMDBevel();
            // Hint windows of the application are built through TLMDHintWindow's class reference.
            FHintClass = ZALNETOR.Vcl.ZALNETORHintWindow.TLMDHintWindow.HintWindowFactory.Instance;
        }

        /// <summary>
        /// While enabled at run time this component is the one the hint windows take their look
        /// from; disabling gives the place up only when it still holds this component.
        /// </summary>
        protected internal override void SetEnabled(bool aValue)
        {
            // The base call comes first so that Enabled already holds the new value when it is
            // tested below.
            base.SetEnabled(aValue);
            if (((int)TComponentHelper.get_ComponentState(this) & DesigningState) == 0)
            {
                // Enabling always takes the slot, even from another enabled TLMDHint, so the one
                // enabled last is used.
                if (Enabled)
                    ZALNETOR.Vcl.ZALNETORHintWindow.Unit.HintControl = this;
                else if (object.Equals(ZALNETOR.Vcl.ZALNETORHintWindow.Unit.HintControl, this))
                    ZALNETOR.Vcl.ZALNETORHintWindow.Unit.HintControl = null;
            }
        }

        public override void Dispose()
        {
            if (!Disposed_)
            {
                // The slot is emptied before the bevel is freed, because the hint window reads
                // HintControl.Bevel when measuring and painting.
                if (object.Equals(ZALNETOR.Vcl.ZALNETORHintWindow.Unit.HintControl, this))
                    ZALNETOR.Vcl.ZALNETORHintWindow.Unit.HintControl = null;
                FBevel.Free();
                base.Dispose();
                // Once set, later calls to Dispose do nothing.
                Disposed_ = true;
            }
        }

        [Browsable(true)]
        public TLMDBevel Bevel
        {
            get { return FBevel; }
            // The settings are copied, so FBevel stays the same owned object.
            set { FBevel.Assign(value); }
        }

        [Browsable(true)]
        public new TColor Color
        {
            get { return base.Color; }
            set { base.Color = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        [Browsable(true)]
        public new TFont Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [Browsable(true)]
        public new TLMD3DCaption Font3D
        {
            get { return base.Font3D; }
            set { base.Font3D = value; }
        }

        static TLMDHint()
        {
            // The unit's start-up runs before the component is first used.
            RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}
