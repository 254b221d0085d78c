/*
 * Publishes the shape button from TLMDCustomShapeButton as a concrete component type that adds no
 * behaviour of its own. A nested factory creates instances for an owner. Static constructors make
 * sure the unit and the type are initialised before use.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Runtime.CompilerServices;

using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORCustomShapeButton;
using ZALNETOR.Vcl.ZALNETORShapeButton;
using ZALNETOR.Vcl.ZALNETORShape;
using ZALNETOR.Vcl.ZALNETORUtils;
using ZALNETOR.Vcl.ZALNETORGraph;
namespace ZALNETOR.Vcl.ZALNETORShapeButton
{
	public class TLMDShapeButton : ZALNETOR.Vcl.ZALNETORCustomShapeButton.TLMDCustomShapeButton
	{
		/// <summary>
		/// Class reference of TLMDShapeButton.
		/// </summary>
		public class ShapeButtonFactory : ComponentClass
		{
			public static ShapeButtonFactory Instance;

			public ShapeButtonFactory()
			{
				FInstanceTypeHandle = typeof(TLMDShapeButton).TypeHandle;
			}

			/// <summary>
			/// Building the shared Instance also runs the button's static constructor, which in
			/// turn initialises the unit.
			/// </summary>
			static ShapeButtonFactory()
			{
				Instance = new ShapeButtonFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDShapeButton).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDShapeButton(AOwner);
			}
		}

		static TLMDShapeButton()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		public TLMDShapeButton(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
