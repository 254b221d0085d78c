/*
 * Holds a shadow's color, depth and style as an object that signals changes. Each setter stores a
 * new value and calls Change only when the value differs. Assign copies all three settings from
 * another TLMDShadow and raises a single Change. GetSetStr turns the settings into a short summary
 * in braces, and a nested factory singleton creates instances without an owner.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.ZALNETORShadow
{
    //   TLMDShadow = class(TLMDObject)
    public class TLMDShadow : ZALNETOR.Vcl.ZALNETORObject.TLMDObject
    {
        /// <summary>
        /// The three fields start at the same values the DefaultValue attributes on the properties
        /// declare.
        /// </summary>
        internal TColor FColor;
        internal TLMDShadowDepth FDepth;
        internal TLMDShadowStyle FStyle;

        // {P}    procedure SetColor(aValue : TColor);
        internal void SetColor(TColor AValue)
        {
            // An equal value returns without calling Change, so setting a property to its current
            // value raises no notification; SetDepth and SetStyle follow the same rule.
            if (AValue != FColor)
            {
                FColor = AValue;
                Change();
            }
        }

        // {P}    procedure SetDepth(aValue : TLMDShadowDepth);
        internal void SetDepth(TLMDShadowDepth AValue)
        {
            if (AValue != FDepth)
            {
                FDepth = AValue;
                Change();
            }
        }

        // {P}    procedure SetStyle(aValue : TLMDShadowStyle);
        internal void SetStyle(TLMDShadowStyle AValue)
        {
            if (AValue != FStyle)
            {
                FStyle = AValue;
                Change();
            }
        }

        // {P}  constructor Create; override;
        public TLMDShadow()
            : base()
        {
            // These defaults match the DefaultValue attributes below (clBtnShadow, hssSolid, 6);
            // values equal to a declared default are treated as unchanged, so the two must agree.
            FColor = TColor.clBtnShadow;
            FStyle = TLMDShadowStyle.hssSolid;
            FDepth = (TLMDShadowDepth)(6);
        }

        // {P}  procedure Assign(Source : TMarshalByRefObject); override;
        public override void Assign(MarshalByRefObject Source)
        {
            // Assigning a shadow to itself does nothing. The fields are copied directly rather
            // than through the setters, so exactly one Change fires even when all three differ;
            // any other source type goes to base.Assign.
            if (object.Equals(Source, this) == false)
                if (Source is TLMDShadow)
                {
                    FStyle = (Source as TLMDShadow).Style;
                    FColor = (Source as TLMDShadow).Color;
                    FDepth = (Source as TLMDShadow).Depth;
                    Change();
                }
                else
                    base.Assign(Source);
        }

        // {P}  function GetSetStr : string; override;
        public override string GetSetStr()
        {
            // Example: style hssSolid with depth 6 gives "{solid, 6}", while hssNone gives
            // "{Disabled}" with no depth, because the depth is added only when the text is not
            // "Disabled".
            string result = "";
            switch (FStyle)
            {
                case TLMDShadowStyle.hssNone:
                    result = "Disabled";
                    break;
                case TLMDShadowStyle.hssSolid:
                    result = "solid";
                    break;
                case TLMDShadowStyle.hssTracing:
                    result = "tracing";
                    break;
            }
            if (Borland.Vcl.SysUtils.Unit.CompareStr(result, "Disabled") != 0)
                result = result + ", " + Borland.Vcl.SysUtils.Unit.IntToStr((int)(byte)(FDepth));
            result = "{" + result + "}";
            return result;
        }

        // {P}      property Color: TColor read FColor Write SetColor default clBtnShadow;
        [DefaultValueAttribute((int)TColor.clBtnShadow)]
        [BrowsableAttribute(true)]
        public TColor Color
        {
            get
            {
                return FColor;
            }
            set
            {
                SetColor(value);
            }
        }

        // {P}    property Depth : TLMDShadowDepth read FDepth write SetDepth default 6;
        [DefaultValueAttribute((short)6)]
        [BrowsableAttribute(true)]
        public TLMDShadowDepth Depth
        {
            get
            {
                return FDepth;
            }
            set
            {
                SetDepth(value);
            }
        }

        // {P}      property Style : TLMDShadowStyle read FStyle write SetStyle default hssSolid;
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)TLMDShadowStyle.hssSolid)]
        public TLMDShadowStyle Style
        {
            get
            {
                return FStyle;
            }
            set
            {
                SetStyle(value);
            }
        }

        /// <summary>
        /// Forces Unit's class constructor so unit-level state is ready before any shadow is
        /// created.
        /// </summary>
        static TLMDShadow()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class ShadowFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
        {
            /// <summary>
            /// Singleton set by the static constructor; it hides the base object factory's
            /// Instance, which serves as FClassParent.
            /// </summary>
            public static new ShadowFactory Instance;
            public ShadowFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(TLMDShadow).TypeHandle;
                FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
            }

            static ShadowFactory()
            {
                Instance = new TLMDShadow.ShadowFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDShadow).TypeHandle);
            }

            /// <summary>
            /// Returns a shadow carrying the constructor defaults; unlike the component factories,
            /// this one takes no owner.
            /// </summary>
            public override object CreateInstance()
            {
                return new TLMDShadow();
            }
        }
    }
}
