/*
 * Republishes inherited label properties so they show in the designer. Each property reads and
 * writes the matching base member unchanged, and the attributes only set browsability and the
 * default value. The stored_ methods pass the base class's decision about streaming straight
 * through, and the nested factory serves as the class reference that creates labels.
 */
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORCustomLabel;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBaseLabel;

namespace ZALNETOR.Vcl.ZALNETORLabel
{
    // TLMDLabel
    public class TLMDLabel : TLMDCustomLabel
    {
        /// <summary>
        /// Class reference for TLMDLabel; its static constructor creates the shared Instance and
        /// runs TLMDLabel's class constructor.
        /// </summary>
        public class TLMDLabelFactory : Borland.Delphi.System.ComponentClass
        {
            public static TLMDLabelFactory Instance;

            public TLMDLabelFactory()
            {
                FInstanceTypeHandle = typeof(TLMDLabel).TypeHandle;
            }

            static TLMDLabelFactory()
            {
                Instance = new TLMDLabelFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDLabel).TypeHandle);
            }

            /// <summary>
            /// Builds a label with the given owner when the component is created from the class
            /// reference.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TLMDLabel(AOwner);
            }
        }

        /// <summary>
        /// Forwards to the inherited About value so the attributes can show it in the designer.
        /// </summary>
        [Browsable(true)]
        [TLMDAboutVar()]
        public string About
        {
            get
            {
                return base.About;
            }
            set
            {
                base.About = value;
            }
        }

        /// <summary>
        /// Align forwards to the base class, which does the actual layout work.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TAlign Align
        {
            get
            {
                return base.Align;
            }
            set
            {
                base.Align = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TLMDAlignment Alignment
        {
            get
            {
                return base.Alignment;
            }
            set
            {
                base.Alignment = value;
            }
        }

        /// <summary>
        /// The DefaultValue attributes are only designer metadata; the real starting values come
        /// from the base constructor.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }

        [Browsable(true)]
        public TLMDBevel Bevel
        {
            get
            {
                return base.Bevel;
            }
            set
            {
                base.Bevel = value;
            }
        }

        /// <summary>
        /// The getter's return value carries the TCaption attribute, and the value itself is passed
        /// through unchanged.
        /// </summary>
        public string Caption
        {
            [return: TCaption()]
            get
            {
                return base.Caption;
            }
            set
            {
                base.Caption = value;
            }
        }

        /// <summary>
        /// Caption, Color and Font have no DefaultValue; whether each one is streamed is decided by
        /// the matching stored_ method, which asks the base class.
        /// </summary>
        public bool stored_Caption()
        {
            return base.stored_Caption();
        }

        public TColor Color
        {
            get
            {
                return base.Color;
            }
            set
            {
                base.Color = value;
            }
        }

        public bool stored_Color()
        {
            return base.stored_Color();
        }

        public TFont Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        public bool stored_Font()
        {
            return base.stored_Font();
        }

        /// <summary>
        /// FontFX exposes the text-effect settings that the font effects editor dialog edits on its
        /// preview label.
        /// </summary>
        [Browsable(true)]
        public TLMDFxCaption FontFX
        {
            get
            {
                return base.FontFX;
            }
            set
            {
                base.FontFX = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool MultiLine
        {
            get
            {
                return base.MultiLine;
            }
            set
            {
                base.MultiLine = value;
            }
        }

        [Browsable(true)]
        public TLMDLabelOptions Options
        {
            get
            {
                return base.Options;
            }
            set
            {
                base.Options = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool ShowAccelChar
        {
            get
            {
                return base.ShowAccelChar;
            }
            set
            {
                base.ShowAccelChar = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)-1)]
        public bool Transparent
        {
            get
            {
                return base.Transparent;
            }
            set
            {
                base.Transparent = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(0))]
        public bool Twinkle
        {
            get
            {
                return base.Twinkle;
            }
            set
            {
                base.Twinkle = value;
            }
        }

        /// <summary>
        /// The two twinkle periods forward unchanged; no range check happens at this level.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(700)]
        public int TwinkleVisible
        {
            get
            {
                return base.TwinkleVisible;
            }
            set
            {
                base.TwinkleVisible = value;
            }
        }

        [DefaultValue(700)]
        [Browsable(true)]
        public int TwinkleInVisible
        {
            get
            {
                return base.TwinkleInVisible;
            }
            set
            {
                base.TwinkleInVisible = value;
            }
        }

        /// <summary>
        /// The default is given as a plain integer because TColor values are stored as integers in
        /// the attribute.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(536870911)]
        public TColor TwinkleColor
        {
            get
            {
                return base.TwinkleColor;
            }
            set
            {
                base.TwinkleColor = value;
            }
        }

        /// <summary>
        /// Adds no setup; every initial value comes from TLMDCustomLabel.
        /// </summary>
        public TLMDLabel(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
