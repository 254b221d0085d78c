/*
 * Queries WMI for Win32_Processor instances and copies the properties of the first one into an
 * LMDCPUInfo. Each property is read through Int or Str, and both of these read through Value.
 * Value turns a ManagementException into null, so one unreadable property does not stop the others
 * from being read. The static constructor initializes the Delphi system and SysUtils units and
 * then calls the empty InitializeGlobal.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZALNETOR.Vcl.ZALNETORGlobal
{
  /// <summary>
  /// Start-up holder of the global helper unit, with the processor query the CPU information
  /// object uses.
  /// </summary>
  public class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
      InitializeGlobal();
    }

    public static void InitializeGlobal()
    {
    }

    /// <summary>
    /// Reads the first processor of the WMI class Win32_Processor into Info. With no processor
    /// found, every field is empty (null texts, zero numbers, false).
    /// </summary>
    public static void ZALNETORGetCPUInfo(out LMDCPUInfo Info)
    {
      // An out parameter must be assigned on every path, including the early return below, so the
      // struct starts as its default.
      Info = default(LMDCPUInfo);
      // A SelectQuery built from a class name alone selects all properties of all instances of
      // that class.
      System.Management.ManagementObjectSearcher objSearcher = new System.Management.ManagementObjectSearcher(new System.Management.SelectQuery("Win32_Processor"));
      System.Management.ManagementObjectCollection found = objSearcher.Get();
      if (found.Count == 0)
        return;
      // ManagementObjectCollection has no indexer, so the results are copied into an array to
      // reach the first one; on a machine with several processors only that one is reported.
      System.Management.ManagementBaseObject[] ms = new System.Management.ManagementBaseObject[found.Count];
      found.CopyTo(ms, 0);
      System.Management.ManagementBaseObject p = ms[0];
      Info.AddressWidth = Int(p, "AddressWidth");
      Info.Architecture = Int(p, "Architecture");
      Info.Availability = Int(p, "Availability");
      Info.CpuStatus = Int(p, "CpuStatus");
      Info.CurrentClockSpeed = Int(p, "CurrentClockSpeed");
      Info.CurrentVoltage = Int(p, "CurrentVoltage");
      Info.DataWidth = Int(p, "DataWidth");
      Info.Description = Str(p, "Description");
      Info.DeviceID = Str(p, "DeviceID");
      Info.ExtClock = Int(p, "ExtClock");
      Info.Family = Int(p, "Family");
      Info.L2CacheSize = Int(p, "L2CacheSize");
      Info.L2CacheSpeed = Int(p, "L2CacheSpeed");
      Info.LastErrorCode = Int(p, "LastErrorCode");
      Info.Level = Int(p, "Level");
      Info.LoadPercentage = Int(p, "LoadPercentage");
      Info.Manufacturer = Str(p, "Manufacturer");
      Info.MaxClockSpeed = Int(p, "MaxClockSpeed");
      Info.Name = Str(p, "Name");
      Info.OtherFamilyDescription = Str(p, "OtherFamilyDescription");
      // Win32_Processor gives this property as a boolean, and Convert.ToInt32 maps true to 1 and
      // false to 0, so the comparison yields the flag.
      Info.PowerManagementSupported = Int(p, "PowerManagementSupported") != 0;
      Info.ProcessorId = Str(p, "ProcessorId");
      Info.ProcessorType = Int(p, "ProcessorType");
      Info.Revision = Int(p, "Revision");
      Info.Role = Str(p, "Role");
      Info.SocketDesignation = Str(p, "SocketDesignation");
      Info.Status = Str(p, "Status");
      Info.StatusInfo = Int(p, "StatusInfo");
      Info.Stepping = Str(p, "Stepping");
      Info.SystemCreationClassName = Str(p, "SystemCreationClassName");
      Info.SystemName = Str(p, "SystemName");
      Info.UniqueId = Str(p, "UniqueId");
      Info.UpgradeMethod = Int(p, "UpgradeMethod");
      Info.VoltageCaps = Int(p, "VoltageCaps");
    }

    /// <summary>
    /// A property as a number; 0 when WMI has no value for it (or does not know it).
    /// </summary>
    private static int Int(System.Management.ManagementBaseObject p, string Name)
    {
      object value = Value(p, Name);
      // The value arrives boxed as the integer type WMI uses, and Convert.ToInt32 converts it; the
      // invariant culture matters only for a value that arrives as text.
      return value == null ? 0 : Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    private static string Str(System.Management.ManagementBaseObject p, string Name)
    {
      object value = Value(p, Name);
      // A string value comes back as it is, and an unset value stays null rather than becoming an
      // empty string.
      return value == null ? null : value.ToString();
    }

    private static object Value(System.Management.ManagementBaseObject p, string Name)
    {
      try
      {
        // The indexer throws ManagementException for a property name the object does not have, and
        // only that exception type is caught.
        return p[Name];
      }
      catch (System.Management.ManagementException)
      {
        return null;
      }
    }
  }
}
