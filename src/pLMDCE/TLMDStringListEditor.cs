	/*
	 * Gives a string list component a single "Editor" design-time entry that hands the whole
	 * component to LMDCPGetStringList. The designer is told of a change only when that call
	 * returns true, so a false result leaves the form unmodified.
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
		public class TLMDStringListEditor : Borland.Vcl.Design.DesignEditors.TComponentEditor
		{
			/// <summary>
			/// Identifies this editor class by type handle; one shared Instance is built by the
			/// static constructor.
			/// </summary>
			public class StringListEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
			{
				public static StringListEditorFactory Instance;

				public StringListEditorFactory()
				{
					FInstanceTypeHandle = typeof(TLMDStringListEditor).TypeHandle;
				}

				static StringListEditorFactory()
				{
					Instance = new StringListEditorFactory();
				}
			}

			public override void ExecuteVerb(int Index)
			{
				// Index is not consulted because only one verb exists.
				if (ZALNETOR.Vcl.pZALNETORDsgnCPGet.Unit.LMDCPGetStringList((Component as ZALNETORStringList.TLMDStringList)))
				{
					(Designer as IDesigner60).Modified();
				}
			}

			public override System.String GetVerb(int Index)
			{
				return "Editor";
			}

			public override int GetVerbCount()
			{
				return 1;
			}

			static TLMDStringListEditor()
			{
				// Runs Unit's class constructor before the editor is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			}

			public TLMDStringListEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
			{
			}
		}
	}
