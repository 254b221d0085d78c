/*
 * Forces the runtime library unit and ZALNETORCustomMMButton to finish their static set-up first,
 * then calls InitMMButton, whose body is empty.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.LMDMMButton;
using ZALNETOR.Vcl.ZALNETORCustomMMButton;

namespace ZALNETOR.Vcl.LMDMMButton
{
public class Unit
{
static Unit()
{
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(ZALNETORCustomMMButton.Unit).TypeHandle);
InitMMButton();
}
static public void InitMMButton()
{
}
}
}
