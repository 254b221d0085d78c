/*
 * Only initialises: its static constructor forces the class constructors of the runtime and custom
 * shape button units, then calls the empty InitializeShapeButtons; it registers nothing and holds
 * no state.
 */
namespace ZALNETOR.Vcl.ZALNETORShapeButton
{
	using Borland.Delphi.System;
	using ZALNETOR.Vcl.ZALNETORCustomShapeButton;
	public class Unit
	{
		static Unit()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomShapeButton.Unit).TypeHandle);
				
			} //Unit_Initialize;
			Unit.InitializeShapeButtons();
		}
		
		public static void InitializeShapeButtons()
		{
		} //Unit.InitializeShapeButtons;
	} //Unit;
}
