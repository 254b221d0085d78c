	/*
	 * Gives a graphic label component a design-time context menu. GetVerbCount decides how many
	 * entries exist, GetVerb supplies each caption, and ExecuteVerb carries out the entry chosen
	 * at the same index. Entries open a full editor dialog, set the transform, toggle AutoSize or
	 * Perspective, or hand a sub-object to a picker routine. The AutoSize and Perspective captions
	 * read the component's current state, so they change after each execution. Every path through
	 * ExecuteVerb that doesn't return early ends by telling the designer the component was
	 * modified.
	 */
	using System;
	using Borland.Delphi;
	using System.ComponentModel;
	using Borland.Vcl;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Design.DesignIntf;
	using ZALNETOR.Vcl.pZALNETORGraphicLabelEditorDlg;
	using ZALNETOR.Vcl.ZALNETORGrlf;
	using ZALNETOR.Vcl.LMDCPGet;
	using ZALNETOR.Vcl.ZALNETORCustomGraphicLabel;

	namespace ZALNETOR.Vcl.pLMDCE
	{
		public class TLMDGraphicLabelComponentEditor : Borland.Vcl.Design.DesignEditors.TComponentEditor
		{
			/// <summary>
			/// Describes this editor class to the designer by its type handle; one shared Instance
			/// is built by the static constructor.
			/// </summary>
			public class GraphicLabelComponentEditorFactory : Borland.Vcl.Design.DesignIntf.TBaseComponentEditor.ComponentEditorClass
			{
				public static GraphicLabelComponentEditorFactory Instance;

				public GraphicLabelComponentEditorFactory()
				{
					FInstanceTypeHandle = typeof(TLMDGraphicLabelComponentEditor).TypeHandle;
				}

				static GraphicLabelComponentEditorFactory()
				{
					Instance = new GraphicLabelComponentEditorFactory();
				}
			}

			public override void ExecuteVerb(int Index)
			{
				switch (Index)
				{
					case 0:
						// The dialog is owned by the application and kept hidden until ShowModal.
						// SetValue loads it from the component, and only an OK result copies the
						// dialog's label back through Assign. The finally block frees the dialog
						// on cancel and on exception as well.
						TLMDFormGraphicLabelEditor ETED = new TLMDFormGraphicLabelEditor((System.ComponentModel.Component)Borland.Vcl.Forms.Unit.Application);
						try
						{
							ETED.Hide();
							ETED.SetValue((Component as ZALNETORGraphicLabel.TLMDGraphicLabel));
							if (ETED.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
							{
								(Component as ZALNETORGraphicLabel.TLMDGraphicLabel).Assign(ETED.ZALNETORGraphicLabel);
							}
						}
						finally
						{
							ETED.Free();
						}
						break;
					// Wave and Normal set Transform directly to tmWave or tmNone rather than
					// toggling it.
					case 2:
						(Component as ZALNETORGraphicLabel.TLMDGraphicLabel).Transform = TLMDTransLabelTypes.tmWave;
						break;
					case 3:
						(Component as ZALNETORGraphicLabel.TLMDGraphicLabel).Transform = TLMDTransLabelTypes.tmNone;
						break;
					case 4:
						(Component as ZALNETORGraphicLabel.TLMDGraphicLabel).AutoSize = !(Component as ZALNETORGraphicLabel.TLMDGraphicLabel).AutoSize;
						break;
					// A false result from the picker returns before Modified; a true result falls
					// through to it. Cases 6 and 7 work the same way.
					case 5:
						if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFillObject((Component as ZALNETORGraphicLabel.TLMDGraphicLabel).FillObject))
						{
							return;
						}
						break;
					case 6:
						if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFont((Component as ZALNETORGraphicLabel.TLMDGraphicLabel).Font))
						{
							return;
						}
						break;
					case 7:
						if (!ZALNETOR.Vcl.LMDCPGet.Unit.LMDCPGetFontFx((Component as ZALNETORGraphicLabel.TLMDGraphicLabel).FontFX))
						{
							return;
						}
						break;
					case 8:
						// Flips between tpBird and tpFrog; any value other than tpBird becomes
						// tpBird.
						if ((Component as ZALNETORGraphicLabel.TLMDGraphicLabel).Perspective == TLMDPerspective.tpBird)
						{
							(Component as ZALNETORGraphicLabel.TLMDGraphicLabel).Perspective = TLMDPerspective.tpFrog;
						}
						else
						{
							(Component as ZALNETORGraphicLabel.TLMDGraphicLabel).Perspective = TLMDPerspective.tpBird;
						}
						break;
				}
				(Designer as IDesigner60).Modified();
			}

			public override System.String GetVerb(int Index)
			{
				System.String Result;
				// Captions for indexes 4 and 8 reflect current values; for example, AutoSize true
				// gives "AutoSize [True]". Index 1 returns the separator caption "-", and
				// ExecuteVerb has no case for it, so selecting that index only reaches Modified.
				switch (Index)
				{
					case 0:
						Result = "Editor";
						break;
					case 1:
						Result = "-";
						break;
					case 2:
						Result = "Wave";
						break;
					case 3:
						Result = "Normal";
						break;
					case 4:
						if ((Component as ZALNETORGraphicLabel.TLMDGraphicLabel).AutoSize)
						{
							Result = "AutoSize [True]";
						}
						else
						{
							Result = "AutoSize [False]";
						}
						break;
					case 5:
						Result = "FillObject";
						break;
					case 6:
						Result = "Font";
						break;
					case 7:
						Result = "FontFX";
						break;
					case 8:
						if ((Component as ZALNETORGraphicLabel.TLMDGraphicLabel).Perspective == TLMDPerspective.tpBird)
						{
							Result = "Perspective (tpBird)";
						}
						else
						{
							Result = "Perspective (tpFrog)";
						}
						break;
					default:
						return null;
				}
				return Result;
			}

			public override int GetVerbCount()
			{
				// Index 8 is offered only when Attributes has the taPerspective flag. Without it
				// the count is 8, covering indexes 0 to 7.
				if (((Component as ZALNETORGraphicLabel.TLMDGraphicLabel).Attributes & TLMDTransLabelAttr.taPerspective) != 0)
				{
					return 9;
				}
				else
				{
					return 8;
				}
			}

			/// <summary>
			/// Forces the Unit class constructor to run before any member of this editor is used.
			/// </summary>
			static TLMDGraphicLabelComponentEditor()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			}

			public TLMDGraphicLabelComponentEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
			{
			}
		}
	}
