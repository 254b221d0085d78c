	/*
	 * Gives a wave component one design-time entry, "Specify Wave", that passes its Wave object to
	 * LMDCPGetWave for editing. The designer is notified of a change only when that call returns
	 * true.
	 */
	using System;
	using Borland.Delphi;
	using System.ComponentModel;
	using Borland.Vcl;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Design.DesignIntf;
	using ZALNETOR.Vcl.ZALNETORWaveComp;
	using ZALNETOR.Vcl.pZALNETORDsgnCPGet;

	namespace ZALNETOR.Vcl.pLMDCE
	{
		public class TLMDWaveEditor : Borland.Vcl.Design.DesignEditors.TComponentEditor
		{
			/// <summary>
			/// Identifies this editor class by type handle; one shared Instance is built by the
			/// static constructor.
			/// </summary>
			public class WaveEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
			{
				public static WaveEditorFactory Instance;

				public WaveEditorFactory()
				{
					FInstanceTypeHandle = typeof(TLMDWaveEditor).TypeHandle;
				}

				static WaveEditorFactory()
				{
					Instance = new WaveEditorFactory();
				}
			}

			public override void ExecuteVerb(int Index)
			{
				// The single verb ignores Index; a false result leaves the designer unnotified.
				if (ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetWave((Component as TLMDWaveComp).Wave))
				{
					(Designer as IDesigner60).Modified();
				}
			}

			public override System.String GetVerb(int Index)
			{
				// Returned for any index, which is consistent because GetVerbCount reports one
				// verb.
				return "Specify Wave";
			}

			public override int GetVerbCount()
			{
				return 1;
			}

			static TLMDWaveEditor()
			{
				// Runs Unit's class constructor before the editor is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			}

			public TLMDWaveEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
			{
			}
		}
	}
