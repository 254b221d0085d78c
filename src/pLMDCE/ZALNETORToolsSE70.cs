/*
 * Design-time component editors that add designer verbs. The scroll bar editor exposes four verbs:
 * toggle transparency, edit the back fill, edit the bevel and flip the orientation. Their indices
 * must agree across GetVerbCount, GetVerb and ExecuteVerb, and the captions show the current
 * state. The filter editor exposes a single verb that opens the default editing and stops after
 * the first property it edits.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
namespace ZALNETOR.Vcl.pLMDCE
{
	public class TLMDScrollBarComponentEditor : Borland.Vcl.Design.DesignEditors.TComponentEditor
	{
		public class TLMDScrollBarComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
		{
			public static TLMDScrollBarComponentEditorFactory Instance;

			public TLMDScrollBarComponentEditorFactory()
			{
				FInstanceTypeHandle = typeof(TLMDScrollBarComponentEditor).TypeHandle;
			}

			static TLMDScrollBarComponentEditorFactory()
			{
				Instance = new TLMDScrollBarComponentEditorFactory();
			}
		}

		/// <summary>
		/// Applies the chosen verb to the edited component cast to TLMDScrollBar. The two helper
		/// verbs return early when their helper reports false, so only accepted edits and the two
		/// toggles reach designer.Modified, which records the change. An unknown index changes
		/// nothing but still reaches Modified.
		/// </summary>
		public override void ExecuteVerb(int Index)
		{
			Borland.Vcl.Design.DesignIntf.IDesigner60 designer = base.@Designer;
			ZALNETOR.Vcl.LMDSBar.TLMDScrollBar scrollBar;
			scrollBar = ((System.ComponentModel.Component)(base.@Component)) as ZALNETOR.Vcl.LMDSBar.TLMDScrollBar;
			switch (Index)
			{
				case 0:
					scrollBar.@Transparent = !scrollBar.@Transparent;
					break;
				case 1:
					if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFillObject(scrollBar.@Back)) return ;
					break;
				case 2:
					if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel(scrollBar.@Bevel)) return ;
					break;
				case 3:
					if (scrollBar.@Kind == ZALNETOR.Vcl.LMDSBar.TLMDScrollBarKind.skHorizontal) scrollBar.@Kind = ZALNETOR.Vcl.LMDSBar.TLMDScrollBarKind.skVertical;
					else scrollBar.@Kind = ZALNETOR.Vcl.LMDSBar.TLMDScrollBarKind.skHorizontal;
					break;
			}
			designer.Modified();
		}

		public override string GetVerb(int Index)
		{
			string verb;
			switch (Index)
			{
				case 0:
					// The caption appends a state string taken from BoolStr at index 1 when the
					// component is a transparent scroll bar, and at index 0 otherwise, including
					// when it is not a scroll bar at all.
					verb = "Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.@BoolStr[((System.ComponentModel.Component)(base.@Component)) as ZALNETOR.Vcl.LMDSBar.TLMDScrollBar != null && (((ZALNETOR.Vcl.LMDSBar.TLMDScrollBar)(((System.ComponentModel.Component)(base.@Component)) as ZALNETOR.Vcl.LMDSBar.TLMDScrollBar)).@Transparent) ? 1 : 0]);
					break;
				case 1:
					verb = "Back";
					break;
				case 2:
					verb = "Bevel";
					break;
				case 3:
					// The label names the current orientation; a component that is not a scroll
					// bar reads as vertical.
					if (((System.ComponentModel.Component)(base.@Component)) as ZALNETOR.Vcl.LMDSBar.TLMDScrollBar != null && (((ZALNETOR.Vcl.LMDSBar.TLMDScrollBar)(((System.ComponentModel.Component)(base.@Component)) as ZALNETOR.Vcl.LMDSBar.TLMDScrollBar)).@Kind == ZALNETOR.Vcl.LMDSBar.TLMDScrollBarKind.skHorizontal)) verb = "Kind (Horiz)";
					else verb = "Kind (Vert)";
					break;
				default:
					verb = string.Empty;
					break;
			}
			string result = verb;
			return result;
		}

		public override int GetVerbCount() => 4;

		static TLMDScrollBarComponentEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		public TLMDScrollBarComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}
}

namespace ZALNETOR.Vcl.pLMDCE
{
	public class TLMDFilterComponentEditor : Borland.Vcl.Design.DesignEditors.TDefaultEditor
	{
		/// <summary>
		/// Edits the property it is given and sets Continue to false, so no further properties are
		/// tried.
		/// </summary>
		protected override void EditProperty([In] Borland.Vcl.Design.DesignIntf.IProperty Prop, ref bool Continue)
		{
			Prop.Edit();
			Continue = false;
		}

		public override void ExecuteVerb(int Index)
		{
			// Only verb 0 does anything; it runs the inherited Edit.
			if (Index == 0) Edit();
		}

		public override string GetVerb(int Index)
		{
			string verb;
			if (Index == 0) verb = "Edit Filters";
			else verb = string.Empty;
			string result = verb;
			return result;
		}

		public override int GetVerbCount() => 1;

		static TLMDFilterComponentEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		public TLMDFilterComponentEditor(System.ComponentModel.Component AComponent, Borland.Vcl.Design.DesignIntf.IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}
}
