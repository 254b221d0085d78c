/*
 * Declares two list box components over TLMDCustomColorListBox. The plain one only forwards its
 * owner to the base constructor. The labeled one sets HasBoundLabel on construction and
 * republishes the base label settings as browsable properties. Each static constructor runs Unit's
 * class constructor first, and every republished property passes straight through to its base
 * member, so neither class keeps state of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using ZALNETOR.Vcl;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORColorListBox;
using ZALNETOR.Vcl.ZALNETORCustomColorListBox;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.ZALNETORBoundLabel;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORGraphicControl;
using ZALNETOR.Vcl.ZALNETORCaption;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCustomImageList;

namespace ZALNETOR.Vcl.ZALNETORColorListBox
{
	public class TLMDColorListBox : TLMDCustomColorListBox
	{
		static TLMDColorListBox()
        {
			// Makes sure Unit's static initialisation has run before this type is first used,
			// whatever order types are touched in.
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

		public TLMDColorListBox(Component AOwner) : base(AOwner)
		{
		}
	}

	public class TLMDLabeledColorListBox : TLMDColorListBox
	{
		static TLMDLabeledColorListBox()
        {
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

		public TLMDLabeledColorListBox(Component AOwner) : base(AOwner)
		{
			// Set after the base constructor returns, so HasBoundLabel is true on every instance
			// once construction finishes.
			HasBoundLabel = true;
		}

		/// <summary>
		/// new hides the base member only to attach the Browsable and DefaultValue attributes. Both
		/// accessors delegate to base, so either type reads and writes the same value.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		#pragma warning disable 109
		new public TLabelPosition LabelPosition
		{
			get { return base.LabelPosition; }
			[param: In]
			set { base.LabelPosition = value; }
		}
		#pragma warning restore 109

		[Browsable(true)]
		[DefaultValue(3)]
#pragma warning disable 109
		new public int LabelSpacing
		{
			get { return base.LabelSpacing; }
			[param: In]
			set { base.LabelSpacing = value; }
		}
#pragma warning restore 109

		[DefaultValue((short)0)]
		[Browsable(true)]
#pragma warning disable 109
		new public bool LabelSync
		{
			get { return base.LabelSync; }
			[param: In]
			set { base.LabelSync = value; }
		}
#pragma warning restore 109

		/// <summary>
		/// Get-only: the label object comes from the base, and this type offers no way to replace
		/// it.
		/// </summary>
		[Browsable(true)]
#pragma warning disable 109
		new public TLMDBoundLabel EditLabel
		{
			get { return base.EditLabel; }
		}
#pragma warning restore 109

	}
}
