/*
 * Defines a bevel whose Windows drawing mode is switched on and selected by default, plus a nested
 * class-info factory that builds instances of it. The factory's static constructor creates its
 * shared Instance, links it under the base bevel factory, and then forces the bevel's own class
 * constructor to run. That class constructor in turn runs the unit's class constructor, so unit
 * setup is done before any bevel is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORBevel;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;
using Borland.Delphi.System;

namespace ZALNETOR.Vcl.ZALNETORCustomScrollBox
{
	public partial class TLMDScrollBoxBevel : ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel
	{
		/// <summary>
		/// Re-declared only to mark bmWindows as the default, matching the value the constructor
		/// assigns, so an unchanged Mode is not treated as modified.
		/// </summary>
		[DefaultValue(TLMDBevelMode.bmWindows)]
		[Browsable(true)]
		public new ZALNETOR.Vcl.ZALNETORGraph.TLMDBevelMode Mode
		{
			get
			{
				return base.Mode;
			}
			set
			{
				base.Mode = value;
			}
		}
		
		static TLMDScrollBoxBevel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomScrollBox.Unit).TypeHandle);
		}
		
		public TLMDScrollBoxBevel() : base()
		{
			// Windows support is enabled before Mode is set to bmWindows.
			SupportWindowsMode = true;
			Mode = TLMDBevelMode.bmWindows;
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class ScrollBoxBevelClassInfo : ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel.BevelFactory
		{
			public static new ScrollBoxBevelClassInfo Instance;

			public ScrollBoxBevelClassInfo()
			{
				FInstanceTypeHandle = typeof(TLMDScrollBoxBevel).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel.BevelFactory.Instance;
			}

			static ScrollBoxBevelClassInfo()
			{
				// Instance is assigned before the bevel's class constructor is forced to run.
				Instance = new TLMDScrollBoxBevel.ScrollBoxBevelClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDScrollBoxBevel).TypeHandle);
			}

			public override System.Object CreateInstance()
			{
				return new TLMDScrollBoxBevel();
			}
		}
	}
}
