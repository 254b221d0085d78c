	/*
	 * Provides design-time menu entries for a simple panel and, when the component is a
	 * TLMDBackPanel, one extra leading entry for its image list. GetVerbCount, GetVerb and
	 * ExecuteVerb all apply the same shift: for a back panel the menu index is decremented first,
	 * so the extra entry lands on -1 and the shared entries keep indexes 0 to 4. Shared entries
	 * edit the bevel or font through pickers, pick a color, or toggle Enabled and Transparent. The
	 * designer is notified afterwards unless a picker returns false.
	 */
	using System;
	using Borland.Delphi;
	using System.ComponentModel;
	using Borland.Vcl;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Design.DesignIntf;
	using ZALNETOR.Vcl.LMDCPGet;
	using ZALNETOR.Vcl.ZALNETORBackPanel;
	using ZALNETOR.Vcl.pZALNETORDsgnCPGet;

	namespace ZALNETOR.Vcl.pLMDCE
	{
		public class TLMDSimplePanelComponentEditor : Borland.Vcl.Design.DesignEditors.TComponentEditor
		{
			/// <summary>
			/// Identifies this editor class by type handle; the single Instance is created by the
			/// static constructor.
			/// </summary>
			public class TLMDSimplePanelComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
			{
				public static TLMDSimplePanelComponentEditorFactory Instance;

				public TLMDSimplePanelComponentEditorFactory()
				{
					FInstanceTypeHandle = typeof(TLMDSimplePanelComponentEditor).TypeHandle;
				}

				static TLMDSimplePanelComponentEditorFactory()
				{
					Instance = new TLMDSimplePanelComponentEditorFactory();
				}
			}

			public override void ExecuteVerb(int Index)
			{
				// This shift must match GetVerb and GetVerbCount. For a back panel, menu item 0
				// becomes -1 (ImageList) and menu item 5 becomes 4 (Transparent).
				if (Component is ZALNETORBackPanel.TLMDBackPanel)
				{
					Index--;
				}
				switch (Index)
				{
					case -1:
						// Copies the current list, list index and image index into locals passed
						// by ref, so the picker starts from them. They are written back only when
						// LMDCPGetIMLExt returns true; Modified is still reached after the break
						// either way.
						ZALNETORBackPanel.TLMDBackPanel BackPanel = Component as ZALNETORBackPanel.TLMDBackPanel;
						ushort LventListIndex = (System.UInt16)BackPanel.ListIndex;
						ushort LimageIndex = (System.UInt16)BackPanel.ImageIndex;
						ZALNETORCustomImageList.TLMDCustomImageList ImgList = BackPanel.ImageList;
						if (ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetIMLExt(Designer, ref ImgList, ref LventListIndex, ref LimageIndex))
						{
							BackPanel.ImageList = ImgList;
							BackPanel.ListIndex = LventListIndex;
							BackPanel.ImageIndex = LimageIndex;
						}
						break;
					case 0:
						// A false result returns before Modified; case 3 does the same for the
						// font.
						if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetBevel((Component as ZALNETORSimplePanel.TLMDSimplePanel).Bevel))
						{
							return;
						}
						break;
					case 1:
						(Component as ZALNETORSimplePanel.TLMDSimplePanel).Color = Unit.LMDCPGetColorCP((Component as ZALNETORSimplePanel.TLMDSimplePanel).Color);
						break;
					case 2:
						(Component as ZALNETORSimplePanel.TLMDSimplePanel).Enabled = !(Component as ZALNETORSimplePanel.TLMDSimplePanel).Enabled;
						break;
					case 3:
						if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont((Component as ZALNETORSimplePanel.TLMDSimplePanel).Font))
						{
							return;
						}
						break;
					case 4:
						(Component as ZALNETORSimplePanel.TLMDSimplePanel).Transparent = !(Component as ZALNETORSimplePanel.TLMDSimplePanel).Transparent;
						break;
				}
				(Designer as IDesigner60).Modified();
			}

			public override System.String GetVerb(int Index)
			{
				if (Component is ZALNETORBackPanel.TLMDBackPanel)
				{
					Index--;
				}
				System.String Result;
				switch (Index)
				{
					case -1:
						Result = "ImageList";
						break;
					case 0:
						Result = "Bevel";
						break;
					case 1:
						Result = "Color";
						break;
					case 2:
						// Toggle captions append the BoolStr entry at 1 for true or 0 for false;
						// the Transparent caption does the same.
						Result = "Enabled" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETORSimplePanel.TLMDSimplePanel).Enabled ? 1 : 0]);
						break;
					case 3:
						Result = "Font";
						break;
					case 4:
						Result = "Transparent" + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETORSimplePanel.TLMDSimplePanel).Transparent ? 1 : 0]);
						break;
					default:
						return null;
				}
				return Result;
			}

			public override int GetVerbCount()
			{
				// Five shared entries, plus the ImageList entry for a back panel, giving 6.
				int Result = 5;
				if (Component is ZALNETORBackPanel.TLMDBackPanel)
				{
					Result++;
				}
				return Result;
			}

			static TLMDSimplePanelComponentEditor()
			{
				// Runs Unit's class constructor before BoolStr or LMDCPGetColorCP are used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			}

			public TLMDSimplePanelComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
			{
			}
		}
	}
