/*
 * Start-up of the CPU information unit: the class constructor forces the runtime, object and
 * global units to initialize in that order, then calls InitializeCPUInfoObject, whose body is
 * empty.
 */
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.LMDCPUInfoObject
{
  /// <summary>
  /// Start-up holder of the CPU information unit.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGlobal.Unit).TypeHandle);
      InitializeCPUInfoObject();
    }

    public static void InitializeCPUInfoObject()
    {
    }
  }
}
