using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.ZALNETORSimpleLabel
{
    using ZALNETOR.Vcl.ZALNETORBase;
    using ZALNETOR.Vcl.ZALNETORBaseLabel;
    using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
    using ZALNETOR.Vcl.ZALNETOR3DCaption;

	//
	// TLMDSimpleLabel
	//

    ///<summary>
    /// TLMDSimpleLabel - Lightweight static text
    ///</summary>
	public class TLMDSimpleLabel : TLMDCustomSimpleLabel
	{
		public class TLMDSimpleLabelFactory : Borland.Delphi.System.ComponentClass
		{
			public static TLMDSimpleLabelFactory Instance;

			public TLMDSimpleLabelFactory()
			{
				FInstanceTypeHandle = typeof(TLMDSimpleLabel).TypeHandle;
			}

			static TLMDSimpleLabelFactory()
			{
				Instance = new TLMDSimpleLabelFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDSimpleLabel).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDSimpleLabel(AOwner);
			}
		}

		/// <summary>
		/// Redeclared so the About property stays visible in the designer; the attribute on it and
		/// on both accessors stays with the new declaration.
		/// </summary>
		[TLMDAboutVar]
		[BrowsableAttribute(true)]
		public new string About
		{
			[return: TLMDAboutVar]
			get { return base.About; }
			[param: TLMDAboutVar]
			set { base.About = value; }
		}

		///<summary>Assigns an action to a label.</summary> 
		[BrowsableAttribute(true)]
		public new TBasicAction Action
		{
			get { return base.Action; }
			set { base.Action = value; }
		}
		///<summary>Specifies how the control aligns itself relative to its parent.</summary> 
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public new TAlign Align
		{
			get { return base.Align; }
			set { base.Align = value; }
		}
		///<summary>Specifies if fontsmoothing should be used</summary> 
        [DefaultValueAttribute((short)0)]
		[BrowsableAttribute(true)]
		public new bool FontSmoothing
		{
			get { return base.FontSmoothing; }
			[param: In]
			set { base.FontSmoothing = value; }
		}
		///<summary>Address the Caption of a label.</summary> 
		[return: TCaption]
		public string get_Caption() { return base.Caption; }
		public void set_Caption([In] [TCaption] string Value) { base.Caption = Value; }
		public bool stored_Caption() { return base.stored_Caption(); }
		///<summary>Specifies the characteristics of the text that appears in a label.</summary> 
		public TFont get_Font() { return base.Font; }
		public void set_Font(TFont Value) { base.Font = Value; }
		public bool stored_Font() { return base.stored_Font(); }
		///<summary>Specifies 3D attributes of text</summary> 
		[BrowsableAttribute(true)]
		public new TLMD3DCaption Font3D
		{
			get { return base.Font3D; }
			set { base.Font3D = value; }
		}
		///<summary>Returns Jump Option</summary> 
		[BrowsableAttribute(true)]
		public new string Jump
		{
			get { return base.Jump; }
			set { base.Jump = value; }
		}
		///<summary>Specifies text-color during mouse moves over a label.</summary> 
		[DefaultValueAttribute(8388736)]
		[BrowsableAttribute(true)]
		public new TColor ActiveColor
		{
			get { return base.ActiveColor; }
			set { base.ActiveColor = value; }
		}
		///<summary>Specifies text-color when mouse does not move over label.</summary> 
		[DefaultValueAttribute(16711680)]
		[BrowsableAttribute(true)]
		public new TColor InActiveColor
		{
			get { return base.InActiveColor; }
			set { base.InActiveColor = value; }
		}
		///<summary>If True, underline shows jump-text</summary> 
		[DefaultValueAttribute((short)-1)]
		[BrowsableAttribute(true)]
		public new bool JumpUnderline
		{
			get { return base.JumpUnderline; }
			set { base.JumpUnderline = value; }
		}
		///<summary>Defines when should jump occur</summary> 
		[DefaultValueAttribute((short)2)]
		[BrowsableAttribute(true)]
		public new TLMDJumpModes JumpMode
		{
			get { return base.JumpMode; }
			set { base.JumpMode = value; }
		}
		///<summary>Define custom options</summary> 
		[BrowsableAttribute(true)]
		public new TLMDLabelOptions Options
		{
			get { return base.Options; }
			set { base.Options = value; }
		}
		/// <summary>
		/// Adds no state of its own; every property forwards to the base label, and the
		/// redeclarations only change designer visibility and stored defaults.
		/// </summary>
		public TLMDSimpleLabel(Component AOwner) : base(AOwner) { }
	}
}
