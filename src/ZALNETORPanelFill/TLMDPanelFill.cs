using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORCustomPanelFill;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORPanelFill
{
	/// <summary>
	/// A panel with a fill background and an aligned caption: TLMDCustomPanelFill with its
	/// caption effects (FontFX), caption alignment and image list entry (ListIndex, ImageIndex)
	/// published; the image list picture becomes the fill's bitmap.
	/// </summary>
	public class TLMDPanelFill : TLMDCustomPanelFill
	{
		/// <summary>
		/// Class reference of TLMDPanelFill.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PanelFillFactory : ComponentClass
		{
			public static PanelFillFactory Instance;

			public PanelFillFactory()
			{
				FInstanceTypeHandle = typeof(TLMDPanelFill).TypeHandle;
			}

			static PanelFillFactory()
			{
				Instance = new PanelFillFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDPanelFill).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDPanelFill(AOwner);
			}
		}

		public TLMDPanelFill(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Browsable(true)]
		[DefaultValue(TLMDAlignment.agCenter)]
		public new TLMDAlignment Alignment
		{
			get { return base.Alignment; }
			set { base.Alignment = value; }
		}

		[Browsable(true)]
		public new TLMDFxCaption FontFX
		{
			get { return base.FontFX; }
			set { base.FontFX = value; }
		}

		[Browsable(true)]
		public new TLMDCustomImageList ImageList
		{
			get { return base.ImageList; }
			set { base.ImageList = value; }
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new int ListIndex
		{
			get { return base.ListIndex; }
			set { base.ListIndex = value; }
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new int ImageIndex
		{
			get { return base.ImageIndex; }
			set { base.ImageIndex = value; }
		}

		static TLMDPanelFill()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
