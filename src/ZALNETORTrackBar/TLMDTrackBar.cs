/*
 * Concrete track bar built on TLMDCustomTrackBar; its only addition is re-declaring Position as
 * browsable, with both accessors passing straight to the base. A nested factory creates instances
 * for an owner. Its static constructor runs the control's own static constructor, which
 * initialises the unit first.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Runtime.CompilerServices;

using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORCustomTrackBar;
using ZALNETOR.Vcl.ZALNETORTrackBar;
using ZALNETOR.Vcl.LMDSBar;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORUtils;
namespace ZALNETOR.Vcl.ZALNETORTrackBar
{
	public class TLMDTrackBar : ZALNETOR.Vcl.ZALNETORCustomTrackBar.TLMDCustomTrackBar
	{
		/// <summary>
		/// Class reference of TLMDTrackBar.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class TrackBarFactory : Borland.Delphi.System.ComponentClass
		{
			public static TrackBarFactory Instance;

			public TrackBarFactory()
			{
				FInstanceTypeHandle = typeof(TLMDTrackBar).TypeHandle;
			}

			static TrackBarFactory()
			{
				Instance = new TrackBarFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDTrackBar).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDTrackBar(AOwner);
			}
		}

		/// <summary>
		/// Holds no state of its own; the value lives in the base class, and this declaration only
		/// exposes it to the property browser.
		/// </summary>
		[BrowsableAttribute(true)]
		public int Position
		{
			get
			{
				int position;
				position = base.@Position;
				return position;
			}
			set
			{
				base.@Position = value;
			}
		}

		static TLMDTrackBar()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		public TLMDTrackBar(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
