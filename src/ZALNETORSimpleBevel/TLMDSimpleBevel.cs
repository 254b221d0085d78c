/*
 * Stores a bevel's style, width, base color, light color and shadow color. Each setter stores a
 * new value and calls Change only when it differs from the old one. Assign copies all five from
 * another bevel and signals once. GetSetStr returns the style name in braces.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.ZALNETORSimpleBevel
{
	
	public partial class TLMDSimpleBevel : TLMDObject
	{
		internal TColor FColor;
		internal TColor FLightColor;
		internal TColor FShadowColor;
		internal TLMDSimpleBevelStyle FStyle;
		internal TLMDBevelWidth FWidth;

		internal void SetWidth(TLMDBevelWidth aValue)
		{
			if (FWidth != aValue)
			{
				FWidth = aValue;
				Change();
			}
		}

		internal void SetStyle(TLMDSimpleBevelStyle aValue)
		{
			if (FStyle != aValue)
			{
				FStyle = aValue;
				Change();
			}
		}

		/// <summary>
		/// Index 0 sets the light color, 1 the shadow color and 2 the base color. Any other index
		/// stores nothing but still calls Change.
		/// </summary>
		internal void SetColor(int Index, TColor aValue)
		{
			switch (Index)
			{
				case 0:
					if (FLightColor == aValue)
						return;
					FLightColor = aValue;
					break;
				case 1:
					if (FShadowColor == aValue)
						return;
					FShadowColor = aValue;
					break;
				case 2:
					if (FColor == aValue)
						return;
					FColor = aValue;
					break;
			}
			Change();
		}

		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class SimpleBevelClassInfo : TLMDObject.ObjectFactory
		{
			public static new SimpleBevelClassInfo Instance;

			public SimpleBevelClassInfo()
			{
				FInstanceTypeHandle = typeof(TLMDSimpleBevel).TypeHandle;
				FClassParent = TLMDObject.ObjectFactory.Instance;
			}

			static SimpleBevelClassInfo()
			{
				Instance = new SimpleBevelClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDSimpleBevel).TypeHandle);
			}

			public override System.Object CreateInstance()
			{
				return new TLMDSimpleBevel();
			}
		}

		public TLMDSimpleBevel()
		{
			FColor = (TColor)0;
			FLightColor = TColor.clBtnHighlight;
			FShadowColor = TColor.clBtnShadow;
			FWidth = (TLMDBevelWidth)2;
			FStyle = TLMDSimpleBevelStyle.sbNormal;
		}

		/// <summary>
		/// The fields are written directly so that one Change covers all five. Assigning to itself
		/// does nothing, and other source types go to the base Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (!Object.Equals(Source, this))
				if (Source is TLMDSimpleBevel)
			{
				FColor = (Source as TLMDSimpleBevel).Color;
				FLightColor = (Source as TLMDSimpleBevel).LightColor;
				FShadowColor = (Source as TLMDSimpleBevel).ShadowColor;
				FWidth = (Source as TLMDSimpleBevel).Width;
				FStyle = (Source as TLMDSimpleBevel).Style;
				Change();
			}
			else
				base.Assign(Source);
		}

		/// <summary>
		/// sbInset gives "{Inset}"; a style outside the three handled gives "{}".
		/// </summary>
		public override string GetSetStr()
		{
			String Result = "";
			switch (FStyle)
			{
				case TLMDSimpleBevelStyle.sbNormal:
					Result = "Normal";
					break;
				case TLMDSimpleBevelStyle.sbInset:
					Result = "Inset";
					break;
				case TLMDSimpleBevelStyle.sbOffset:
					Result = "Offset";
					break;
			}
			Result = "{" + Result + "}";
			return Result;
		}

		/// <summary>
		/// The Color property maps to setter index 2, not 0.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue(0)]
		public TColor Color
		{
			get
			{
				return FColor;
			}
			set
			{
				SetColor(2, value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)2)]
		public TLMDBevelWidth Width
		{
			get
			{
				return FWidth;
			}
			set
			{
				SetWidth(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TLMDSimpleBevelStyle Style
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

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue(-16777196)]
		public TColor LightColor
		{
			get
			{
				return FLightColor;
			}
			set
			{
				SetColor(0, value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue(-16777200)]
		public TColor ShadowColor
		{
			get
			{
				return FShadowColor;
			}
			set
			{
				SetColor(1, value);
			}
		}

		static TLMDSimpleBevel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

	}
}
