namespace ZALNETOR.Vcl.ZALNETORGlobal
{
  /// <summary>
  /// A snapshot of one processor, field by field as the Win32_Processor class of WMI names them:
  /// 13 texts, 20 numbers and one flag. A text WMI leaves empty is null, a number 0.
  /// </summary>
  public struct LMDCPUInfo
  {
    public int AddressWidth;
    public int Architecture;
    public int Availability;
    public int CpuStatus;
    public int CurrentClockSpeed;
    public int CurrentVoltage;
    public int DataWidth;
    public string Description;
    public string DeviceID;
    public int ExtClock;
    public int Family;
    public int L2CacheSize;
    public int L2CacheSpeed;
    public int LastErrorCode;
    public int Level;
    public int LoadPercentage;
    public string Manufacturer;
    public int MaxClockSpeed;
    public string Name;
    public string OtherFamilyDescription;
    public bool PowerManagementSupported;
    public string ProcessorId;
    public int ProcessorType;
    public int Revision;
    public string Role;
    public string SocketDesignation;
    public string Status;
    public int StatusInfo;
    public string Stepping;
    public string SystemCreationClassName;
    public string SystemName;
    public string UniqueId;
    public int UpgradeMethod;
    public int VoltageCaps;
  }
}
