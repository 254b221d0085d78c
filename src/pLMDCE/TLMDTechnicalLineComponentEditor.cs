	/*
	 * Adds six design-time menu entries to a technical line component. The first two toggle
	 * Arrowed and ShadowVisible, with captions showing the current value in brackets. The other
	 * four are presets that set the line direction, choose which end carries a sign, and set the
	 * arrow sign for that end. ExecuteVerb and GetVerb share the same index order, and every call
	 * to ExecuteVerb ends by telling the designer the component was modified.
	 */
	using System;
	using Borland.Delphi;
	using System.ComponentModel;
	using Borland.Vcl;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Design.DesignIntf;
	using ZALNETOR.Vcl.ZALNETORTechnicalLine;

	namespace ZALNETOR.Vcl.pLMDCE
	{
		public class TLMDTechnicalLineComponentEditor : Borland.Vcl.Design.DesignEditors.TComponentEditor
		{
			/// <summary>
			/// Identifies this editor class by type handle; one shared Instance is built by the
			/// static constructor.
			/// </summary>
			public class TechnicalLineComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
			{
				public static TechnicalLineComponentEditorFactory Instance;

				public TechnicalLineComponentEditorFactory()
				{
					FInstanceTypeHandle = typeof(TLMDTechnicalLineComponentEditor).TypeHandle;
				}

				static TechnicalLineComponentEditorFactory()
				{
					Instance = new TechnicalLineComponentEditorFactory();
				}
			}

			public override void ExecuteVerb(int Index)
			{
				switch (Index)
				{
					case 0:
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).Arrowed = !(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).Arrowed;
						break;
					case 1:
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).ShadowVisible = !(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).ShadowVisible;
						break;
					// Each preset sets LineType first, then SignPlaces, then the sign on the
					// chosen end. Right and Down use LineEndingsign, while Left and Up use
					// LineStartSign; this code does not touch the sign on the other end.
					case 2:
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).LineType = TLMDTechnicalLineTypes.lsStraightLeftToRight;
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).SignPlaces = TLMDSignPlaces.spEnd;
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).LineEndingsign = TLMDLineEndings.leOpenArrowRight;
						break;
					// Uses the same horizontal line type as case 2, but places the sign at the
					// start with a left-pointing arrow.
					case 3:
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).LineType = TLMDTechnicalLineTypes.lsStraightLeftToRight;
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).SignPlaces = TLMDSignPlaces.spStart;
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).LineStartSign = TLMDLineEndings.leOpenArrowLeft;
						break;
					case 4:
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).LineType = TLMDTechnicalLineTypes.lsStraightTopToBottom;
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).SignPlaces = TLMDSignPlaces.spStart;
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).LineStartSign = TLMDLineEndings.leOpenArrowUp;
						break;
					case 5:
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).LineType = TLMDTechnicalLineTypes.lsStraightTopToBottom;
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).SignPlaces = TLMDSignPlaces.spEnd;
						(Component as ZALNETORTechnicalLine.TLMDTechnicalLine).LineEndingsign = TLMDLineEndings.leOpenArrowDown;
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
						// Captions read the current flag; for example, Arrowed false gives
						// "Arrowed [False]". The ShadowVisible entry is captioned Shadowed.
						if ((Component as ZALNETORTechnicalLine.TLMDTechnicalLine).Arrowed)
						{
							Result = "Arrowed [True]";
						}
						else
						{
							Result = "Arrowed [False]";
						}
						break;
					case 1:
						if ((Component as ZALNETORTechnicalLine.TLMDTechnicalLine).ShadowVisible)
						{
							Result = "Shadowed [True]";
						}
						else
						{
							Result = "Shadowed [False]";
						}
						break;
					case 2:
						Result = "Arrow Right";
						break;
					case 3:
						Result = "Arrow Left";
						break;
					case 4:
						Result = "Arrow Up";
						break;
					case 5:
						Result = "Arrow Down";
						break;
					default:
						return null;
				}
				return Result;
			}

			public override int GetVerbCount()
			{
				// Must equal the number of cases in GetVerb and ExecuteVerb, indexes 0 to 5.
				return 6;
			}

			static TLMDTechnicalLineComponentEditor()
			{
				// Runs Unit's class constructor before the editor is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			}

			public TLMDTechnicalLineComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
			{
			}
		}
	}
