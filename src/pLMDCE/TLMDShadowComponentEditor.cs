	/*
	 * Gives a form shadow component two design-time menu entries: one hands its Shadow object to a
	 * picker routine, and the other toggles ShowInActive. GetVerb builds the captions from the
	 * component's current state. ExecuteVerb reports a modification to the designer unless the
	 * picker returns false.
	 */
	using System;
	using Borland.Delphi;
	using System.ComponentModel;
	using Borland.Vcl;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Design.DesignIntf;
	using ZALNETOR.Vcl.LMDCPGet;

	namespace ZALNETOR.Vcl.pLMDCE
	{
		public class TLMDShadowComponentEditor : Borland.Vcl.Design.DesignEditors.TComponentEditor
		{
			/// <summary>
			/// Identifies this editor class by type handle; the single Instance is created by the
			/// static constructor.
			/// </summary>
			public class ShadowComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
			{
				public static ShadowComponentEditorFactory Instance;

				public ShadowComponentEditorFactory()
				{
					FInstanceTypeHandle = typeof(TLMDShadowComponentEditor).TypeHandle;
				}

				static ShadowComponentEditorFactory()
				{
					Instance = new ShadowComponentEditorFactory();
				}
			}

			public override void ExecuteVerb(int Index)
			{
				switch (Index)
				{
					case 0:
						// Returning on false skips Modified; a true result falls through to it.
						if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetShadow((Component as ZALNETORFormShadow.TLMDFormShadow).Shadow))
						{
							return;
						}
						break;
					case 1:
						(Component as ZALNETORFormShadow.TLMDFormShadow).ShowInActive = !(Component as ZALNETORFormShadow.TLMDFormShadow).ShowInActive;
						break;
				}
				(Designer as IDesigner60).Modified();
			}

			public override System.String GetVerb(int Index)
			{
				System.String Result;
				switch (Index)
				{
					case 0:
						Result = "Shadow";
						break;
					case 1:
						// Appends the BoolStr entry at 1 for true or 0 for false, converted from a
						// short string, so the caption tracks the current value.
						Result = "ShowInActive " + Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETORFormShadow.TLMDFormShadow).ShowInActive ? 1 : 0]);
						break;
					default:
						return null;
				}
				return Result;
			}

			public override int GetVerbCount()
			{
				return 2;
			}

			static TLMDShadowComponentEditor()
			{
				// Runs Unit's class constructor first, so Unit's static members used by GetVerb
				// are initialized before any verb is built.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			}

			public TLMDShadowComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
			{
			}
		}
	}
