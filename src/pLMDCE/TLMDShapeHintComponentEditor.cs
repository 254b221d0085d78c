	/*
	 * Adds six design-time menu entries for a shape hint component, indexed identically in GetVerb
	 * and ExecuteVerb. Two entries pass the current border or fill color through a color picker
	 * and store whatever it returns. One entry toggles Enabled, and three hand the Font, Font3D or
	 * Shadow sub-object to a picker routine. After any entry that doesn't return early, the
	 * designer is told the component changed.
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
		public class TLMDShapeHintComponentEditor : Borland.Vcl.Design.DesignEditors.TComponentEditor
		{
			/// <summary>
			/// Identifies this editor class by type handle; the single Instance is created by the
			/// static constructor.
			/// </summary>
			public class ShapeHintComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
			{
				public static ShapeHintComponentEditorFactory Instance;

				public ShapeHintComponentEditorFactory()
				{
					FInstanceTypeHandle = typeof(TLMDShapeHintComponentEditor).TypeHandle;
				}

				static ShapeHintComponentEditorFactory()
				{
					Instance = new ShapeHintComponentEditorFactory();
				}
			}

			public override void ExecuteVerb(int Index)
			{
				switch (Index)
				{
					case 0:
						(Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).BorderColor = Unit.LMDCPGetColorCP((Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).BorderColor);
						break;
					case 1:
						(Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).Color = Unit.LMDCPGetColorCP((Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).Color);
						break;
					case 2:
						(Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).Enabled = !(Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).Enabled;
						break;
					case 3:
						// A false result from the picker returns before Modified; true falls
						// through to it. Cases 4 and 5 follow the same rule.
						if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont((Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).Font))
						{
							return;
						}
						break;
					case 4:
						if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont3D((Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).Font3D))
						{
							return;
						}
						break;
					case 5:
						if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetShadow((Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).Shadow))
						{
							return;
						}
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
						Result = "BorderColor";
						break;
					case 1:
						Result = "Color";
						break;
					case 2:
						// The Enabled caption appends the BoolStr entry at index 1 for true or 0
						// for false, directly after the word.
						Result = "Enabled" + (Borland.Delphi.System.Unit.ShortStringToString(Unit.BoolStr[(Component as ZALNETORCustomShapeHint.TLMDCustomShapeHint).Enabled ? 1 : 0]));
						break;
					case 3:
						Result = "Font";
						break;
					case 4:
						Result = "Font3D";
						break;
					case 5:
						Result = "Shadow";
						break;
					default:
						return null;
				}
				return Result;
			}

			public override int GetVerbCount()
			{
				// Must match the six cases handled in GetVerb and ExecuteVerb, indexes 0 to 5.
				return 6;
			}

			static TLMDShapeHintComponentEditor()
			{
				// Runs Unit's class constructor so its statics, used here through BoolStr and
				// LMDCPGetColorCP, are initialized before the editor runs.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			}

			public TLMDShapeHintComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
			{
			}
		}
	}
