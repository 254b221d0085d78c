using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;

namespace ZALNETOR.Vcl.ZALNETORSimplePanel
{
	/// <summary>
	/// A plain container panel: TLMDCustomBevelPanel with its bevel, color and transparency
	/// published. It fills itself with its color (or the background behind it when transparent)
	/// and paints its bevel; at design time an empty panel shows a dashed frame.
	/// </summary>
	public class TLMDSimplePanel : TLMDCustomBevelPanel
	{
		/// <summary>
		/// Class reference of TLMDSimplePanel.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TLMDSimplePanelFactory : ComponentClass
		{
			public static TLMDSimplePanelFactory Instance;

			public TLMDSimplePanelFactory()
			{
				FInstanceTypeHandle = typeof(TLMDSimplePanel).TypeHandle;
			}

			static TLMDSimplePanelFactory()
			{
				Instance = new TLMDSimplePanelFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDSimplePanel).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDSimplePanel(AOwner);
			}
		}

		public TLMDSimplePanel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Browsable(true)]
		public new TLMDBevel Bevel
		{
			get { return base.Bevel; }
			set { base.Bevel = value; }
		}

		[Browsable(true)]
		public new TColor Color
		{
			get { return base.Color; }
			set { base.Color = value; }
		}

		[Browsable(true)]
		public new bool ParentColor
		{
			get { return base.ParentColor; }
			set { base.ParentColor = value; }
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public new bool Transparent
		{
			get { return base.Transparent; }
			set { base.Transparent = value; }
		}

		static TLMDSimplePanel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
