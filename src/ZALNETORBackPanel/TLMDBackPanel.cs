/*
 * Exposes a parent panel with a picture background to the designer. Each property is redeclared
 * with new and Browsable(true) and only forwards to the inherited member, so getting or setting it
 * behaves as in the base class. The nested factory is the panel's class reference, and creating
 * through it gives a panel owned by the given component.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORCustomParentPanel;

namespace ZALNETOR.Vcl.ZALNETORBackPanel
{
	/// <summary>
	/// A panel with a picture background: TLMDCustomParentPanel with its image list entry
	/// (ListIndex, ImageIndex), bevel, color and transparency published. The picture is drawn
	/// as the panel's background and handed to the transparent controls on it.
	/// </summary>
	public class TLMDBackPanel : TLMDCustomParentPanel
	{
		/// <summary>
		/// Class reference of TLMDBackPanel.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TLMDBackPanelFactory : ComponentClass
		{
			public static TLMDBackPanelFactory Instance;

			public TLMDBackPanelFactory()
			{
				FInstanceTypeHandle = typeof(TLMDBackPanel).TypeHandle;
			}

			/// <summary>
			/// Instance is set before the panel's class constructor is forced, so code run from
			/// that constructor finds the factory already made.
			/// </summary>
			static TLMDBackPanelFactory()
			{
				Instance = new TLMDBackPanelFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDBackPanel).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDBackPanel(AOwner);
			}
		}

		/// <summary>
		/// Adds nothing of its own; all setup is left to the base panel with AOwner.
		/// </summary>
		public TLMDBackPanel(System.ComponentModel.Component AOwner) : base(AOwner)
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

		/// <summary>
		/// DefaultValue(false) marks false as the default for tools that read System.ComponentModel
		/// attributes; ListIndex and ImageIndex below default to 0 the same way.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(false)]
		public new bool Transparent
		{
			get { return base.Transparent; }
			set { base.Transparent = value; }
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

		/// <summary>
		/// Forces the Unit class constructor to run before the panel type is first used.
		/// </summary>
		static TLMDBackPanel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
