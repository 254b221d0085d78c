/*
 * A shape control that makes the inherited base-shape settings public and browsable: mode, caption
 * clipping, image list and indexes, bevel, rounding percent, shape type and teeth. Every getter
 * and setter only forwards to the same base member, so behaviour and checking stay in
 * TLMDBaseShape. A nested factory keeps a static singleton that builds controls for an owner.
 * Static constructors chain so that Unit's class constructor has run before the factory or the
 * control is used.
 */
using System.ComponentModel;

namespace ZALNETOR.Vcl.ZALNETORShapeControl
{
    public  class TLMDShapeControl : ZALNETOR.Vcl.ZALNETORBaseShape.TLMDBaseShape
    {
        /// <summary>
        /// Builds TLMDShapeControl instances when it is given only an owner; FInstanceTypeHandle
        /// records which type this factory produces.
        /// </summary>
        public class ShapeControlFactory : Borland.Delphi.System.ComponentClass
        {
            public static ShapeControlFactory Instance;

            public ShapeControlFactory()
            {
                FInstanceTypeHandle = typeof(TLMDShapeControl).TypeHandle;
            }

            /// <summary>
            /// Creates the singleton and then forces TLMDShapeControl's static constructor, which
            /// in turn initializes Unit, before anything uses Instance.
            /// </summary>
            static ShapeControlFactory()
            {
                Instance = new ShapeControlFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDShapeControl).TypeHandle);
            }

            /// <summary>
            /// Returns a new control owned by AOwner on every call; nothing is cached.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDShapeControl(AOwner);
            }
        }

        /// <summary>
        /// The attributes only control what the property browser shows and give the designer a
        /// default to compare against; the value itself lives in the base shape.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)(0))]
        public ZALNETOR.Vcl.ZALNETORBaseShape.TLMDShapeControlMode Mode
        {
            get { return base.Mode; }
            set { base.Mode = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)(0))]
        public bool CaptionClip
        {
            get { return base.CaptionClip; }
            set { base.CaptionClip = value; }
        }

        /// <summary>
        /// ImageList is exposed as a get_/set_ method pair marked SpecialName rather than as a C#
        /// property; both methods go straight to base.ImageList.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList get_ImageList()
        {
            return base.ImageList;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_ImageList(ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList aValue)
        {
            base.ImageList = aValue;
        }

        /// <summary>
        /// Hands back the base class's decision on whether ImageList should be written out when the
        /// control is saved.
        /// </summary>
        public bool stored_ImageList()
        {
            return base.stored_ImageList();
        }

        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public int ImageIndex
        {
            get { return base.ImageIndex; }
            set { base.ImageIndex = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ListIndex
        {
            get { return base.ListIndex; }
            set { base.ListIndex = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public ZALNETOR.Vcl.ZALNETORSimpleBevel.TLMDSimpleBevel Bevel
        {
            get { return base.Bevel; }
            set { base.Bevel = value; }
        }

        [System.ComponentModel.DefaultValueAttribute((short)(33))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public ZALNETOR.Vcl.ZALNETORGraph.TLMDPercent RoundPercent
        {
            get { return base.RoundPercent; }
            set { base.RoundPercent = value; }
        }

        [System.ComponentModel.DefaultValueAttribute((short)(1))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public ZALNETOR.Vcl.ZALNETORShape.TLMDShapeType Shape
        {
            get { return base.Shape; }
            set { base.Shape = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public ZALNETOR.Vcl.ZALNETORTeeth.TLMDTeeth Teeth
        {
            get { return base.Teeth; }
            set { base.Teeth = value; }
        }

        /// <summary>
        /// All setup happens in the base constructor; this class adds no state of its own.
        /// </summary>
        public TLMDShapeControl(System.ComponentModel.Component aOwner)
            : base(aOwner)
        {
        }


        /// <summary>
        /// Forces Unit's class constructor to run before this type is first used.
        /// </summary>
        static TLMDShapeControl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}
