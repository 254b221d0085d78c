/*
 * Stores a transparency mode and a colour for drawing code. The setters call Change only when a
 * value actually differs. The read-only Transparent property reduces the mode to a yes/no flag.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;
namespace ZALNETOR.Vcl.ZALNETORTransparent
{
	public partial class TLMDTransparent : ZALNETOR.Vcl.ZALNETORObject.TLMDObject
	{
		internal Borland.Vcl.Graphics.TColor FColor;
		internal ZALNETOR.Vcl.ZALNETORGraph.TLMDTransparentMode FStyle;

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TransparentFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
		{
			public static new TransparentFactory Instance;

			public TransparentFactory() : base()
			{
				FInstanceTypeHandle = typeof(TLMDTransparent).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}

			static TransparentFactory()
			{
				Instance = new ZALNETOR.Vcl.ZALNETORTransparent.TLMDTransparent.TransparentFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDTransparent).TypeHandle);
			}

			public override object CreateInstance()
			{
				return new TLMDTransparent();
			}
		}

		internal void SetColor(Borland.Vcl.Graphics.TColor AValue)
		{
			if (AValue != FColor)
			{
				FColor = AValue;
				Change();
			}
		}

		internal void SetStyle(ZALNETOR.Vcl.ZALNETORGraph.TLMDTransparentMode AValue)
		{
			if (AValue != FStyle)
			{
				FStyle = AValue;
				Change();
			}
		}

		/// <summary>
		/// True only for the two modes that restore the background (tpRestoreBack and
		/// tpRBTranspColor). tpTransparentColor alone, tpNone and any other value give false.
		/// </summary>
		internal bool GetTransparent()
		{
			switch (Mode)
			{
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDTransparentMode.tpTransparentColor:
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDTransparentMode.tpNone:
					return false;
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDTransparentMode.tpRestoreBack:
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDTransparentMode.tpRBTranspColor:
					return true;
				default:
					return false;
			}

		}

		/// <summary>
		/// The defaults are clBtnFace and tpNone, so Transparent starts as false.
		/// </summary>
		public TLMDTransparent()
		{
			FColor = unchecked(Borland.Vcl.Graphics.TColor.clBtnFace);
			FStyle = ZALNETOR.Vcl.ZALNETORGraph.TLMDTransparentMode.tpNone;
		}

		/// <summary>
		/// The colour and mode are copied directly, with one Change afterwards. Other source types
		/// go to the base Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (!object.Equals(Source, this))
			{
				if (Source is TLMDTransparent)
				{
					FColor = (Source as TLMDTransparent).Color;
					FStyle = (Source as TLMDTransparent).Mode;
					Change();
				}
				else
					base.Assign(Source);
			}
		}

		/// <summary>
		/// Has no setter and is derived from Mode each time it is read, so change Mode to change
		/// it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool Transparent
		{
			get
			{
				return GetTransparent();
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(-16777201)]
		public Borland.Vcl.Graphics.TColor Color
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

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public ZALNETOR.Vcl.ZALNETORGraph.TLMDTransparentMode Mode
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

		static TLMDTransparent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

	}
}
