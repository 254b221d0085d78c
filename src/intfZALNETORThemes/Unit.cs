using System;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;

namespace ZALNETOR.Vcl.intfZALNETORThemes
{
public class Unit
{
/*
<summary><para>
  <c>ZALNETORSetCtlXP(aParent: TCustomForm; Value: Boolean)</c> - allows enable or disable the common
  theme support for native ZALNETOR controls.
</para>
</summary>
<param name="aParent">Defines the form on which is the control placed.</param>
<param name="Value">If true, then the ILMDThemes interface is inicialized in controls found on
 the form.</param>
<seealso cref="M:ZALNETOR.Vcl.intfZALNETORBase.ZALNETORSupports"/>
 */
	public static void ZALNETORSetCtlXP(TCustomForm aParent, bool Value)
	{
		int i;
		bool SInt;
		ILMDThemes L;
		object sIResult;
		if (aParent != null)
		{
			if (aParent != null)
			{
				{
					int _ = 0;
					// This walks the form's owned Components rather than its child Controls, so
					// themed controls owned by the form but placed inside containers are reached
					// too.
					int _stop = TComponentHelper.get_ComponentCount(aParent) - 1;
					// The do-while body always runs at least once. With no components the stop
					// value is -1, and without this guard index 0 would be read.
					if (_ <= _stop)
					{
						i = _;
						do
						{
							{
								SInt = ZALNETOR.Vcl.intfZALNETORBase.Unit.ZALNETORSupports(TComponentHelper.get_Components(aParent, i), typeof(ILMDThemes).TypeHandle, out sIResult);
								L = sIResult as ILMDThemes;
								// L is used only when SInt is true, so components lacking the
								// interface are skipped.
								if (SInt) L.CtlXP = Value;
							}
							i++;
						}
						while (i != _stop + 1);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// A form typed as TWinControl at the call site lands here instead. This overload reaches
	/// direct child controls only, not their children.
	/// </summary>
	public static void ZALNETORSetCtlXP(TWinControl aParent, bool Value)
	{
		int i;
		bool SInt;
		ILMDThemes L;
		object sIResult;
		if (aParent != null)
		{
			{
				int _ = 0;
				int _stop = aParent.ControlCount - 1;
				if (_ <= _stop)
				{
					i = _;
					do
					{
						{
							SInt = ZALNETOR.Vcl.intfZALNETORBase.Unit.ZALNETORSupports(aParent.get_Controls(i), typeof(ILMDThemes).TypeHandle, out sIResult);
							L = sIResult as ILMDThemes;
							if (SInt) L.CtlXP = Value;
						}
						i++;
					}
					while (i != _stop + 1);
				}
			}
		}
	}
	
	static Unit()
	{
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.intfZALNETORBase.Unit).TypeHandle);
	InitializeThemesUnit();
	}

	public static void InitializeThemesUnit()
	{
	}
}

}
