/*
 * Publishes the docking settings of TLMDCustomDockLabel through new, browsable wrappers that read
 * and write straight through to the base members, so this class keeps no state of its own. A
 * nested factory builds the label for a given owner. Its static constructor starts the label type,
 * which in turn starts this namespace's Unit.
 */
namespace ZALNETOR.Vcl.ZALNETORDockLabel
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi.System;
    using Borland.Vcl.Controls;
    using ZALNETOR.Vcl.ZALNETORBase;
    using ZALNETOR.Vcl.ZALNETORCustomDockLabel;

    // ZALNETORDockLabel
    /// <summary>
    /// Label docked beside a window control: publishes the docking settings of
    /// TLMDCustomDockLabel.
    /// </summary>
    public class TLMDDockLabel : TLMDCustomDockLabel
    {
        /// <summary>
        /// Instance is made once in the static constructor. FInstanceTypeHandle records the type
        /// that CreateInstance builds, which is always a TLMDDockLabel with the caller's owner.
        /// </summary>
        public class TLMDDockLabelFactory : ComponentClass
        {
            public static TLMDDockLabelFactory Instance;

            public TLMDDockLabelFactory()
            {
                FInstanceTypeHandle = typeof(TLMDDockLabel).TypeHandle;
            }

            static TLMDDockLabelFactory()
            {
                Instance = new TLMDDockLabelFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TLMDDockLabel).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDDockLabel(AOwner);
            }
        }

        /// <summary>
        /// Each wrapper holds no value: get and set pass straight to the base member, so any side
        /// effect of a change comes from TLMDCustomDockLabel.
        /// </summary>
        [DefaultValueAttribute((short)0)]
        [BrowsableAttribute(true)]
        public new bool AdjustDockedSize { get { return base.AdjustDockedSize; } set { base.AdjustDockedSize = value; } }
        [DefaultValueAttribute((short)(-1))]
        [BrowsableAttribute(true)]
        public new bool Docked { get { return base.Docked; } set { base.Docked = value; } }
        [BrowsableAttribute(true)]
        public new TWinControl FocusControl { get { return base.FocusControl; } set { base.FocusControl = value; } }
        [DefaultValueAttribute(1)]
        [BrowsableAttribute(true)]
        public new int Margin { get { return base.Margin; } set { base.Margin = value; } }
        [DefaultValueAttribute((short)1)]
        [BrowsableAttribute(true)]
        public new TLMDDockPosition Position { get { return base.Position; } set { base.Position = value; } }
        [DefaultValueAttribute((short)0)]
        [BrowsableAttribute(true)]
        public new bool ReflectOwnChanges { get { return base.ReflectOwnChanges; } set { base.ReflectOwnChanges = value; } }

        public TLMDDockLabel(System.ComponentModel.Component aOwner) : base(aOwner) { }

        /// <summary>
        /// Touching the label type runs Unit's static constructor, which starts the system, base
        /// and controls units in that order.
        /// </summary>
        static TLMDDockLabel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORDockLabel.Unit).TypeHandle);
        }
    }
}
