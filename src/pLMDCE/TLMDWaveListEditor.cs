	/*
	 * Gives a wave list component one design-time entry, captioned "Specify Wave", that hands the
	 * whole list component to LMDCPGetWaveList. A modification is reported to the designer only
	 * when that call returns true.
	 */
	using System;
	using Borland.Delphi;
	using System.ComponentModel;
	using Borland.Vcl;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Design.DesignIntf;
	using ZALNETOR.Vcl.pZALNETORDsgnCPGet;

	namespace ZALNETOR.Vcl.pLMDCE
	{
		public class TLMDWaveListEditor : Borland.Vcl.Design.DesignEditors.TComponentEditor
		{
			/// <summary>
			/// Identifies this editor class by type handle; one shared Instance is built by the
			/// static constructor.
			/// </summary>
			public class WaveListEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
			{
				public static WaveListEditorFactory Instance;

				public WaveListEditorFactory()
				{
					FInstanceTypeHandle = typeof(TLMDWaveListEditor).TypeHandle;
				}

				static WaveListEditorFactory()
				{
					Instance = new WaveListEditorFactory();
				}
			}

			public override void ExecuteVerb(int Index)
			{
				// Index is not consulted because GetVerbCount reports one verb.
				if (ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetWaveList((Component as ZALNETORWaveList.TLMDWaveList)))
				{
					(Designer as IDesigner60).Modified();
				}
			}

			public override System.String GetVerb(int Index)
			{
				return "Specify Wave";
			}

			public override int GetVerbCount()
			{
				return 1;
			}

			static TLMDWaveListEditor()
			{
				// Runs Unit's class constructor before the editor is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			}

			public TLMDWaveListEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
			{
			}
		}
	}
